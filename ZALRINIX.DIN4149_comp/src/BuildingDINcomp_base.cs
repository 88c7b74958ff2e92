using System.IO;
using System.Text;

namespace ZALRINIX
{
    /// <summary>
    /// A building of the computational DIN 4149 evidence: besides the earthquake values of
    /// BuildingDIN_base the use type, the viscous damping and the kind of non-structural elements
    /// (saved after the base parts), and the results of the last calculation per direction.
    /// </summary>
    public abstract class BuildingDINcomp_base : BuildingDIN_base
    {
        protected int _useType = 1;
        protected double _viscousDamping = 0.05;
        protected int _nonstrElements = 1;

        public BuildingDINcomp_base(string normName) : base(normName)
        {
        }

        /// <summary>use type 1..3, row of DIN4149_base.dinParams.useTypeParams (φ)</summary>
        public int UseType { get { return _useType; } set { _useType = value; } }
        /// <summary>viscous damping ξ, e.g. 0.05 for 5 %</summary>
        public double ViscousDamping { get { return _viscousDamping; } set { _viscousDamping = value; } }
        /// <summary>kind of non-structural elements 1..3, row of DIN4149_base.dinParams.nonStrElemsParams</summary>
        public int NonstrElements { get { return _nonstrElements; } set { _nonstrElements = value; } }

        /// <summary>fundamental period T1 [s] in x and y</summary>
        public double PeriodX { get; set; }
        public double PeriodY { get; set; }
        /// <summary>design spectrum value S_d(T1) [m/s²] in x and y</summary>
        public double GroundAccelerationX { get; set; }
        public double GroundAccelerationY { get; set; }
        /// <summary>correction factor λ of F_b = S_d(T1)·M·λ in x and y</summary>
        public double lambdaX { get; set; }
        public double lambdaY { get; set; }
        /// <summary>every floor meets r² &gt; l_s² + e_0² in both directions (DIN 4149, 6.2.2.4.2(8))</summary>
        public bool TorsionCondFulfilled { get; set; }

        public override void importNormParts(Building orig)
        {
            base.importNormParts(orig);
            BuildingDINcomp_base o = orig as BuildingDINcomp_base;
            if (o != null)
            {
                _useType = o._useType;
                _viscousDamping = o._viscousDamping;
                _nonstrElements = o._nonstrElements;
            }
        }

        public override bool Save(FileStream outStream)
        {
            base.Save(outStream);
            BinaryWriter writer = new BinaryWriter(outStream, Encoding.Unicode);
            writer.Write(_useType);
            writer.Write(_viscousDamping);
            writer.Write(_nonstrElements);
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
            _useType = reader.ReadInt32();
            _viscousDamping = reader.ReadDouble();
            _nonstrElements = reader.ReadInt32();
            return true;
        }
    }
}
