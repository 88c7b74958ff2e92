/*
 * Describes a steel support material tied to one Steal.StealTypes value, derived from
 * MaterialSupportStealArbitrary. Each constructor calls the base first, then sets the type and
 * overwrites the pattern name. Unlike the concrete variants, InitProperties keeps every base steel
 * default, "Rohdichte" included, and only makes every property read-only. The internal name is
 * read from Steal.StealTypeNames by the type.
 */
using System;

namespace ZALRINIX
{
	public class MaterialSupportSteal : MaterialSupportStealArbitrary
	{
		/// <summary>
		/// Steel type of this support; it is none when none is supplied.
		/// </summary>
		protected Steal.StealTypes _stealType;
		#region Constructors
		public MaterialSupportSteal()
		{
			this._stealType = Steal.StealTypes.none;
			this._matPatternName = "Stahl EC 3";
		}

		public MaterialSupportSteal( int id )
			: base( id )
		{
			this._stealType = Steal.StealTypes.none;
			this._matPatternName = "Stahl EC 3";
		}

		public MaterialSupportSteal( int id, string name )
			: base( id, name )
		{
			this._stealType = Steal.StealTypes.none;
			this._matPatternName = "Stahl EC 3";
		}

		/// <summary>
		/// Only id and area go to the base.
		/// </summary>
		public MaterialSupportSteal( int id, double area, Steal.StealTypes stealType )
			: base( id, area )
		{
			this._stealType = stealType;
			this._matPatternName = "Stahl EC 3";
		}

		public MaterialSupportSteal( MaterialSupportSteal orig )
			: base( orig )
		{
			// A null orig leaves the type at none.
			if( orig != null )
			{
				this._stealType = orig._stealType;
			}
			else
			{
				this._stealType = Steal.StealTypes.none;
			}
			this._matPatternName = "Stahl EC 3";
		}

		/// <summary>
		/// A general support material carries no steel type here, so it is reset to none.
		/// </summary>
		public MaterialSupportSteal( MaterialSupport orig )
			: base( orig )
		{
			this._stealType = Steal.StealTypes.none;
			this._matPatternName = "Stahl EC 3";
		}
		#endregion

		#region Methods

		protected override void InitProperties()
		{
			base.InitProperties();

			foreach( MTypeProperty prop in _properties )
			{
				prop.ReadOnly = true;
			}
		}

		public override Material CreateNewInstance( int id, string name )
		{
			return new MaterialSupportSteal( id, name );
		}

		public override Material_EditControl GetEditControl( Norm usedNorm )
		{
			return new MaterialSupportSteal_EditControl( this, usedNorm );
		}
		#endregion

		#region Properties
		public override string InternalMaterialName
		{
			// Enum-to-int index, so every StealTypes value needs an entry in the table.
			get { return Steal.StealTypeNames[( int )this._stealType]; }
		}

		/// <summary>
		/// Type of steel this material describes.
		/// </summary>
		public Steal.StealTypes StealType
		{
			get { return _stealType; }
			set { _stealType = value; }
		}
		#endregion
	}
}
