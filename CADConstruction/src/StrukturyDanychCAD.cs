/*
 * Holds a model that is written to and read from a binary stream: an insertion point, panels and
 * beams. Each panel has nodes with coordinates and four per-node values, plus finite elements,
 * mesh and contour lines, and holes. The Load and Save pairs read and write fields in one fixed
 * order, so a field added on one side must go to the same place on the other.
 * ConvertFeElementsNodeNumbersToIndex turns element node entries into list positions, which
 * CalcFECentroids relies on.
 */
using System.IO;
using System.Linq;
using System.Windows;

namespace CADConstruction
{

    /// <summary>
    /// Oś podpory poprzecznej: Nazwa, pozycja
    /// </summary>
    public class ScimitarCADAxis
    {
        public ScimitarCADAxis()
        {

        }

        /// <summary>
        /// Axes are not part of the binary format, because ScimitarCADConstruction.Load and Save
        /// never touch the Axes list.
        /// </summary>
        public ScimitarCADAxis(string name, GGraphics.direction dir, double coords)
        {
            this.name = name;
            AxisDirect = dir;
            this.coords = coords;
        }

        public string name { get; set; }
        public GGraphics.direction AxisDirect { get; set; }
        public double coords { get; set; }
    }



    /// <summary>
    /// Belki
    /// </summary>
    /// 
    public class ScimitarCADBeam
    {
        public string Name { get; set; }

        /// <summary>
        /// The three lists are parallel: entry i of as1, as2 and st belong together and are read
        /// and written as one triple.
        /// </summary>
        public System.Collections.Generic.List<double> as1 = new System.Collections.Generic.List<double>();
        public System.Collections.Generic.List<double> as2 = new System.Collections.Generic.List<double>();
        public System.Collections.Generic.List<double> st = new System.Collections.Generic.List<double>();







        public ScimitarCADBeam()
        {

        }

        public ScimitarCADBeam(BinaryReader reader)
        {
            Load(reader);
        }

        /// <summary>
        /// Appends to the existing lists without clearing them, so loading into a beam that already
        /// holds values adds to them.
        /// </summary>
        public void Load(BinaryReader reader)
        {

            Name = reader.ReadString();


            // Layout: the name, a count, then that many triples of doubles in as1, as2, st order.
            int listCount = reader.ReadInt32();
            for (int i = 0; i < listCount; i++)
            {
                as1.Add(reader.ReadDouble());
                as2.Add(reader.ReadDouble());
                st.Add(reader.ReadDouble());
            }
        }

        public void Save(BinaryWriter writer)
        {
            writer.Write(Name);


            // The count comes from as1 alone, so as2 and st need at least as many entries, or the
            // indexing below throws.
            int count = as1.Count();
            writer.Write(count);
            for (int i = 0; i < count; i++)
            {
                writer.Write(as1[i]);
                writer.Write(as2[i]);
                writer.Write(st[i]);
            }
        }
    }

