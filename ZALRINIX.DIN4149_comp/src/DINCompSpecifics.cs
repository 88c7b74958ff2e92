namespace ZALRINIX
{
    /// <summary>
    /// The values of the computational DIN 4149 evidence for one wall (Wall.CalcVals), in kN, m
    /// and kNm: the stress resultants of the earthquake at head, middle and foot (base class),
    /// stiffness, vertical loads, wind and the DIN 1053-100 capacities.
    /// </summary>
    public class DINCompSpecifics_Wall : StressResultants_Wall
    {
        /// <summary>tributary slab area per length of wall [m²/m] (einheitslasten.txt)</summary>
        public double UnitLoad { get; set; }
        /// <summary>midpoint of the wall [m]</summary>
        public double CentroidX { get; set; }
        public double CentroidY { get; set; }
        /// <summary>moment of inertia in the wall's plane, reduced for shear deformation [m⁴]</summary>
        public double ReducedMomentOfInertia { get; set; }
        /// <summary>E·I_e [kNm²], and its shares for forces in x (BendingStiffnessY) and in y (BendingStiffnessX)</summary>
        public double BendingStiffness_ { get; set; }
        public double BendingStiffnessX { get; set; }
        public double BendingStiffnessY { get; set; }
        /// <summary>displacement of the wall's top under 1 kN in its plane [m]</summary>
        public double uw { get; set; }
        /// <summary>normal force at the foot from roof, slabs and walls [kN]</summary>
        public double NormalForceFootFromRoof { get; set; }
        public double NormalForceFootFromSlabs { get; set; }
        public double NormalForceFootFromWalls { get; set; }
        /// <summary>characteristic wind shear force and moment [kN, kNm]</summary>
        public double ShearForceWindFoot { get; set; }
        public double ShearForceWindMiddle { get; set; }
        public double MomentumWindFoot { get; set; }
        public double MomentumWindMiddle { get; set; }
        /// <summary>e/l of the normal force in the wall's plane</summary>
        public double ExcentricityFoot { get; set; }
        public double ExcentricityMiddle { get; set; }
        public double Phi1Foot { get; set; }
        /// <summary>capacities N_Rd, V_Rd [kN]</summary>
        public double MaxNormalForceFoot { get; set; }
        public double MaxNormalForceMiddle { get; set; }
        public double MaxShearForceFoot { get; set; }
        /// <summary>σ_Dd [kN/m²], shear stress factor c, α_s [m] of the shear check</summary>
        public double sigmaD { get; set; }
        public double c { get; set; }
        public double alpha { get; set; }

        public DINCompSpecifics_Wall()
        {
        }

        public DINCompSpecifics_Wall(DINCompSpecifics_Wall orig) : base(orig)
        {
            UnitLoad = orig.UnitLoad;
            CentroidX = orig.CentroidX;
            CentroidY = orig.CentroidY;
            ReducedMomentOfInertia = orig.ReducedMomentOfInertia;
            BendingStiffness_ = orig.BendingStiffness_;
            BendingStiffnessX = orig.BendingStiffnessX;
            BendingStiffnessY = orig.BendingStiffnessY;
            uw = orig.uw;
            NormalForceFootFromRoof = orig.NormalForceFootFromRoof;
            NormalForceFootFromSlabs = orig.NormalForceFootFromSlabs;
            NormalForceFootFromWalls = orig.NormalForceFootFromWalls;
            ShearForceWindFoot = orig.ShearForceWindFoot;
            ShearForceWindMiddle = orig.ShearForceWindMiddle;
            MomentumWindFoot = orig.MomentumWindFoot;
            MomentumWindMiddle = orig.MomentumWindMiddle;
            ExcentricityFoot = orig.ExcentricityFoot;
            ExcentricityMiddle = orig.ExcentricityMiddle;
            Phi1Foot = orig.Phi1Foot;
            MaxNormalForceFoot = orig.MaxNormalForceFoot;
            MaxNormalForceMiddle = orig.MaxNormalForceMiddle;
            MaxShearForceFoot = orig.MaxShearForceFoot;
            sigmaD = orig.sigmaD;
            c = orig.c;
            alpha = orig.alpha;
        }
    }

    /// <summary>
    /// The values of the computational DIN 4149 evidence for one floor (Floor.CalcVals), in m, t,
    /// kN and kNm.
    /// </summary>
    public class DINCompSpecifics_Floor
    {
        /// <summary>mass centroid and stiffness midpoint [m]</summary>
        public double CentroidX { get; set; }
        public double CentroidY { get; set; }
        public double StiffnessMidpointX { get; set; }
        public double StiffnessMidpointY { get; set; }
        /// <summary>Σ E·I_e of the shear walls for forces in x and y, and about the stiffness midpoint [kNm², kNm⁴]</summary>
        public double StiffnessX { get; set; }
        public double StiffnessY { get; set; }
        public double TorsionalStiffness { get; set; }
        /// <summary>eccentricities e0, e1, e2 [m]; X is measured along x and acts with forces in y</summary>
        public double RealExcentricityX { get; set; }
        public double RealExcentricityY { get; set; }
        public double RandomExcentricityX { get; set; }
        public double RandomExcentricityY { get; set; }
        public double ExtraExcentricityX { get; set; }
        public double ExtraExcentricityY { get; set; }
        /// <summary>mass of the walls [kg] and equivalent floor mass M_St [t]</summary>
        public double WallWeightSum { get; set; }
        public double EquivalentMass { get; set; }
        /// <summary>earthquake force of the floor [kN]</summary>
        public double ForceByHeightX { get; set; }
        public double ForceByHeightY { get; set; }
        /// <summary>g_k + ψ2·q_k of the slab without the roof's own load, and that roof load [kN/m²]</summary>
        public double SlabLoad { get; set; }
        public double RoofLoad { get; set; }
        /// <summary>inverse of the floor's stiffness matrix for (u_x, u_y, φ) about the stiffness midpoint</summary>
        public double[,] FlexibilityMatrix { get; set; }
        /// <summary>
        /// (u_x, u_y, φ) of the floor under the storey loads: earthquake x with e_max and e_min,
        /// y with e_max and e_min, wind x, wind y; Levers holds the height of each load's
        /// resultant above the storey's foot [m]
        /// </summary>
        public double[][] DisplVectors { get; set; }
        public double[] Levers { get; set; }

        public DINCompSpecifics_Floor()
        {
        }

        public DINCompSpecifics_Floor(DINCompSpecifics_Floor orig)
        {
            CentroidX = orig.CentroidX;
            CentroidY = orig.CentroidY;
            StiffnessMidpointX = orig.StiffnessMidpointX;
            StiffnessMidpointY = orig.StiffnessMidpointY;
            StiffnessX = orig.StiffnessX;
            StiffnessY = orig.StiffnessY;
            TorsionalStiffness = orig.TorsionalStiffness;
            RealExcentricityX = orig.RealExcentricityX;
            RealExcentricityY = orig.RealExcentricityY;
            RandomExcentricityX = orig.RandomExcentricityX;
            RandomExcentricityY = orig.RandomExcentricityY;
            ExtraExcentricityX = orig.ExtraExcentricityX;
            ExtraExcentricityY = orig.ExtraExcentricityY;
            WallWeightSum = orig.WallWeightSum;
            EquivalentMass = orig.EquivalentMass;
            ForceByHeightX = orig.ForceByHeightX;
            ForceByHeightY = orig.ForceByHeightY;
            SlabLoad = orig.SlabLoad;
            RoofLoad = orig.RoofLoad;
            FlexibilityMatrix = orig.FlexibilityMatrix == null ? null : (double[,])orig.FlexibilityMatrix.Clone();
            DisplVectors = orig.DisplVectors == null ? null : (double[][])orig.DisplVectors.Clone();
            Levers = orig.Levers == null ? null : (double[])orig.Levers.Clone();
        }
    }
}
