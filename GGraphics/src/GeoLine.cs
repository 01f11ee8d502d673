/*
 * Holds simple drawing and geometry records for WPF 2D/3D coordinates. GeoLine stores a 2D segment
 * with an optional 3D origin and end, a colour code and a free value, and writes or reads the 2D
 * part through BinaryWriter/BinaryReader. AxeLine2D wraps a GeoLine with a name and adds the name
 * after the line's fields in the stream. Opis holds a text label at a 2D and/or 3D position,
 * MapPath holds four points with four values, and oPointDL and oDL derive per-axis and total
 * distances between two nodes. SNode sorts by its number.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.IO;
using System.Windows.Media.Media3D;

namespace GGraphics
{
    /*===============================================================================================*/

    public class GeoLine
    {
        public Point p1 = new Point();
        public Point p2 = new Point();
        public Point3D WP = new Point3D();
        public Point3D WK = new Point3D();
        public int Color = 0;
        /// <summary>
        /// Free value tied to this line; it is saved and loaded with the line.
        /// </summary>
        public double value = 0; //zupelnie luzna wartosc, która zwi¹zana jest z t¹ linia

        public GeoLine()
        {
            Color = 0;
        }

        public GeoLine(Point p1, Point p2, int Color)
        {
            this.p1 = p1;
            this.p2 = p2;
            this.Color = Color;
        }

        /// <summary>
        /// linia definiowana punktami 3D
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        public GeoLine(Point3D p1, Point3D p2)
        {
            // The 3D ends are kept in WP and WK, and their X and Y are copied into p1 and p2 so 2D
            // code can use this line; Z is dropped from the 2D pair.
            WP = p1;
            WK = p2;
            this.p1.X = p1.X;
            this.p1.Y = p1.Y;
            this.p2.X = p2.X;
            this.p2.Y = p2.Y;
        }

        /// <summary>
        /// linia definiowana punktami 3D i kolorem
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <param name="Color"></param>
        public GeoLine(Point3D p1, Point3D p2, int Color) : this(p1, p2)
        {
            this.Color = Color;
        }

        public GeoLine(Point p1, Point p2)
        {
            this.p1 = p1;
            this.p2 = p2;
        }

        /// <summary>
        /// True when both ends have X values less than 10 units apart, e.g. X=100 and X=109 gives 9
        /// &lt; 10, so the line counts as vertical; the tolerance is absolute, not scaled to line
        /// length.
        /// </summary>
        public bool IsVert
        {
            get
            {
                double eps = 10;
                return Math.Abs(p1.X - p2.X) < eps;
            }
        }

        public void Save(BinaryWriter writer)
        {
            Save(writer, new Point(0, 0));
        }

        /// <summary>
        /// Writes four doubles (p1.X, p1.Y, p2.X, p2.Y, each minus InPt), then the int colour, then
        /// value; WP and WK are not written, and Load must read in this same order.
        /// </summary>
        public void Save(BinaryWriter writer, Point InPt)
        {
            writer.Write(p1.X - InPt.X);
            writer.Write(p1.Y - InPt.Y);
            writer.Write(p2.X - InPt.X);
            writer.Write(p2.Y - InPt.Y);
            writer.Write(Color);
            writer.Write(value);
        }

        /// <summary>
        /// Reads the fields in the order Save writes them and ignores version; InPt is not added
        /// back, so loaded coordinates stay relative to the point used when saving.
        /// </summary>
        public void Load(BinaryReader reader, int version = 0)
        {
            p1.X = reader.ReadDouble();
            p1.Y = reader.ReadDouble();
            p2.X = reader.ReadDouble();
            p2.Y = reader.ReadDouble();
            Color = reader.ReadInt32();
            value = reader.ReadDouble();
        }

        /// <summary>
        /// midpoint celem skrócenia czasu przetwarzania poprzez zaokr¹glanie
        /// </summary>
        /// <param name="nod1"></param>
        /// <param name="nod2"></param>
        /// <returns></returns>
        public Point MidPoint(Point nod1, Point nod2)
        {
            // Each coordinate is cut to an integer by the cast, which truncates toward zero: (3,4)
            // and (6,9) give (4,6), and an average of -4.5 gives -4; the result does not depend on
            // this line's own points.
            return new Point
            {
                X = (int)(0.5 * (nod1.X + nod2.X)),
                Y = (int)(0.5 * (nod1.Y + nod2.Y))
            };
        }
    }

    /*=======================================================*/

    public class AxeLine2D
    {
        public GeoLine line;
        public string name;

        public AxeLine2D()
        {
            line = new GeoLine();
        }

        public AxeLine2D(Point p1, Point p2, string nazwa)
        {
            // Axis lines are always created with colour code 8.
            line = new GeoLine(p1, p2, 8);
            name = nazwa;
        }

        /// <summary>
        /// The name is written after the line's data, so it must be non-null here, as
        /// BinaryWriter.Write(string) rejects null; the parameterless constructor leaves it null.
        /// </summary>
        public void Save(BinaryWriter writer, Point InPt)
        {
            line.Save(writer, InPt);
            writer.Write(name);
        }

        public void Load(BinaryReader reader, int version)
        {
            line.Load(reader, version);
            name = reader.ReadString();
        }
    }

    /*=========================================================================*/

    public class Opis
    {
        public Point wsp;
        public Point3D wsp3d;
        public string text;
        public bool bdispl;
        public int Color;
        /// <summary>
        /// Four display flags, all on by default.
        /// </summary>
        public bool[] Displ = { true, true, true, true};

        public double AbsVal = 0;
        public bool IsBold = false;
        public bool IsRotated = false;
        public bool IsSpecial = false;

        public Opis(Point wsp, string text)
        {
            this.wsp = wsp;
            this.text = text;
            bdispl = true;
            Color = 1;
        }

        public Opis(Point3D wsp3d, string text)
        {
            this.wsp3d = wsp3d;
            this.text = text;
            bdispl = true;
            Color = 1;
        }

        public Opis(Point3D wsp3d, Point wsp, string text)
        {
            this.wsp3d = wsp3d;
            this.wsp = wsp;
            this.text = text;
            bdispl = true;
            Color = 1;
        }

        /// <summary>
        /// The trailing Color = 1 assigns the parameter, not the field, so this.Color keeps the
        /// value passed in; the same holds in the next constructor.
        /// </summary>
        public Opis(Point wsp, string text, int Color)
        {
            this.Color = Color;
            this.wsp = wsp;
            this.text = text;
            bdispl = true;
            Color = 1;
        }

        public Opis(Point3D wsp3d, Point wsp, string text, int Color)
        {
            this.Color = Color;
            this.wsp3d = wsp3d;
            this.wsp = wsp;
            this.text = text;
            bdispl = true;
            Color = 1;
        }

        public Opis(int X, int Y, string text)
        {
            wsp.X = X;
            wsp.Y = Y;
            this.text = text;
            bdispl = true;
            Color = 1;
        }
    }

    /*====================================*/
    public class MapPath
    {
        /// <summary>
        /// Both arrays always have four slots; the first constructor copies the given arrays into
        /// them, so a source longer than four throws, and a shorter one leaves the remaining slots
        /// at zero or the default point.
        /// </summary>
        public Point[] punkty = new Point[4];
        public double[] sily = new double[4];
        public MapPath(Point[] punkty, double[] sily)
        {
            punkty.CopyTo(this.punkty, 0);
            sily.CopyTo(this.sily, 0);
        }

        public MapPath(Point p1, Point p2, Point p3, Point p4, double s1, double s2, double s3, double s4)
        {
            punkty[0] = p1;
            punkty[1] = p2;
            punkty[2] = p3;
            punkty[3] = p4;
            sily[0] = s1;
            sily[1] = s2;
            sily[2] = s3;
            sily[3] = s4;
        }
    }

    /*=======================================*/
    public class oPointDL
    {
        public double dLx;
        public double dLy;
        public double dLz;
        public double dL;
        public double dLxy;

        public oPointDL(Point3D nod1, Point3D nod2)
        {
            // The square root of a square gives the absolute difference on each axis; dLxy is the
            // distance in the XY plane and dL the full 3D distance, e.g. (0,0,0) to (3,4,12) gives
            // 3, 4, 12, dLxy 5 and dL 13.
            dLx = Math.Sqrt(Math.Pow(nod2.X - nod1.X, 2));
            dLy = Math.Sqrt(Math.Pow(nod2.Y - nod1.Y, 2));
            dLz = Math.Sqrt(Math.Pow(nod2.Z - nod1.Z, 2));
            dLxy = Math.Sqrt(Math.Pow(dLx, 2) + Math.Pow(dLy, 2));
            dL = Math.Sqrt(Math.Pow(dLx, 2) + Math.Pow(dLy, 2) + Math.Pow(dLz, 2));
        }
    }

    /*=====================================*/

    public enum direction { X, Y, Z };
    public enum side {None, X, Y, Center, XYLine};
    public enum PointPosition { Left, LeftBottom, LeftTop, Right, RightBottom, RightTop, Bottom, Top, Inside, Unknown };
    
    public class SNode : IComparable
    {
        public int nr;
        public double X;
        public double Y;
        public double Z;

        /// <summary>
        /// Orders nodes only by nr, so sorting a list of SNode puts them in number order and nodes
        /// with equal nr compare as equal; any non-SNode argument, null included, throws
        /// ArgumentException.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is SNode)
            {
                SNode b = (SNode)obj;

                return this.nr.CompareTo(b.nr);
            }
            else
            {
                throw new ArgumentException("Object is not a Node");
            }
        }
    }

    /*=================================*/
    /// <summary>
    /// klasa okreœlaj¹ca orientacjê punktu wzglêdem obszaru z zastosowaniem przesuniêtych osi wzglêdêm nowego pocz¹tku
    /// </summary>
    public class FNode
    {
        public double X;
        public double Y;
        /// <summary>
        /// Position stays Unknown until some code classifies the point.
        /// </summary>
        public PointPosition pp = PointPosition.Unknown;
    }

    /*============================================*/

    /// <summary>
    /// wszytkie wymiary
    /// </summary>
    public class oDL
    {
        public double dLx;
        public double dLy;
        public double dLz;
        public double dL;
        public double dLxy;

        /// <summary>
        /// Same distances as oPointDL, taken from SNode coordinates; nr plays no part.
        /// </summary>
        public oDL(SNode nod1, SNode nod2)
        {
            dLx = Math.Sqrt(Math.Pow(nod2.X - nod1.X, 2));
            dLy = Math.Sqrt(Math.Pow(nod2.Y - nod1.Y, 2));
            dLz = Math.Sqrt(Math.Pow(nod2.Z - nod1.Z, 2));
            dLxy = Math.Sqrt(Math.Pow(dLx, 2) + Math.Pow(dLy, 2));
            dL = Math.Sqrt(Math.Pow(dLx, 2) + Math.Pow(dLy, 2) + Math.Pow(dLz, 2));
        }
    }
}
