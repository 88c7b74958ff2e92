/*
 * Describes a concrete wall material derived from MaterialWall, with partly editable concrete
 * values. Constructors forward to the base and set the pattern name. InitProperties extends the
 * base property list with the shared concrete properties and then adjusts defaults, short names
 * and editability in one pass by name. Reporting uses the Concrete helpers, and editing uses the
 * base editor.
 */
using System.Collections.Generic;

namespace ZALRINIX
{
	/// <summary>
	/// Class derived from Material implementing standard material, which can have
	/// nearly arbitrary properties (arbitrary Concrete)
	/// </summary>
	public class MaterialWallConcreteArbitrary : MaterialWall
	{
		#region Constructors

		/// <summary>
		/// Initializes a new, empty instance of the MaterialWallConcreteArbitrary class.
		/// </summary>
		public MaterialWallConcreteArbitrary()
		{
			this._matPatternName = "Stahlbeton beliebig";
		}

		public MaterialWallConcreteArbitrary( int id ) : base( id )
		{
			this._matPatternName = "Stahlbeton beliebig";
		}

		public MaterialWallConcreteArbitrary( int id, string name ) : base( id, name )
		{
			this._matPatternName = "Stahlbeton beliebig";
		}

		/// <summary>
		/// Forwards the width unchanged to MaterialWall.
		/// </summary>
		public MaterialWallConcreteArbitrary( int id, int width ) :
			base( id, width )
		{
			this._matPatternName = "Stahlbeton beliebig";
		}

		public MaterialWallConcreteArbitrary( MaterialWall orig ) : base( orig )
		{
			this._matPatternName = "Stahlbeton beliebig";
		}
		#endregion

		#region Methods

		protected override void InitProperties()
		{
			base.InitProperties();
			// This has to come after base.InitProperties so it appends to the list the base filled
			// and the loop below sees both sets.
			Concrete.AddConcreteProps( _properties );

			foreach( MTypeProperty prop in _properties )
			{
				// Cases match exact name strings; unmatched properties keep their earlier values.
				switch( prop.Name )
				{
					case "Elastizitätsmodul":
						prop.ShortName = "E(l)cm";
						break;

					case "Querkontraktionszahl":
						prop.Value = 0.167;
						break;

					// The default 2500.0 is later overwritten with 0.0 by MaterialWallConcrete.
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

					// These stay editable and start at 1.5 and 1.15.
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
			// The report values are read from this instance by the Concrete helper.
			return Concrete.GetPropReportVals( this );
		}

		public override Material CreateNewInstance( int id, string name )
		{
			// Only id and name are passed, so no values are copied from this instance.
			return new MaterialWallConcreteArbitrary( id, name );
		}

		public override Material_EditControl GetEditControl( Norm usedNorm )
		{
			return base.GetEditControl( usedNorm );
		}

		#endregion

		#region Properties

		public override string InternalMaterialName
		{
			get { return "Stahlbeton beliebig"; }
		}
		#endregion
	}
}
