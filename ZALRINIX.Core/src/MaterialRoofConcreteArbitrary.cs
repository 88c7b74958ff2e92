/*
 * Describes a roof-slab concrete material derived from MaterialSlab_roof, on which a few concrete
 * values stay editable. Each constructor only forwards to the base and sets the pattern name.
 * InitProperties first lets the base fill _properties, then appends the shared concrete properties
 * and walks the whole list once, matching each property by Name to set defaults, short names and
 * editability. Report columns and values come from the Concrete helpers, which read the values
 * from this instance.
 */
using System.Collections.Generic;

namespace ZALRINIX
{
	public class MaterialRoofConcreteArbitrary : MaterialSlab_roof
	{
		#region Constructors
		public MaterialRoofConcreteArbitrary()
		{
			this._matPatternName = "Stahlbeton beliebig";
		}

		public MaterialRoofConcreteArbitrary( int id ) : base( id )
		{
			this._matPatternName = "Stahlbeton beliebig";
		}

		public MaterialRoofConcreteArbitrary( int id, string name ) : base( id, name )
		{
			this._matPatternName = "Stahlbeton beliebig";
		}

		public MaterialRoofConcreteArbitrary( int id, string name, int thickness,
			double selfWeight1, double selfWeight2, bool useSecondLL,
			double liveLoad1, double combiCoeff1, double liveLoad2,
			double combiCoeff2, double psi01, double psi02, double roofSelfWeight )
			: base( id, name, thickness, selfWeight1, selfWeight2, useSecondLL, liveLoad1, combiCoeff1,
			liveLoad2, combiCoeff2, psi01, psi02, roofSelfWeight )
		{
			this._matPatternName = "Stahlbeton beliebig";
		}

		public MaterialRoofConcreteArbitrary( MaterialRoofConcreteArbitrary orig ) : base( orig )
		{
			this._matPatternName = "Stahlbeton beliebig";
		}

		public MaterialRoofConcreteArbitrary( MaterialSlab_roof orig ) : base( orig )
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

			// This must follow base.InitProperties so the concrete properties join the list the
			// base already filled, and the loop below sees both sets.
			Concrete.AddConcreteProps( _properties );

			foreach( MTypeProperty prop in _properties )
			{
				// Matching is by exact name string; a property whose name differs even slightly
				// keeps its earlier default, and names without a case are left unchanged.
				switch( prop.Name )
				{
					case "Elastizitätsmodul":
						prop.ShortName = "E(l)cm";
						break;

					case "Querkontraktionszahl":
						prop.Value = 0.167;
						break;

					// The default 2500.0 holds only here; the derived MaterialRoofConcrete resets
					// it to 0.0.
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

					// The two safety factors are opened for editing and start at 1.5 and 1.15.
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
			// Only id and name are passed, so the new object starts from the defaults above, not
			// from this instance's values.
			return new MaterialRoofConcreteArbitrary( id, name );
		}

		public override Material_EditControl GetEditControl( Norm usedNorm )
		{
			// The roof-specific editor; the slab, support and wall arbitrary variants use the base
			// editor instead.
			return new MaterialRoof_EditControl( this, usedNorm );
		}

		#region Properties
		public override string InternalMaterialName
		{
			get { return "Stahlbeton beliebig"; }
		}
		#endregion
	}
}
