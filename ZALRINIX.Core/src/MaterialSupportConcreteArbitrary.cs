/*
 * Describes a concrete support material derived from MaterialSupport, with partly editable
 * concrete values. Constructors forward to the base and set the pattern name. InitProperties adds
 * the shared concrete properties to the base list and adjusts them by name in one pass. Reporting
 * and editing reuse the Concrete helpers and the base editor.
 */
using System.Collections.Generic;

namespace ZALRINIX
{
	/// <summary>
	/// Class derived from Material implementing standard material, which can have
	/// nearly arbitrary properties (arbitrary Concrete)
	/// </summary>
	public class MaterialSupportConcreteArbitrary : MaterialSupport
	{
		#region Constructors

		public MaterialSupportConcreteArbitrary()
		{
			this._matPatternName = "Stahlbeton beliebig";
		}

		public MaterialSupportConcreteArbitrary( int id ) : base( id )
		{
			this._matPatternName = "Stahlbeton beliebig";
		}

		public MaterialSupportConcreteArbitrary( int id, string name ) : base( id, name )
		{
			this._matPatternName = "Stahlbeton beliebig";
		}

		public MaterialSupportConcreteArbitrary( int id, double area ) : base( id, area )
		{
			this._matPatternName = "Stahlbeton beliebig";
		}

		public MaterialSupportConcreteArbitrary( MaterialSupport orig ) : base( orig )
		{
			this._matPatternName = "Stahlbeton beliebig";
		}
		#endregion

		protected override void InitProperties()
		{
			base.InitProperties();

			// This has to follow base.InitProperties so the new properties are appended after the
			// base ones and the loop below covers all of them.
			Concrete.AddConcreteProps( _properties );

			foreach( MTypeProperty prop in _properties )
			{
				// Dispatch uses exact name strings; any property without a case keeps its value.
				switch( prop.Name )
				{
					case "Elastizitätsmodul":
						prop.ShortName = "E(l)cm";
						break;

					case "Querkontraktionszahl":
						prop.Value = 0.167;
						break;

					// The default 2500.0 is overwritten with 0.0 by MaterialSupportConcrete.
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

					// These stay editable, starting at 1.5 and 1.15.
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

		public override List<ReportColumnParams> GetReportColumnParams()
		{
			return Concrete.GetConcretePropReportColumnParams();
		}

		public override List<object> GetReportValues()
		{
			// The Concrete helper builds the report values from this instance.
			return Concrete.GetPropReportVals( this );
		}

		public override Material CreateNewInstance( int id, string name )
		{
			// Only id and name are carried over; all other values start from the defaults.
			return new MaterialSupportConcreteArbitrary( id, name );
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
		#endregion
	}
}
