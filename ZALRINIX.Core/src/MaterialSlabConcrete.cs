/*
 * Describes a slab concrete material tied to one Concrete.ConcreteTypes value, layered on
 * MaterialSlabConcreteArbitrary the same way as the roof variant. Each constructor calls the base
 * first, then stores the type and replaces the pattern name. InitProperties keeps the base
 * defaults, then zeroes "Rohdichte" and makes every property read-only. A second live load is
 * always reported as unused, whatever value was stored.
 */
using System;

namespace ZALRINIX
{
	public class MaterialSlabConcrete : MaterialSlabConcreteArbitrary
	{
		#region Constructors
		/// <summary>
		/// Selected concrete type; it defaults to none when no type is supplied.
		/// </summary>
		protected Concrete.ConcreteTypes _concreteType;
		public MaterialSlabConcrete()
		{
			this._concreteType = Concrete.ConcreteTypes.none;
			this._matPatternName = "Stahlbeton DIN 1045-1";
		}

		public MaterialSlabConcrete( int id ) : base( id )
		{
			this._concreteType = Concrete.ConcreteTypes.none;
			this._matPatternName = "Stahlbeton DIN 1045-1";
		}

		public MaterialSlabConcrete( int id, string name ) : base( id, name )
		{
			this._concreteType = Concrete.ConcreteTypes.none;
			this._matPatternName = "Stahlbeton DIN 1045-1";
		}

		/// <summary>
		/// Unlike the roof variant, there is no roof self-weight argument; concreteType is the only
		/// value this class keeps itself.
		/// </summary>
		public MaterialSlabConcrete( int id, string name, int thickness,
			double selfWeight1, double selfWeight2, bool useSecondLL,
			double liveLoad1, double combiCoeff1, double liveLoad2,
			double combiCoeff2, double psi01, double psi02,
			Concrete.ConcreteTypes concreteType )
			: base( id, name, thickness, selfWeight1, selfWeight2, useSecondLL, liveLoad1, combiCoeff1,
			liveLoad2, combiCoeff2, psi01, psi02 )
		{
			this._concreteType = concreteType;
			this._matPatternName = "Stahlbeton DIN 1045-1";
		}

		public MaterialSlabConcrete( MaterialSlabConcrete orig ) : base( orig )
		{
			// A null orig leaves the type at none.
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
		/// Any slab material is accepted, but its type is not read and is reset to none.
		/// </summary>
		public MaterialSlabConcrete( MaterialSlab orig ) : base( orig )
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

				// This undoes the editability that the base granted, so nothing here can be
				// edited.
				prop.ReadOnly = true;
			}
		}

		public override Material CreateNewInstance( int id, string name )
		{
			return new MaterialSlabConcrete( id, name );
		}

		public override Material_EditControl GetEditControl( Norm usedNorm )
		{
			return new MaterialSlabConcrete_EditControl( this, usedNorm );
		}

		public override string InternalMaterialName
		{
			// Index lookup by enum value; it relies on a table entry existing for each
			// ConcreteTypes value.
			get { return Concrete.ConcreteTypeNames[( int )this._concreteType]; }
		}

		public override bool UseSecondLiveLoad
		{
			get
			{
				// The getter always returns false, but the setter still passes the value on to the
				// base, so the stored flag survives while reads through this class ignore it.
				return false;
			}
			set
			{
				base.UseSecondLiveLoad = value;
			}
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
