/*
 * Declares enums for design codes, languages, materials and shape kinds, plus a family of section
 * classes that compute area, inertia, section moduli and torsion from stored dimensions. CPrzekroj
 * keeps the width c and height f, which default to 0.30 × 0.50, and exposes them as B and H.
 * CProstokat, CKolo and CTeowy override the virtual members. Any member a subclass does not
 * override falls back to the base formulas on c and f.
 */
using System;

namespace AnalysisData
{
    public enum normy
    {
        PN,
        SNIP,
        EUROCODE,
        BAEL,
        BS,
        FASC
    }
    public enum jezyk 
    {
        polski,
        rosyjski,
        angielski,
        francuski
    }

    public enum ElementMaterial
    {
        concrete,
        steel,
        timber,
        masonry,
        aluminum,
        other
    }

    public enum SimpleShape
    {
        RC,
        C, //circle
        DT, //double T
        T, //T beam
        L, //angle beam
        RK,
        RO,
        DDT
    }
    
    #region GeometricalShape
    /// <summary>
    /// These are the values Jaki returns; the classes here return only prostokat, kolo and teowy.
    /// </summary>
    public enum ksztalt
    {
        prostokat,
        teowy,
        dwuteowy,
        kolo,
        polkole,
        cwiartka,
        polteowy,
        szesciokat,
        zetowy,
        inny
    }

    [Serializable()]
    public class CPrzekroj
    {
        /// <summary>
        /// c and f are the only dimensions the base formulas read; subclasses add their own fields
        /// alongside them.
        /// </summary>
        protected double c;       //width of beam
        protected double f;       //height of beam
        protected double hp;  //dla plyty zelbetowej - grubosc plyty (dla liczenia szerokosci wspolpracujacej)
        public CPrzekroj()
        {
            c = 0.30;               //width of beam
            f = 0.50;               //height of beam
        }

        virtual public ksztalt Jaki()
        {
            return ksztalt.prostokat;
        }
        virtual public double Pole()
        {
            return 1.0;
        }
        /// <summary>
        /// c·f³/12 is taken about the axis parallel to the width. With the defaults this is
        /// 0.3·0.125/12 = 0.003125, while Jmin, which swaps the sides, gives 0.5·0.027/12 =
        /// 0.001125.
        /// </summary>
        virtual public double Jmax()
        {
            return c * f * f * f / 12.0;
        }

        virtual public double Jmin()
        {
            return f * c * c * c / 12.0;
        }

        /// <summary>
        /// c·f²/6 = 0.3·0.25/6 = 0.0125 for the default 0.30 × 0.50 section.
        /// </summary>
        virtual public double Wmax()
        {
            return c * f * f / 6.0;
        }

        virtual public double Wmin()
        {
            return f * c * c / 6.0;
        }

        /// <summary>
        /// Dividing by 3 instead of 12 gives the second moment about the section's edge: c·f³/12 +
        /// c·f·(f/2)² = c·f³/3, which is 0.0125 for the defaults.
        /// </summary>
        virtual public double Jy()
        {
            return c * f * f * f / 3.0;
        }

        virtual public double Jz()
        {
            return f * c * c * c / 3.0;
        }

        /// <summary>
        /// The area c·f times the lever arm f/2 gives the first moment about the edge.
        /// </summary>
        virtual public double Sy()
        {
            return c * f * f * 0.5;
        }

        virtual public double Sz()
        {
            return f * c * c * 0.5;
        }

        /// <summary>
        /// Returns -1 as a "not available" value when the width is 0; otherwise it divides by the
        /// Js declared in this class.
        /// </summary>
        virtual public double Wt()// torsional section modulus
        {
            if (c == 0.0)
                return -1.0;
            else
                return Js() / c;
        }

        /// <summary>
        /// Js is private and not virtual, so each class's Wt uses the Js written in that same
        /// class.
        /// </summary>
        double Js()
        {
            return 1.0;
        }

        public double H { get { return f; } set { f = value; } }
        public double Hp { get { return hp; } set { hp = value; } }
        public double B { get { return c; } set { c = value; } }
    }

    [Serializable()]
    public class CProstokat : CPrzekroj
    {
                public override ksztalt Jaki()
        {
            return ksztalt.prostokat;
        }

        public override double Pole()
        {
            return f * c;
        }

        public override double Jmax()
        {
            return c * f * f * f / 12.0;
        }

        public override double Jmin()
        {
            return f * c * c * c / 12.0;
        }

        public override double Wmax()
        {
            return c * f * f / 6.0;
        }

        public override double Wmin()
        {
            return f * c * c / 6.0;
        }

