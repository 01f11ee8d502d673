namespace AnalysisData
{
    public enum konstrukcja { belki, przekrycia, wsporniki }

    public class BendingData
    {
        public double l = 5.5; // calculation length of beam
        public double lx, ly; // same lengths used for slabs
        /// <summary>
        /// Default 0.10417 is about 5/48, so with p=10 and l=5.5 the moment is 0.10417*10*30.25 =
        /// 31.5.
        /// </summary>
        public double alfa_k = 0.10417; // coefficient for M = alfa_k * p * l^2
        public double alfa_g, alfa_kx, alfa_ky;
        public bool bStiffmethod = true;
        public konstrukcja Rodzaj = konstrukcja.belki;
        public bool bPermDefl = false, bCalcUG = false, bIterUG = false;
        public double permDefl; // permissible deflection

    }

    public class StiffElement
    {
        public CPrzekroj section;
        public bool Enabled = true, Fixed=true;
        public double lo = 8; // calculation length
        /// <summary>
        /// Starts with a 0.30 x 0.50 rectangle, so K() works before any section is assigned.
        /// </summary>
        public StiffElement()
        {
            section = new CProstokat();
        }


        /// <summary>
        /// Stiffness for joint checks: 4*J/lo when the far end is fixed, 3*J/lo when it is pinned.
        /// Example: J=0.003125, lo=8, fixed gives 0.0015625. A zero length returns 0 rather than
        /// dividing by zero.
        /// </summary>
        public double K()
        {
            double K1 = 0;
            if (lo != 0)
            {
                if (Fixed)
                    K1 = 4 * section.Jmax() / lo;
                else
                    K1 = 3 * section.Jmax() / lo;
            }
            else
                K1 = 0;
            return K1;
        }

    }

    public class CForces
    {
        public double My;      // bending moment [kNm]
        public double Mkd;     //kombinacja obci¹¿enia d³ugotrwa³ego w przekroju obliczeniowym
        public double Mkk;     //kombinacja obci¹¿enia krótkotrwa³ego w przekroju obliczeniowym
        public double Mz;
        public double uz;  // midspan displacement [cm]

        /// <summary>
        /// Positive Fx means compression, so tension values must be entered as negative.
        /// </summary>
        public double Fx;       // normal force in Kn   +compression
        public double Q;      // total shear force [kN]
        public double Qk;
        public double Qy;     // shear force units [kN/m]
        public double Ms;     // torsional moment force in kNm
        public double Msk;

        /// <summary>
        /// Only the four moments are summed; forces, shear, torsion and uz stay zero in the result.
        /// </summary>
        public static CForces operator +(CForces s1, CForces s2)
        {
            CForces res= new CForces();
            res.My = s1.My + s2.My;
            res.Mkd = s1.Mkd + s2.Mkd;
            res.Mkk = s1.Mkk + s2.Mkk;
            res.Mz = s1.Mz + s2.Mz;
            return res;
        }
    }
}