    public class GCentroid
    {
        /// <summary>
        /// Uses the shoelace sums: each term is twice a signed triangle area, and the weighted
        /// coordinate sums divided by six times the area give the centroid. Example: the unit
        /// square (0,0), (1,0), (1,1), (0,1) gives an area sum of -2 and coordinate sums of -3 and
        /// -3, so both coordinates are -3 / -6 = 0.5, and the vertex-order sign cancels.
        /// </summary>
        public static Point GetCentroid(System.Collections.Generic.List<Point> poly)
        {
            double accumulatedArea = 0.0;
            double centerX = 0.0;
            double centerY = 0.0;

            // j trails i by one and starts at the last vertex, so the first pass handles the
            // closing edge from the last vertex back to the first.
            for (int i = 0, j = poly.Count - 1; i < poly.Count; j = i++)
            {
                double temp = poly[i].X * poly[j].Y - poly[j].X * poly[i].Y;
                accumulatedArea += temp;
                centerX += (poly[i].X + poly[j].X) * temp;
                centerY += (poly[i].Y + poly[j].Y) * temp;
            }

            // The loop sum is twice the signed area, so multiplying by 3 gives the six times the
            // area that the formula divides by. A zero-area polygon, or an empty list, gives 0 / 0
            // and returns NaN coordinates.
            accumulatedArea *= 3;
            return new Point(centerX / accumulatedArea, centerY / accumulatedArea);
        }
        /// <summary>
        /// Returns twice the signed area of triangle p1, p2, p3; its sign tells on which side of
        /// the line through p2 and p3 the point p1 lies.
        /// </summary>
        private static double sign(Point p1, Point p2, Point p3)
        {
            return (p1.X - p3.X) * (p2.Y - p3.Y) - (p2.X - p3.X) * (p1.Y - p3.Y);
        }
        /// <summary>
        /// The point counts as inside when all three edge tests agree, which works for either
        /// vertex order; a test that gives exactly zero counts with the non-negative side.
        /// </summary>
        public static bool PointInTriangle(Point pt, Point v1, Point v2, Point v3)
        {
            bool b1 = sign(pt, v1, v2) < 0.0;
            bool b2 = sign(pt, v2, v3) < 0.0;
            bool b3 = sign(pt, v3, v1) < 0.0;

            return ((b1 == b2) && (b2 == b3));
        }
        /// <summary>
        /// Gives the same result as GetCentroid, but handles the closing edge after the loop and
        /// halves the area before dividing by six. The list passed by reference is only read, and
        /// an empty list throws at vertices[0].
        /// </summary>
        public Point Compute2DCentroid(ref System.Collections.Generic.List<Point> vertices)
        {
            double signedArea = 0.0;
            double x0 = 0.0; // Current vertex X
            double y0 = 0.0; // Current vertex Y
            double x1 = 0.0; // Next vertex X
            double y1 = 0.0; // Next vertex Y
            double a = 0.0;  // Partial signed area

            Point sp = new Point();
            // For all vertices in a loop
            int i = 0;
            for (i = 0; i < vertices.Count - 1; i++)
            {
                x0 = vertices[i].X;
                y0 = vertices[i].Y;
                x1 = vertices[i + 1].X;
                y1 = vertices[i + 1].Y;
                a = x0 * y1 - x1 * y0;
                signedArea += a;
                sp.X += (x0 + x1) * a;
                sp.Y += (y0 + y1) * a;
            }

            // After the loop i equals Count - 1, so this handles the closing edge from the last
            // vertex to the first.
            x0 = vertices[i].X;
            y0 = vertices[i].Y;
            x1 = vertices[0].X;
            y1 = vertices[0].Y;
            a = x0 * y1 - x1 * y0;
            signedArea += a;
            sp.X += (x0 + x1) * a;
            sp.Y += (y0 + y1) * a;

            signedArea *= 0.5;
            sp.X /= (6.0 * signedArea);
            sp.Y /= (6.0 * signedArea);

            return sp;
        }

        /// <summary>
        /// Takes the plain average of the vertex coordinates, not an area-weighted centroid; an
        /// empty list divides by zero and gives NaN.
        /// </summary>
        public System.Windows.Media.Media3D.Point3D Compute3DCentroid(System.Collections.Generic.List<System.Windows.Media.Media3D.Point3D> vertices)
        {
            System.Windows.Media.Media3D.Point3D sp = new System.Windows.Media.Media3D.Point3D();

            int i = 0;
            for (i = 0; i < vertices.Count; i++)
            {
                sp.X += vertices[i].X; sp.Y += vertices[i].Y; sp.Z += vertices[i].Z;
            }
            sp.X /= vertices.Count; sp.Y /= vertices.Count; sp.Z /= vertices.Count;
            return sp;
        }

        /// <summary>
        /// X and Y are the area centroid of the polygon projected onto the XY plane. Z averages the
        /// first three vertices, or the first four when there are four or more. At least three
        /// vertices are needed.
        /// </summary>
        public System.Windows.Media.Media3D.Point3D oCompute3DCentroid(ref System.Collections.Generic.List<System.Windows.Media.Media3D.Point3D> vertices)
        {
            System.Windows.Media.Media3D.Point3D sp = new System.Windows.Media.Media3D.Point3D();

            double signedArea = 0.0;
            double x0 = 0.0; // Current vertex X
            double y0 = 0.0; // Current vertex Y
            double x1 = 0.0; // Next vertex X
            double y1 = 0.0; // Next vertex Y
            double a = 0.0;  // Partial signed area


            // For all vertices in a loop
            int i = 0;
            for (i = 0; i < vertices.Count - 1; i++)
            {
                x0 = vertices[i].X;
                y0 = vertices[i].Y;
                x1 = vertices[i + 1].X;
                y1 = vertices[i + 1].Y;
                a = x0 * y1 - x1 * y0;
                signedArea += a;
                sp.X += (x0 + x1) * a;
                sp.Y += (y0 + y1) * a;
            }

            x0 = vertices[i].X;
            y0 = vertices[i].Y;
            x1 = vertices[0].X;
            y1 = vertices[0].Y;
            a = x0 * y1 - x1 * y0;
            signedArea += a;
            sp.X += (x0 + x1) * a;
            sp.Y += (y0 + y1) * a;

            signedArea *= 0.5;
            sp.X /= (6.0 * signedArea);
            sp.Y /= (6.0 * signedArea);

            if (vertices.Count < 4)
                sp.Z = (vertices[0].Z + vertices[1].Z + vertices[2].Z) / 3.0;
            else
                sp.Z = (vertices[0].Z + vertices[1].Z + vertices[2].Z + vertices[3].Z) / 4.0;


            return sp;
        }
    }

