/*
 * Models a straight bar between a start and an end SNode, ordered by its number nr. CalcAB fills
 * three coefficient pairs, each giving one coordinate as a linear function of another, and the
 * Calc* methods evaluate or invert those pairs, so CalcAB must run again whenever the nodes move.
 * CalcVector or the vector constructor sets a, b, c, which IsNodeOnBar needs, while
 * IsNodeInsideBar compares only X and Y against the end nodes.
 */
using System;
using System.Windows;
using System.Diagnostics;

namespace GGraphics
{
    public class GBar : IComparable 
    {
        public int nr;
        public SNode BarStartNode = new SNode();
        public SNode BarEndNode = new SNode();
        /// <summary>
        /// CalcAB sets these to true when the bar's extent along that axis is within tol; nothing
        /// here sets them back to false.
        /// </summary>
        public bool stalaX = false, stalaY = false, stalaZ = false;
        private const double tol = 0.01;
        /// <summary>
        /// After CalcAB: z = ax*y + bx, z = ay*x + by and y = az*x + bz.
        /// </summary>
        public double ax, bx, ay, by, az, bz; // wspólczynniki równania prostej z
        public double a, b, c; // wektor [a,b,c]

        public GBar()
        {
        }

        public GBar(SNode BarStartNode, SNode BarEndNode)
        {
            this.BarStartNode = BarStartNode;
            this.BarEndNode = BarEndNode;
        }

        /// <summary>
        /// The end is placed at start minus [a,b,c], so here [a,b,c] is start minus end, the
        /// opposite sign to CalcVector. Start (1,1,0) with (2,0,0) gives end (-1,1,0).
        /// </summary>
        public GBar(SNode BarStartNode, double a, double b, double c)
        {
            this.BarStartNode = BarStartNode;
            this.a = a;
            this.b = b;
            this.c = c;
            BarEndNode.X = BarStartNode.X - a;
            BarEndNode.Y = BarStartNode.Y - b;
            BarEndNode.Z = BarStartNode.Z - c;
        }

        // IComparable
        public int CompareTo(object obj)
        {
            // Ordering uses nr only; null or any non-GBar argument throws ArgumentException.
            if (obj is GBar)
            {
                GBar temp = (GBar)obj;
                return this.nr.CompareTo(temp.nr);
            }
            else
                throw new ArgumentException("Object is not a Bar");
        }

        public void CalcAB()
        {
            Debug.WriteLine("Funkcja CalcAB");
            ax = 0;
            ay = 0;
            az = 0;

            // When the X extent is within tol, az stays 0 and bz becomes the start Y, so y is
            // treated as constant. Example: start (0,0,0), end (2,4,6) gives az = 2, ax = 1.5, ay
            // = 3 and all intercepts 0.
            if (Math.Abs(BarEndNode.X - BarStartNode.X) > tol)
            {
                az = (BarEndNode.Y - BarStartNode.Y) / (BarEndNode.X - BarStartNode.X);
            }
            else
                stalaX = true;
            bz = BarStartNode.Y - az * BarStartNode.X;

            if (Math.Abs(BarEndNode.Y - BarStartNode.Y) > tol)
            {
                ax = (BarEndNode.Z - BarStartNode.Z) / (BarEndNode.Y - BarStartNode.Y);
            }
            else
                stalaY = true;
            bx = BarStartNode.Z - ax * BarStartNode.Y;

            if (Math.Abs(BarEndNode.X - BarStartNode.X) > tol)
            {
                ay = (BarEndNode.Z - BarStartNode.Z) / (BarEndNode.X - BarStartNode.X);
            }
            // stalaZ follows the Z extent but does not affect ay, which is guarded by the X extent
            // alone.
            if (Math.Abs(BarEndNode.Z - BarStartNode.Z) < tol)
                stalaZ = true;
            by = BarStartNode.Z - ay * BarStartNode.X;
            Debug.WriteLine("ax=" + ax.ToString() + " ay=" + ay.ToString() + " az=" + az.ToString() + " stałe: X-" + stalaX.ToString() + "; Y-" + stalaY.ToString() + "; Z-" + stalaZ.ToString());
            Debug.WriteLine("bx=" + bx.ToString() + " by=" + by.ToString() + " bz=" + bz.ToString());
        }

        // metoda oblicza składowe wektora [a,b,c] gdzie == BarEndNode - BarStartNode
        public void CalcVector()
        {
            a = BarEndNode.X - BarStartNode.X;
            b = BarEndNode.Y - BarStartNode.Y;
            c = BarEndNode.Z - BarStartNode.Z;
        }

