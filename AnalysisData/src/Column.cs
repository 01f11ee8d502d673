/*
 * Groups everything a column check reads: the design forces, the boolean options, twelve
 * StiffElement objects, the buckling coefficients and the lengths. The names ending in B repeat
 * the unsuffixed set one for one (ColGB for ColG, L0B for L0 and so on). Each StiffElement's K()
 * gives 4·Jmax/lo when Fixed, 3·Jmax/lo otherwise, and 0 when lo is 0.
 */
namespace AnalysisData
{
    public class ColumnForces
    {
        public string Case { get; set; }
        public double Medh2;    //moment wywo³any przez obci¹¿enie d³ugotrwa³e [kNm]
        public double Medh1;    //moment wywo³any przez obci¹¿enie krótkotrwa³e [kNm]
        public double Medb2;
        public double Medb1;
        public double Ned;      //si³a os. obliczeniowo [kN]
    }

    public class CompressionData
    {
        public ColumnForces Forces;
        public bool bSmuk, bDoubleComp, bReleasedUP, bFixedD, bReleasedUPB;
        public bool bFixedDB, bSym;
        public StiffElement ColG, ColD;
        public StiffElement ClG, CpG;
        public StiffElement ClD, CpD;
        public StiffElement ColGB, ColDB;
        public StiffElement ClGB, CpGB;
        public StiffElement ClDB, CpDB;
        public double beta, betaB, ka, kb;   // wspó³czynniki poprawki konstrukcyjne na wyboczanie
        public double Lcol = 3.0;
        public double L0 = 3.0;
        public double L0B = 3.0;
        public bool bPrzesuwna = true;
        public bool bPrzesuwnaB = true;
        public bool bAsmin = true;
        /// <summary>
        /// Creates all twelve elements and Forces, so none of them is null after construction. Each
        /// element starts Enabled and Fixed, with lo = 8 and a 0.30 × 0.50 rectangle, so K() =
        /// 4·0.003125/8 ≈ 0.00156.
        /// </summary>
        public CompressionData()
        {
            ColG = new StiffElement();
            ColD = new StiffElement();
            ClG = new StiffElement();
            ClD = new StiffElement();
            CpG = new StiffElement();
            CpD = new StiffElement();
            ColGB = new StiffElement();
            ColDB = new StiffElement();
            ClGB = new StiffElement();
            ClDB = new StiffElement();
            CpGB = new StiffElement();
            CpDB = new StiffElement();
            Forces = new ColumnForces();
        }
    }
}
