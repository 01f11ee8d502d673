namespace AnalysisData
{
    public enum columnLocation { internalColumn, edgeColumn, cornerColumn, endWall, cornerWall, notCalc }

    public class PunchingData
    {
        public double Nsd, Msd, Pq;   //reaction of column and moment [kN,kNm] and live load
        public columnLocation Location; 
        /// <summary>
        /// The default 1.15 fits an internal column; edge or corner columns need 1.50 set by hand.
        /// </summary>
        public double beta = 1.15;  //non symetrical shape  1.15 for internalcolumn and 1.50 for edge or corner column
        public bool bOpenings;   //check for openings or changing slab thicknes
        /// <summary>
        /// With CalcBeta false, beta is taken as given rather than computed.
        /// </summary>
        public bool bGivenIneffective, CalcBeta = false;   // user data for ineffective/beta value
        public double dIneffective, L1, L2, L3;
        public double cX, e;
        public double alfa = 45;
        public bool IsSlab = true;
    }
}