        /// <summary>
        /// Gives z for a given y; with the example above, y = 2 returns 3.
        /// </summary>
        public double CalcZ(double K)
        {
            double yy = ax * K + bx;
            Debug.WriteLine("Funkcja CalcZ");
            Debug.WriteLine("y=" + K.ToString());
            return yy;
        }
        /// <summary>
        /// Gives z for a given x; with the example above, x = 1 returns 3.
        /// </summary>
        public double CalcZ2(double K)
        {
            double yy = ay * K + by;
            Debug.WriteLine("Funkcja CalcZ2");
            Debug.WriteLine("x=" + K.ToString());
            return yy;
        }
        /// <summary>
        /// Inverts z = ay*x + by to get x for a given z, falling back to the start X when ay is 0.
        /// Example: z = 6 gives 2.
        /// </summary>
        public double CalcX(double K)
        {
            double xx = 0;
            if (ay != 0)
            {
                xx = (K - by) / ay;
            }
            else
                xx = BarStartNode.X;
            Debug.WriteLine("Funkcja CalcX");
            Debug.WriteLine("x=" + xx.ToString());
            return xx;
        }

        public double CalcY(double K)
        {
            double yy = az * K + bz;
            Debug.WriteLine("Funkcja CalcY");
            Debug.WriteLine("x=" + K.ToString());
            return yy;
        }

        /// <summary>
        /// Inverts z = ax*y + bx to get y for a given z, falling back to the start Y when ax is 0.
        /// </summary>
        public double CalcY2(double K)
        {
            double yy = 0;
            if (ax != 0)
            {
                yy = (K - bx) / ax;
            }
            else
                yy = BarStartNode.Y;
            Debug.WriteLine("Funkcja CalcY");
            Debug.WriteLine("x=" + K.ToString());
            return yy;
        }
        
        /// <summary>
        /// Same inversion as CalcX, but returns 0 instead of the start X when ay is 0.
        /// </summary>
        public double CalcX2(double Z)
        {
            double xx = 0;
            if (ay != 0)
            {
                xx = (Z - by) / ay;
            }
            Debug.WriteLine("Funkcja CalcX2-odwrotna");
            Debug.WriteLine("z=" + Z.ToString() + " ay=" + ay.ToString() + "by=" + by.ToString() + " x=" + xx.ToString());
            return xx;
        }

        /// <summary>
        /// Inverts y = az*x + bz to get x for a given y, falling back to the start X when az is 0.
        /// </summary>
        public double CalcX2p(double K)
        {
            double xx = 0;
            if (az != 0)
            {
                xx = (K - bz) / az;
            }
            else
                xx = BarStartNode.X;
            Debug.WriteLine("Funkcja CalcX2p test");
            Debug.WriteLine("x=" + xx.ToString());
            return xx;
        }

        /// <summary>
        /// Relies on a, b, c already being set, by the vector constructor or CalcVector. Compares
        /// the line parameter along each axis; along an axis with zero component the node must
        /// share the start's coordinate, and the axis takes another axis's parameter. The sign of
        /// the parameter is never checked, so points beyond the ends pass; use IsNodeInsideBar for
        /// the range.
        /// </summary>
        public bool IsNodeOnBar(SNode nod)
        {
            double sx = 0, sy = 0, sz = 0;
            // Example with the vector constructor: start (0,0,0) and vector (-2,-4,0) put the end
            // at (2,4,0); node (1,2,0) gives sx = sy = 0.5, c is 0 and Z matches, so sz = 0.5 and
            // the node is on the bar.
            if (a != 0) sx = (BarStartNode.X - nod.X) / a;
            if (b != 0) sy = (BarStartNode.Y - nod.Y) / b;
            if (c != 0) sz = (BarStartNode.Z - nod.Z) / c;
            double s = a != 0 ? sx : b != 0 ? sy : sz;
            if (a == 0) { if (Math.Abs(BarStartNode.X - nod.X) >= tol) return false; sx = s; }
            if (b == 0) { if (Math.Abs(BarStartNode.Y - nod.Y) >= tol) return false; sy = s; }
            if (c == 0) { if (Math.Abs(BarStartNode.Z - nod.Z) >= tol) return false; sz = s; }
            if (Math.Abs(sx - sy) < tol && Math.Abs(sy - sz) < tol)
                return true;
            else
                return false;
        }

        public bool IsNodeInsideBar(SNode nod)
        {
            // Bounding-box test in X and Y with tol slack on every side; the four branches cover
            // each ordering of start and end, and Z is ignored. Start (0,0), end (4,2) accepts
            // (2,1) and (4.005,2) but rejects (5,1).
            if ((nod.X <= BarEndNode.X + tol && nod.X + tol >= BarStartNode.X && nod.Y <= BarEndNode.Y + tol && nod.Y + tol >= BarStartNode.Y)
                || (nod.X <= BarStartNode.X + tol && nod.X + tol >= BarEndNode.X && nod.Y <= BarStartNode.Y + tol && nod.Y + tol >= BarEndNode.Y)
                || (nod.X <= BarEndNode.X + tol && nod.X + tol >= BarStartNode.X && nod.Y <= BarStartNode.Y + tol && nod.Y + tol >= BarEndNode.Y)
                || (nod.X <= BarStartNode.X + tol && nod.X + tol >= BarEndNode.X && nod.Y <= BarEndNode.Y + tol && nod.Y + tol >= BarStartNode.Y))
                return true;
            else
                return false;
        }
    }
}