        /// <summary>
        /// Divides by the shorter side. For c=0.3, f=0.5: Js = 0.229·0.027·0.5 ≈ 0.00309, and
        /// 0.00309/0.3 ≈ 0.0103.
        /// </summary>
        public override double Wt()// torsional section modulus
        {
            if (c == 0.0)
                return -1.0;
            else
                return Js() / Math.Min(c, f);
        }

        /// <summary>
        /// Torsion constant Bd*s^3*l, with s the shorter and l the longer of c and f, and Bd picked
        /// by the aspect ratio l/s from a step table. Example: c=0.3, f=0.5 (or c=0.5, f=0.3) gives
        /// a=1.67, Bd=0.229, Js about 0.00309.
        /// </summary>
        double Js() //for rectangles
        {
            // Only a zero width is caught here; a zero height makes s = 0, so the result is 0.
            if (c == 0.0)
                return -1.0;
            double Bd;
            double s = Math.Min(c, f), l = Math.Max(c, f);
            double a=l/s;
            // Each threshold is an inclusive upper bound, so a square (a = 1) takes 0.140 and a
            // ratio of exactly 2.0 takes 0.229.
            if (a<=1.0)
                Bd=0.140;
            else if(a<=1.25)
                Bd = 0.171;
            else if (a <= 1.5)
                Bd = 0.196;
            else if (a <= 2.0)
                Bd = 0.229;
            else if (a <= 2.5)
                Bd = 0.263;
            else if (a <= 3.0)
                Bd = 0.266;
            else if (a <= 4.0)
                Bd = 0.281;
            else if (a <= 6.0)
                Bd = 0.299;
            else if (a <= 10)
                Bd = 0.313;
            else
                Bd = 0.333;
            // For a 0.3 square: 0.140·0.027·0.3 ≈ 0.00113.
            return Bd * (s*s*s * l);
        }
    }

    /// <summary>
    /// d and r are stored separately: Pole uses r while the inertias use d, so both must be set
    /// with r = d/2. With d=0.4 and r=0.2, Jmax ≈ 0.00126 and Pole ≈ 0.126.
    /// </summary>
    [Serializable()]
    public class CKolo : CPrzekroj
    {
        double d; //srednica;
        double r;  //promien kola

        public override ksztalt Jaki()
        {
            return ksztalt.kolo;
        }

        public override double Pole()
        {
            return Math.PI * r * r;
        }

        public override double Jmax()
        {
            return d * d * d * d * Math.PI / 64.0;
        }

        public override double Jmin()
        {
            return Jmax();
        }

        public override double Wmax()
        {
            return d * d * d * Math.PI / 32.0;
        }

        public override double Wmin()
        {
            return Wmax();
        }

        /// <summary>
        /// Uses the same -1 "not available" value as the base class when c is 0.
        /// </summary>
        public override double Wt()
        {
            return -1.0;
        }

        public double Js()
        {
            return -1;
        }

        public double D { get { return d; } set { d = value; } }
        public double R { get { return r; } set { r = value; } }
    }

    /// <summary>
    /// Inherits from CProstokat, so every member not overridden here (Jmin, Wmax, Wmin, Wt) reads
    /// the inherited c and f rather than b, h, bf or hf. Only Hf and Bf have public setters.
    /// </summary>
    [Serializable()]
    public class CTeowy : CProstokat
    {
        double b;  //szerokoy8 stojakji
        double h;  //wysokoy8 stojakji
        double bf;  //szerokoy8 polki
        double hf;  //wysokoy8 polki
        public override ksztalt Jaki()
        {
            return ksztalt.teowy;
        }

        /// <summary>
        /// Flange area plus the web below the flange. With bf=1.0, hf=0.1, b=0.3 and h=0.5: 0.1 +
        /// 0.3·0.4 = 0.22.
        /// </summary>
        public override double Pole()
        {
            return hf * bf + (h - hf) * b;
        }

        /// <summary>
        /// Counts only a b × h rectangle; the flange dimensions do not enter.
        /// </summary>
        public override double Jmax()
        {
            return b*h* h * h / 12.0;

        }
        public double Hf { get { return hf; } set { hf = value; } }
        public double Bf { get { return bf; } set { bf = value; } }

        double Sx()
        {
            return b*h*A1()+hf*bf*A2();
        }

        double A1()
        {
            return (h-bf)/2;
        }

        double A2()
        {
            return h-bf/2;
        }

        /// <summary>
        /// Divides the weighted sum Sx by the area from Pole.
        /// </summary>
        double Yo()
        {
            return Sx()/Pole();
        }

    }
    #endregion
}
