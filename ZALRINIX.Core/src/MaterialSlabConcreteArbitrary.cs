/*
 * Describes a slab concrete material derived from MaterialSlab_intermediate, on which a few
 * concrete values stay editable. Constructors forward to the base and set the pattern name.
 * InitProperties lets the base build _properties, appends the shared concrete properties and then
 * adjusts them in one pass by property name. Reports delegate to the Concrete helpers, and the
 * second live load is always read as unused.
 */
using System.Collections.Generic;

namespace ZALRINIX
{
	/// <summary>
	/// Class derived from Material implementing standard material Concrete.	
	/// </summary>
	public class MaterialSlabConcreteArbitrary : MaterialSlab_intermediate
	{
		#region Constructors
		public MaterialSlabConcreteArbitrary()
		{
			this._matPatternName = "Stahlbeton beliebig";
		}

		public MaterialSlabConcreteArbitrary( int id ) : base( id )
		{
			this._matPatternName = "Stahlbeton beliebig";
		}

		public MaterialSlabConcreteArbitrary( int id, string name ) : base( id, name )
		{
			this._matPatternName = "Stahlbeton beliebig";
		}

		public MaterialSlabConcreteArbitrary( int id, string name, int thickness,
			double selfWeight1, double selfWeight2, bool useSecondLL,
			double liveLoad1, double combiCoeff1, double liveLoad2,
			double combiCoeff2, double psi01, double psi02 )
			: base( id, name, thickness, selfWeight1, selfWeight2, useSecondLL, liveLoad1, combiCoeff1,
			liveLoad2, combiCoeff2, psi01, psi02 )
		{
			this._matPatternName = "Stahlbeton beliebig";
		}

		/// <summary>
		/// There is no overload that takes this class itself, so copying an instance of it also
		/// goes through this MaterialSlab constructor.
		/// </summary>
		public MaterialSlabConcreteArbitrary( MaterialSlab orig ) : base( orig )
		{
			this._matPatternName = "Stahlbeton beliebig";
		}
		#endregion

		public override List<ReportColumnParams> GetReportColumnParams()
		{
			return Concrete.GetConcretePropReportColumnParams();
		}

		public override List<object> GetReportValues()
		{
			return Concrete.GetPropReportVals( this );
		}

		protected override void InitProperties()
		{
			base.InitProperties(); //--> ergibt bessere Programmstruktur

			// This call must come after base.InitProperties so the switch below also reaches the
			// concrete properties it appends.
			Concrete.AddConcreteProps( _properties );

			foreach( MTypeProperty prop in _properties )
			{
				// Dispatch is by exact Name string, and properties without a case keep their
				// earlier values.
				switch( prop.Name )
				{
					case "Elastizitätsmodul":
						prop.ShortName = "E(l)cm";
						break;

					case "Querkontraktionszahl":
						prop.Value = 0.167;
						break;

					// The value 2500.0 is only the default here; MaterialSlabConcrete overwrites
					// it with 0.0.
					case "Rohdichte":
						prop.Value = 2500.0;
						break;

					case "Temperaturausdehnungskoeff.":
						prop.Value = 1e-05;
						break;

					case "Zylinderdruckfestigkeit":
						prop.ReadOnly = false;
						break;

					case "Elastizitäts-Modul":
						prop.ReadOnly = false;
						break;

					// These are opened for editing and given start values of 1.5 and 1.15.
					case "γc":
						prop.ReadOnly = false;
						prop.Value = 1.5;
						break;

					case "γs":
						prop.ReadOnly = false;
						prop.Value = 1.15;
						break;
				}
			}
		}

		public override Material CreateNewInstance( int id, string name )
		{
			// A fresh object carrying only id and name, with the defaults above and no values
			// copied from this one.
			return new MaterialSlabConcreteArbitrary( id, name );
		}

		public override Material_EditControl GetEditControl( Norm usedNorm )
		{
			return base.GetEditControl( usedNorm );
		}

		#region Properties
		public override string InternalMaterialName
		{
			get { return "Stahlbeton beliebig"; }
		}

		public override bool UseSecondLiveLoad
		{
			// Always false on read; writes are still forwarded to the base and kept there.
			get { return false; }
			set { base.UseSecondLiveLoad = value; }
		}
		#endregion
	}
}
