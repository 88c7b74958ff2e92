/*
 * Describes a concrete support material tied to one Concrete.ConcreteTypes value, on top of
 * MaterialSupportConcreteArbitrary. Constructors run the base first, then store the type and
 * overwrite the pattern name. InitProperties takes the base concrete defaults, zeroes "Rohdichte"
 * and makes every property read-only. The internal name comes from Concrete.ConcreteTypeNames,
 * indexed by the type.
 */
using System;

namespace ZALRINIX
{
	/// <summary>
	/// Class derived from Material implementing standard material Concrete.	
	/// </summary>
	public class MaterialSupportConcrete : MaterialSupportConcreteArbitrary
	{
		/// <summary>
		/// Concrete type of this support; none unless a constructor or the ConcreteType setter
		/// gives another value.
		/// </summary>
		protected Concrete.ConcreteTypes _concreteType;
		public MaterialSupportConcrete()
		{
			this._concreteType = Concrete.ConcreteTypes.none;
			this._matPatternName = "Stahlbeton DIN 1045-1";
		}

		public MaterialSupportConcrete( int id )
			: base( id )
		{
			this._concreteType = Concrete.ConcreteTypes.none;
			this._matPatternName = "Stahlbeton DIN 1045-1";
		}

		public MaterialSupportConcrete( int id, string name )
			: base( id, name )
		{
			this._concreteType = Concrete.ConcreteTypes.none;
			this._matPatternName = "Stahlbeton DIN 1045-1";
		}

		/// <summary>
		/// Only id and area go to the base; the type is stored here.
		/// </summary>
		public MaterialSupportConcrete( int id, double area, Concrete.ConcreteTypes concreteType )
			: base( id, area )
		{
			this._concreteType = concreteType;
			this._matPatternName = "Stahlbeton DIN 1045-1";
		}

		public MaterialSupportConcrete( MaterialSupportConcrete orig )
			: base( orig )
		{
			// A null orig gives none rather than a null dereference.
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
		/// The type is not read from a general support material, so it is reset to none.
		/// </summary>
		public MaterialSupportConcrete( MaterialSupport orig )
			: base( orig )
		{
			this._concreteType = Concrete.ConcreteTypes.none;
			this._matPatternName = "Stahlbeton DIN 1045-1";
		}

		protected override void InitProperties()
		{
			base.InitProperties(); //--> ergibt bessere Programmstruktur

			foreach( MTypeProperty prop in _properties )
			{
				if( "Rohdichte" == prop.Name )
				{
					prop.Value = 0.0;
				}

				// Also relocks the fields that the base made editable.
				prop.ReadOnly = true;
			}
		}

		public override Material CreateNewInstance( int id, string name )
		{
			return new MaterialSupportConcrete( id, name );
		}

		public override Material_EditControl GetEditControl( Norm usedNorm )
		{
			return new MaterialSupportConcrete_EditControl( this, usedNorm );
		}

		public override string InternalMaterialName
		{
			// The enum value is cast to an index, so every ConcreteTypes value needs a table
			// entry.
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
