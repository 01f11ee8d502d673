/*
 * Finds where two 3D lines come closest: the line through p1 and p2 and the line through p3 and
 * p4. The constructor does all the work, solving for the parameters mua and mub of the two closest
 * points from dot products. Calc then returns the point on the first line. Results are fixed at
 * construction, so new inputs need a new instance.
 */
using System.Windows;
using System.Windows.Media.Media3D;

namespace GGraphics
{
    public class Intersection3D
    {
        /// <summary>
        /// pa lies on line p1-p2 and pb on line p3-p4; they coincide when the lines truly
        /// intersect.
        /// </summary>
        private Point3D pa = new Point3D();
        private Point3D pb = new Point3D();
        public Intersection3D(Point3D p1,Point3D p2,Point3D p3,Point3D p4)
        {
            Point3D p13= new Point3D();
            Point3D p43= new Point3D();
            Point3D p21= new Point3D();

             p13.X = p1.X - p3.X;
            p13.Y = p1.Y - p3.Y;
            p13.Z = p1.Z - p3.Z;
            p43.X = p4.X - p3.X;
            p43.Y = p4.Y - p3.Y;
            p43.Z = p4.Z - p3.Z;
          
            p21.X = p2.X - p1.X;
            p21.Y = p2.Y - p1.Y;
            p21.Z = p2.Z - p1.Z;
         
            double d1343 = p13.X * p43.X + p13.Y * p43.Y + p13.Z * p43.Z;
            double d4321 = p43.X * p21.X + p43.Y * p21.Y + p43.Z * p21.Z;
            double d1321 = p13.X * p21.X + p13.Y * p21.Y + p13.Z * p21.Z;
            double d4343 = p43.X * p43.X + p43.Y * p43.Y + p43.Z * p43.Z;
            double d2121 = p21.X * p21.X + p21.Y * p21.Y + p21.Z * p21.Z;

            // denom is zero when the lines are parallel or p1 equals p2, and d4343 is zero when p3
            // equals p4. Double division then yields NaN or Infinity instead of throwing, and that
            // carries into pa and pb.
            double denom = d2121 * d4343 - d4321 * d4321;

            double numer = d1343 * d4321 - d1321 * d4343;
            // Example: p1=(0,0,0), p2=(1,0,0), p3=(0,-1,1), p4=(0,1,1) give d1343=2, d4321=0,
            // d1321=0, d4343=4, d2121=1, so denom=4, numer=0, mua=0 and mub=0.5. That puts pa at
            // (0,0,0) and pb at (0,0,1).
            double mua = numer / denom;
            double mub = (d1343 + d4321 * (mua)) / d4343;

            pa.X = p1.X + mua * p21.X;
            pa.Y = p1.Y + mua * p21.Y;
            pa.Z = p1.Z + mua * p21.Z;

            pb.X = p3.X + mub * p43.X;
            pb.Y = p3.Y + mub * p43.Y;
            pb.Z = p3.Z + mub * p43.Z;

        }

        /// <summary>
        /// Returns the closest point on the line through p1 and p2, which is the intersection when
        /// the lines cross.
        /// </summary>
        public Point3D Calc()
        {
            return pa;
        }
    }
}
