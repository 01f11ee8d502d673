/*
 * Plain holder for steel member internal forces and two lengths.
 */
namespace AnalysisData
{
    public class SteelForcesData
    {
        public double Ms, My, Mz, Qy, Qz, N;
        public double L0, L1;
    }
}
