/*
 * Describes a concrete wall material tied to one Concrete.ConcreteTypes value, on top of
 * MaterialWallConcreteArbitrary. Constructors run the base first, then store the type and replace
 * the pattern name the base set. InitProperties takes the base concrete defaults, zeroes
 * "Rohdichte" and makes every property read-only. The internal name is looked up in
 * Concrete.ConcreteTypeNames by the type.
 */
using System;

namespace ZALRINIX
{
	/// <summary>
	/// Class derived from Material implementing standard material Concrete.
	/// </summary>
	public class MaterialWallConcrete : MaterialWallConcreteArbitrary
	{
		/// <summary>
		/// Concrete type of this wall; constructors without a type argument set it to none.
		/// </summary>
		protected Concrete.ConcreteTypes _concreteType;

		public MaterialWallConcrete()
		{
			this._concreteType = Concrete.ConcreteTypes.none;
			this._matPatternName = "Stahlbeton DIN 1045-1";
		}

		public MaterialWallConcrete( int id ) : base( id )
		{
			this._concreteType = Concrete.ConcreteTypes.none;
			this._matPatternName = "Stahlbeton DIN 1045-1";
		}

		public MaterialWallConcrete( int id, string name ) : base( id, name )
		{
			this._concreteType = Concrete.ConcreteTypes.none;
			this._matPatternName = "Stahlbeton DIN 1045-1";
		}

		/// <summary>
		/// Width is an int here, as in the base; only the type stays with this class.
		/// </summary>
		public MaterialWallConcrete( int id, int width, Concrete.ConcreteTypes concreteType ) :
			base( id, width )
		{
			this._concreteType = concreteType;
			this._matPatternName = "Stahlbeton DIN 1045-1";
		}

		public MaterialWallConcrete( MaterialWallConcrete orig ) : base( orig )
		{
			// A null orig yields none instead of a dereference.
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
		/// A general wall material's type is not read, so it is reset to none.
		/// </summary>
		public MaterialWallConcrete( MaterialWall orig ) : base( orig )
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

				// Applied to every property, which undoes the editability the base granted.
				prop.ReadOnly = true;
			}
		}

		public override Material CreateNewInstance( int id, string name )
		{
			return new MaterialWallConcrete( id, name );
		}

		public override Material_EditControl GetEditControl( Norm usedNorm )
		{
			return new MaterialWallConcrete_EditControl( this, usedNorm );
		}

		#region Properties

		public override string InternalMaterialName
		{
			// The cast enum value serves as the index, so each ConcreteTypes value needs a table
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
		#endregion
	}
}
