namespace AnalysisData
{
    public enum masonryAnaylysisType { basic, simplified, general} // typ obliczen sciana - prosta, uproszczona, ogolna

    public class MasonryForces
    {
        /// <summary>
        /// n1d starts at 1000 kN/m so a new wall has a non-zero load; the other forces start at
        /// zero.
        /// </summary>
        public double n1d=1000, n2d, nmd, nid, nsld, g, wd;  //output forces in kN per meter of wall
        public double sigma;  //naprezenie sredenie [N/mm2] 
        public double sigmaC1, sigmaC2;
        public double m1c, m2c;
        public double mmc;
    }

    public class MasonryData
    {
        public masonryAnaylysisType mAType = masonryAnaylysisType.general;
        public MasonryForces Forces;
        /// <summary>
        /// Forces is created here so it is never null.
        /// </summary>
        public MasonryData()
        {
            Forces = new MasonryForces();
        }
    }

    
}
