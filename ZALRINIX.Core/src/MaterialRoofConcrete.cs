/*
 * Describes a roof-slab concrete material tied to one Concrete.ConcreteTypes value, built on the
 * editable MaterialRoofConcreteArbitrary. Every constructor runs the base constructor first, then
 * stores the concrete type and overwrites the pattern name the base just set, so this class's name
 * wins. InitProperties lets the base add and default the concrete properties, then zeroes
 * "Rohdichte" and locks every property. The internal material name is looked up in
 * Concrete.ConcreteTypeNames by the stored enum value.
 */
using System;

namespace ZALRINIX
{
	public class MaterialRoofConcrete : MaterialRoofConcreteArbitrary
	{
		#region Constructors
		/// <summary>
		/// Selected concrete type; constructors that receive no type set it to none.
		/// </summary>
		protected Concrete.ConcreteTypes _concreteType;
		public MaterialRoofConcrete()
		{
			this._concreteType = Concrete.ConcreteTypes.none;
			this._matPatternName = "Stahlbeton DIN 1045-1";
		}

		public MaterialRoofConcrete( int id ) : base( id )
		{
			this._concreteType = Concrete.ConcreteTypes.none;
			this._matPatternName = "Stahlbeton DIN 1045-1";
		}

		public MaterialRoofConcrete( int id, string name ) : base( id, name )
		{
			this._concreteType = Concrete.ConcreteTypes.none;
			this._matPatternName = "Stahlbeton DIN 1045-1";
		}

		public MaterialRoofConcrete( int id, string name, int thickness,
			double selfWeight1, double selfWeight2, bool useSecondLL,
			double liveLoad1, double combiCoeff1, double liveLoad2,
			double combiCoeff2, double psi01, double psi02, double roofSelfWeight,
			Concrete.ConcreteTypes concreteType )
			: base( id, name, thickness, selfWeight1, selfWeight2, useSecondLL, liveLoad1, combiCoeff1,
			liveLoad2, combiCoeff2, psi01, psi02, roofSelfWeight )
		{
			this._concreteType = concreteType;
			this._matPatternName = "Stahlbeton DIN 1045-1";
		}

		public MaterialRoofConcrete( MaterialRoofConcrete orig ) : base( orig )
		{
			// A null orig leaves the type at none instead of dereferencing it; what base(orig)
			// does with null is up to the base class.
			if( orig != null )
			{
				this._concreteType = orig._concreteType;
			}
			else
			{
				this._concreteType = Concrete.ConcreteTypes.none;
			}

			this._matPatternName = "Stahlbeton DIN 1045-1";
		}

		/// <summary>
		/// The type is not taken over here, so a MaterialRoofConcrete held in a MaterialSlab_roof
		/// variable ends up with none, while one with the exact static type resolves to the copy
		/// constructor above.
		/// </summary>
		public MaterialRoofConcrete( MaterialSlab_roof orig ) : base( orig )
		{
			this._concreteType = Concrete.ConcreteTypes.none;
			this._matPatternName = "Stahlbeton DIN 1045-1";
		}
		#endregion

		protected override void InitProperties()
		{
			base.InitProperties(); //--> ergibt bessere Programmstruktur

			foreach( MTypeProperty prop in _properties )
			{
				if( "Rohdichte" == prop.Name )
				{
					prop.Value = 0.0;
				}

				// Runs for every property, so the ReadOnly = false that the base set on fields
				// such as γc and γs is undone.
				prop.ReadOnly = true;
			}
		}

		public override Material CreateNewInstance( int id, string name )
		{
			return new MaterialRoofConcrete( id, name );
		}

		public override Material_EditControl GetEditControl( Norm usedNorm )
		{
			return new MaterialRoofConcrete_EditControl( this, usedNorm );
		}

		public override string InternalMaterialName
		{
			// The enum is cast to int and used as an index, so the table needs an entry for every
			// ConcreteTypes value, none included.
			get { return Concrete.ConcreteTypeNames[( int )this._concreteType]; }
		}

		/// <summary>
		/// Type of concrete this material describes.
		/// </summary>
		public Concrete.ConcreteTypes ConcreteType
		{
			get { return _concreteType; }
			set { _concreteType = value; }
		}
	}
}
