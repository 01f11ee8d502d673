namespace AnalysisData
{ 
    public class SteelJointData
    { //in millimeters
        /// <summary>
        /// All dimensions in this class are in millimetres, matching the comment at the top of the
        /// class.
        /// </summary>
        public double Swd, tb, ta;//thicknees of bolt
        public short m;  //number of shear planes
        public double a, l, afi, an;  //distanes between bolts and afi angle in knee
        public double aa; //width of wood material
        //results of calculations
        public double RSwd,Rtb,Rta;      //resistance of one bolt
        /// <summary>
        /// Result fields are filled by the calculation and stay zero until it runs.
        /// </summary>
        public double FvRd;  //overal resistance
        public double FbRd;  //formula (8.11)&(8.15)
        public double Med, Mrd;  //moments in joint
        public double Mfrd;   // resistance moment in fastener
    }
}
