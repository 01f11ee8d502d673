namespace AnalysisData
{
    public class ShearData
    {
        public bool bScratch;
        public bool bTorsion;
        /// <summary>
        /// These four values are read only when bScratch is set.
        /// </summary>
        public double alfa, as1, ctgteta, provspacing;  // for scratch method
        public bool bBentBars = false; //Use bent bars
    }
}