    /// <summary>
    /// Model z CADu dla Megasciagi
    /// </summary>
    public class ScimitarCADConstruction
    {
        /// <summary>
        /// The insertion point, written and read ahead of the panel count.
        /// </summary>
        public System.Windows.Media.Media3D.Point3D ins = new System.Windows.Media.Media3D.Point3D();
        public System.Collections.Generic.List<ScimitarCADPanel> Panels = new System.Collections.Generic.List<ScimitarCADPanel>();
        public System.Collections.Generic.List<ScimitarCADBeam> Beams = new System.Collections.Generic.List<ScimitarCADBeam>();

        public System.Collections.Generic.List<ScimitarCADAxis> Axes = new System.Collections.Generic.List<ScimitarCADAxis>();


        public ScimitarCADConstruction()
        { }

        /// <summary>
        /// Reads panels and then beams, mirroring Save, so the stream must follow the layout Save
        /// produces.
        /// </summary>
        public void Load(BinaryReader reader)
        {
            LoadPanels(reader);
            LoadBeams(reader);
        }

        public void Save(BinaryWriter writer)
        {
            SavePanels(writer);
            SaveBeams(writer);
        }

        public void LoadPanels(BinaryReader reader)
        {
            // Clearing first makes Load replace a previously loaded model instead of appending to
            // it.
            Panels.Clear();
            // ins
            ins.X = reader.ReadDouble();
            ins.Y = reader.ReadDouble();
            ins.Z = reader.ReadDouble();
            // Panels

            int panelsCount = reader.ReadInt32();
            for (int i = 0; i < panelsCount; i++)
            {
                // The loop index becomes each node's PanelIndex, so that value is rebuilt from the
                // panel's position in the stream rather than stored.
                Panels.Add(new ScimitarCADPanel(reader, i));
            }
        }

        public void LoadBeams(BinaryReader reader)
        {
            Beams.Clear();

            int beamsCount = reader.ReadInt32();
            for (int i = 0; i < beamsCount; i++)
            {
                Beams.Add(new ScimitarCADBeam(reader));
            }
        }

        public void SaveBeams(BinaryWriter writer)
        {
            writer.Write(Beams.Count);
            foreach (ScimitarCADBeam bc in Beams)
            {
                bc.Save(writer);
            }
        }
        public void SavePanels(BinaryWriter writer)
        {
            // ins comes first, as LoadPanels reads it.
            writer.Write(ins.X);
            writer.Write(ins.Y);
            writer.Write(ins.Z);
            writer.Write(Panels.Count);
            foreach (ScimitarCADPanel pc in Panels)
            {
                pc.Save(writer);
            }
        }
    }



    public class ScimitarCADElement : System.IComparable
    {
        public int panel_num;
        public int nr;
        public int[] Nodes;
        public double faxd;
        public double faxg;
        public double fayd;
        public double fayg;
        public double fax;
        public double fay;

        /// <summary>
        /// Holds the number of used entries in Nodes; the array always has four slots, and
        /// Panel.Load accepts 0 to 4.
        /// </summary>
        public int ileNodes = 4;

        public double area = 0.0;
        public double uz = 0.0;

        public System.Windows.Media.Media3D.Point3D Centroid = new System.Windows.Media.Media3D.Point3D();


        public ScimitarCADElement()
        { Nodes = new int[4]; }

