/*
 * Describes a steel support material derived from MaterialSupport with preset steel values.
 * Constructors forward to the base and set the pattern name. Unlike the concrete variants,
 * InitProperties adds no extra properties and changes no read-only flags; it only presets values
 * by property name.
 */
namespace ZALRINIX
{
	public class MaterialSupportStealArbitrary : MaterialSupport
	{
		#region Constructors
		public MaterialSupportStealArbitrary()
		{
			this._matPatternName = "Stahl beliebig";
		}

		public MaterialSupportStealArbitrary( int id )
			: base( id )
		{
			this._matPatternName = "Stahl beliebig";
		}

		public MaterialSupportStealArbitrary( int id, string name )
			: base( id, name )
		{
			this._matPatternName = "Stahl beliebig";
		}

		public MaterialSupportStealArbitrary( int id, double area )
			: base( id, area )
		{
			this._matPatternName = "Stahl beliebig";
		}

		public MaterialSupportStealArbitrary( MaterialSupport orig )
			: base( orig )
		{
			this._matPatternName = "Stahl beliebig";
		}
		#endregion

		#region Methods

		protected override void InitProperties()
		{
			base.InitProperties();

			foreach( MTypeProperty prop in _properties )
			{
				// Properties are matched by exact Name; those without a case keep their base
				// values.
				switch( prop.Name )
				{
					// The short name and default are set together; the derived
					// MaterialSupportSteal keeps this value but locks it.
					case "Elastizitätsmodul":
						prop.ShortName = "EM";
						prop.Value = 210000.0;
						break;

					case "Querkontraktionszahl":
						prop.Value = 0.3;
						break;

					case "Rohdichte":
						prop.Value = 7850.0;
						break;

					case "Temperaturausdehnungskoeff.":
						prop.Value = 1.2e-05;
						break;
				}
			}
		}

		public override Material CreateNewInstance( int id, string name )
		{
			// Only id and name are passed on, so the new object starts from the defaults above.
			return new MaterialSupportStealArbitrary( id, name );
		}

		public override Material_EditControl GetEditControl( Norm usedNorm )
		{
			return base.GetEditControl( usedNorm );
		}
		#endregion

		#region Properties

		public override string InternalMaterialName
		{
			get { return "Stahl beliebig"; }
		}
		#endregion
	}
}
