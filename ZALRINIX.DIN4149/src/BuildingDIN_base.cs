using System.IO;
using System.Text;

namespace ZALRINIX
{
    /// <summary>
    /// A building of the DIN 4149 norms: earthquake zone, significance category, subsoil and
    /// bedrock class and the place they were looked up for (EQZoneDialog). Save writes them after
    /// the base parts, Load reads them back in the same order.
    /// </summary>
    public abstract class BuildingDIN_base : Building
    {
        protected int _eqZone = 0;
        protected int _significanceCategory = 2;
        protected char _subSoilClass = '\0';
        protected char _bedrockClass = '\0';
        protected string _state = string.Empty;
        protected string _district = string.Empty;
        protected string _township = string.Empty;
        protected string _boundary = string.Empty;

        public BuildingDIN_base(string normName) : base(normName)
        {
        }

        /// <summary>earthquake zone 0..3</summary>
        public int EQZone { get { return _eqZone; } set { _eqZone = value; } }
        /// <summary>Bedeutungskategorie 1..4 (I..IV)</summary>
        public int SignificanceCategory { get { return _significanceCategory; } set { _significanceCategory = value; } }
        /// <summary>Baugrundklasse A, B, C; '\0' while none is chosen</summary>
        public char SubSoilClass { get { return _subSoilClass; } set { _subSoilClass = value; } }
        /// <summary>geologische Untergrundklasse R, T, S; '\0' while none is chosen</summary>
        public char BedrockClass { get { return _bedrockClass; } set { _bedrockClass = value; } }
        public string State { get { return _state; } set { _state = value; } }
        public string District { get { return _district; } set { _district = value; } }
        public string Township { get { return _township; } set { _township = value; } }
        public string Boundary { get { return _boundary; } set { _boundary = value; } }

        /// <summary>
        /// subsoil and bedrock class as in DIN 4149, e.g. "C-S"; empty while none is chosen
        /// </summary>
        public string Underground
        {
            get { return _subSoilClass == '\0' ? string.Empty : string.Format("{0}-{1}", _subSoilClass, _bedrockClass); }
        }

        public override void importNormParts(Building orig)
        {
            BuildingDIN_base o = orig as BuildingDIN_base;
            if (o != null)
            {
                _eqZone = o._eqZone;
                _significanceCategory = o._significanceCategory;
                _subSoilClass = o._subSoilClass;
                _bedrockClass = o._bedrockClass;
                _state = o._state;
                _district = o._district;
                _township = o._township;
                _boundary = o._boundary;
            }
        }

        public override bool Save(FileStream outStream)
        {
            base.Save(outStream);
            BinaryWriter writer = new BinaryWriter(outStream, Encoding.Unicode);
            writer.Write(_eqZone);
            writer.Write(_significanceCategory);
            writer.Write(_subSoilClass);
            writer.Write(_bedrockClass);
            writer.Write(_state);
            writer.Write(_district);
            writer.Write(_township);
            writer.Write(_boundary);
            writer.Flush();
            return true;
        }

        public override bool Load(FileStream inStream)
        {
            if (!base.Load(inStream))
            {
                return false;
            }
            BinaryReader reader = new BinaryReader(inStream, Encoding.Unicode);
            _eqZone = reader.ReadInt32();
            _significanceCategory = reader.ReadInt32();
            _subSoilClass = reader.ReadChar();
            _bedrockClass = reader.ReadChar();
            _state = reader.ReadString();
            _district = reader.ReadString();
            _township = reader.ReadString();
            _boundary = reader.ReadString();
            return true;
        }
    }
}