        /// <summary>
        /// Orders by panel_num only, so elements of the same panel compare as equal; an argument of
        /// any other type throws ArgumentException.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is ScimitarCADElement)
            {
                ScimitarCADElement P = (ScimitarCADElement)obj;
                return (panel_num.CompareTo(P.panel_num));
            }
            throw new System.ArgumentException("Object is not a GElement");
        }
    }
    public class ScimitarCADNode : System.IComparable, System.ICloneable
    {
        public int nr;
        public int PanelNumber;
        public int PanelIndex;
        /// <summary>
        /// Of a node's fields, only nr, Wsp, faxD, faxG, fayD and fayG are in the binary format;
        /// the p-prefixed values, PanelNumber and IsOnEdge are not.
        /// </summary>
        public double faxD;
        public double pfaxD;
        public double fayD;
        public double pfayD;


        public double faxG;
        public double pfaxG;
        public double fayG;
        public double pfayG;


        public bool IsOnEdge = false;
        public System.Windows.Media.Media3D.Point3D Wsp = new System.Windows.Media.Media3D.Point3D();


        /// <summary>
        /// Orders nodes by nr; an argument of any other type throws ArgumentException.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is ScimitarCADNode)
            {
                ScimitarCADNode P = (ScimitarCADNode)obj;
                return (nr.CompareTo(P.nr));
            }
            throw new System.ArgumentException("Object is not a Node");
        }

        /// <summary>
        /// Every field is a value type, and Wsp is the Point3D struct, so the memberwise copy
        /// shares no state with the original.
        /// </summary>
        public object Clone()
        { return this.MemberwiseClone(); }
    }
    public class ScimitarCADPanel
    {
        public int Nr;
        public double fax_max;
        public double faxD_max;
        public double faxG_max;
        public double fay_max;
        public double fayD_max;
        public double fayG_max;
        public double pfax_max;
        public double pfaxD_max;
        public double pfaxG_max;
        public double pfay_max;
        public double pfayD_max;
        public double pfayG_max;
        public int rozstawX_max;
        public int rozstawY_max;
        public int rozstawX_min;
        public int rozstawY_min;
        /// <summary>
        /// CreateContourLines and ConvertFeElementsNodeNumbersToIndex produce positions in this
        /// list, and CalcFECentroids indexes it directly.
        /// </summary>
        public System.Collections.Generic.List<ScimitarCADNode> Nodes = new System.Collections.Generic.List<ScimitarCADNode>();
        public System.Collections.Generic.List<ScimitarCADElement> FeElements = new System.Collections.Generic.List<ScimitarCADElement>();
        public System.Collections.Generic.List<ScimitarCADModelLine> MeshLines = new System.Collections.Generic.List<ScimitarCADModelLine>();
        public System.Collections.Generic.List<ScimitarCADModelLine> ContourLines = new System.Collections.Generic.List<ScimitarCADModelLine>();

        public System.Collections.Generic.List<ScimitarCADContour> Holes = new System.Collections.Generic.List<ScimitarCADContour>();
        public System.Collections.Generic.List<System.Windows.Media.Media3D.Point3D> Points = new System.Collections.Generic.List<System.Windows.Media.Media3D.Point3D>();

        public ScimitarCADPanel()
        { }
        public ScimitarCADPanel(BinaryReader reader, int i)
        {
            Load(reader, i);
        }

        public void CreateContourLines()
        {
            System.Windows.Media.Media3D.Point3D curPoint;
            System.Windows.Media.Media3D.Point3D lastPoint;
            for (int i = 0; i < Points.Count; i++)
            {
                curPoint = Points[i];
                if (i == Points.Count - 1)
                    lastPoint = Points[0];
                else
                    lastPoint = Points[i + 1];
                ScimitarCADModelLine f = new ScimitarCADModelLine();
                f.wp = NodeIndexG(curPoint);
                f.wk = NodeIndexG(lastPoint);
                ContourLines.Add(f);
            }

        }






        /// <summary>
        /// Replaces each stored node number with that node's position in Nodes. All four slots are
        /// converted whatever ileNodes is, and a second run would treat positions as numbers.
        /// </summary>
        public void ConvertFeElementsNodeNumbersToIndex()
        {
            foreach (ScimitarCADElement el in FeElements)
            {
                for (int j = 0; j < 4; j++)
                {
                    el.Nodes[j] = PodajIndeksWezla(el.Nodes[j]);

                }
            }
        }

        /// <summary>
        /// Searches linearly by node number. It returns 0 both when the first node matches and when
        /// none does, so a missing number maps to the first node.
        /// </summary>
        public int PodajIndeksWezla(int numer)
        {
            int i = 0;
            foreach (ScimitarCADNode n in Nodes)
            {
                if (n.nr == numer)
                    return i; i++;
            }
            return 0;
        }

        public int NodeIndexG(System.Windows.Media.Media3D.Point3D pkt)
        {
            int i = 0;
            foreach (ScimitarCADNode n in Nodes)
            {
                // Matches within 0.01 on each of X, Y and Z; the first matching node wins, and no
                // match returns 0.
                if (System.Math.Abs(n.Wsp.X - pkt.X) < 0.01 && System.Math.Abs(n.Wsp.Y - pkt.Y) < 0.01 && System.Math.Abs(n.Wsp.Z - pkt.Z) < 0.01)
                    return i; i++;
            }
            return 0;
        }

        /// <summary>
        /// One vertex list is reused for every element, and each element's centroid read from the
        /// stream is replaced by the average of its corners.
        /// </summary>
        public void CalcFECentroids()
        {
            GCentroid cen = new GCentroid();
            System.Collections.Generic.List<System.Windows.Media.Media3D.Point3D> vert = new System.Collections.Generic.List<System.Windows.Media.Media3D.Point3D>();
            foreach (ScimitarCADElement el in FeElements)
            {
                vert.Clear();
                for (int j = 0; j < 3; j++)
                {
                    // el.Nodes must already hold positions in Nodes, as set by
                    // ConvertFeElementsNodeNumbersToIndex, or this picks the wrong node or throws.
                    vert.Add(Nodes[el.Nodes[j]].Wsp);
                }
                if (el.ileNodes == 4)
                {
                    vert.Add(Nodes[el.Nodes[3]].Wsp);

                }
                el.Centroid = cen.Compute3DCentroid(vert);
            }
        }

        /// <summary>
        /// All six maxima restart at zero, but only the four G and D values are updated, so fax_max
        /// and fay_max stay zero and no maximum drops below zero. Example: faxG values of -1 and 3
        /// give a faxG_max of 3, and all-negative values give 0.
        /// </summary>
        public void UpdateReinMesMax()
        {
            fax_max = faxD_max = faxG_max = fay_max = fayD_max = fayG_max = 0;
            foreach (ScimitarCADNode n in Nodes)
            {
                if (n.faxG > faxG_max)
                    faxG_max = n.faxG;
                if (n.faxD > faxD_max)
                    faxD_max = n.faxD;
                if (n.fayG > fayG_max)
                    fayG_max = n.fayG;
                if (n.fayD > fayD_max)
                    fayD_max = n.fayD;
            }
        }










        /// <summary>
        /// Nodes is appended to while the element, line and hole lists are replaced, so loading
        /// into a panel that already has nodes keeps the old ones.
        /// </summary>
        public void Load(BinaryReader reader, int i = 0)
        {
            Nr = reader.ReadInt32();
            // Only these four maxima are stored; the other panel maxima keep their current values.
            faxD_max = reader.ReadDouble();
            faxG_max = reader.ReadDouble();
            fayD_max = reader.ReadDouble();
            fayG_max = reader.ReadDouble();

            #region NODES

            int nodesCount = reader.ReadInt32();

            for (int j = 0; j < nodesCount; j++)
            {
                ScimitarCADNode n = new ScimitarCADNode();
                n.nr = reader.ReadInt32();
                n.PanelIndex = i;

                n.Wsp.X = reader.ReadDouble();
                n.Wsp.Y = reader.ReadDouble();
                n.Wsp.Z = reader.ReadDouble();


                n.faxD = reader.ReadDouble();
                n.faxG = reader.ReadDouble();
                n.fayD = reader.ReadDouble();
                n.fayG = reader.ReadDouble();

                Nodes.Add(n);
            }

            #endregion NODES

            #region FeElements

            int setsCounterElements = reader.ReadInt32();
            FeElements = new System.Collections.Generic.List<ScimitarCADElement>();

            for (int j = 0; j < setsCounterElements; j++)
            {
                ScimitarCADElement e = new ScimitarCADElement();
                int ILE = reader.ReadInt32();
                // Rejects negative counts and counts above the four slots of Nodes before any node
                // entry is read.
                if (ILE < 0 || ILE > e.Nodes.Length)
                    throw new InvalidDataException("Invalid number of element nodes: " + ILE);
                e.ileNodes = ILE;
                for (int k = 0; k < ILE; k++)
                {
                    e.Nodes[k]= reader.ReadInt32();

                }

                // The centroid is kept as stored until CalcFECentroids recomputes it from the
                // nodes.
                e.Centroid.X = reader.ReadDouble();
                e.Centroid.Y = reader.ReadDouble();
                e.Centroid.Z = reader.ReadDouble();
                FeElements.Add(e);
            }

            #endregion

            int setsCounter = reader.ReadInt32();
            MeshLines = new System.Collections.Generic.List<ScimitarCADModelLine>();
            for (int j = 0; j < setsCounter; j++)
            {
                ScimitarCADModelLine lp = new ScimitarCADModelLine();
                lp.wp = reader.ReadInt32();
                lp.wk = reader.ReadInt32();

                MeshLines.Add(lp);
            }


            int setsCounter2 = reader.ReadInt32();
            ContourLines = new System.Collections.Generic.List<ScimitarCADModelLine>();
            for (int j = 0; j < setsCounter2; j++)
            {
                ScimitarCADModelLine lp = new ScimitarCADModelLine();
                lp.wp = reader.ReadInt32();
                lp.wk = reader.ReadInt32();

                ContourLines.Add(lp);
            }

            int setsCounter3 = reader.ReadInt32();
            Holes = new System.Collections.Generic.List<ScimitarCADContour>();
            for (int j = 0; j < setsCounter3; j++)
            {
                ScimitarCADContour c = new ScimitarCADContour();
                int pointCount = reader.ReadInt32();
                if (pointCount < 0)
                    throw new InvalidDataException("Invalid number of contour points: " + pointCount);
                System.Collections.Generic.List<System.Windows.Media.Media3D.Point3D> contourPoints = new System.Collections.Generic.List<System.Windows.Media.Media3D.Point3D>();
                for (int k = 0; k < pointCount; k++)
                {
                    double x = reader.ReadDouble();
                    double y = reader.ReadDouble();
                    double z = reader.ReadDouble();

                    contourPoints.Add(new System.Windows.Media.Media3D.Point3D(x, y, z));
                }
                c.ContourPoints = contourPoints.ToArray();


                Holes.Add(c);
            }
        }

        /// <summary>
        /// Writes fields in exactly the order Load reads them; PanelIndex is left out because Load
        /// sets it from the panel's position.
        /// </summary>
        public void Save(BinaryWriter writer)
        {
            writer.Write(Nr);
            writer.Write(faxD_max);
            writer.Write(faxG_max);
            writer.Write(fayD_max);
            writer.Write(fayG_max);

            writer.Write(Nodes.Count);

            foreach (ScimitarCADNode n in Nodes)
            {
                writer.Write(n.nr);
                writer.Write(n.Wsp.X);
                writer.Write(n.Wsp.Y);
                writer.Write(n.Wsp.Z);
                writer.Write(n.faxD);
                writer.Write(n.faxG);
                writer.Write(n.fayD);
                writer.Write(n.fayG);

            }
            #region Elementy

            writer.Write(FeElements.Count);

            foreach (ScimitarCADElement e in FeElements)
            {
                writer.Write(e.ileNodes);
                for (int k = 0; k < e.ileNodes; k++)
                {
                    writer.Write(e.Nodes[k]);
                }

                writer.Write(e.Centroid.X);
                writer.Write(e.Centroid.Y);
                writer.Write(e.Centroid.Z);

            }
            #endregion

            writer.Write(MeshLines.Count);
            foreach (ScimitarCADModelLine l in MeshLines)
            {
                writer.Write(l.wp);
                writer.Write(l.wk);

            }

            writer.Write(ContourLines.Count);
            foreach (ScimitarCADModelLine l in ContourLines)
            {
                writer.Write(l.wp);
                writer.Write(l.wk);

            }

            writer.Write(Holes.Count);
            foreach (ScimitarCADContour h in Holes)
            {
                // Writes the point count before the points, matching the count that Load reads and
                // checks.
                writer.Write(h.ContourPoints.Count());
                for (int k = 0; k < h.ContourPoints.Count(); k++)
                {
                    writer.Write(h.ContourPoints[k].X);
                    writer.Write(h.ContourPoints[k].Y);
                    writer.Write(h.ContourPoints[k].Z);
                }
            }
        }
    }
    public class ScimitarCADModelLine
    {
        /// <summary>
        /// Start and end of a line, given as node positions from NodeIndexG in CreateContourLines
        /// or as read from the stream.
        /// </summary>
        public int wp;
        public int wk;
    }
    public class ScimitarCADContour
    {
        public System.Windows.Media.Media3D.Point3D[] ContourPoints;
    }

    public class MidLabel
    {
        //Typ do informacji zwrotnej o danych obliczonych w danym etapie liczenia

        public bool bMax;

        public double dForce;
        public string sForce = "0.00";
        public int iColor = 1;

    }
}
