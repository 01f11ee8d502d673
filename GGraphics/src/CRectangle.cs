/*
 * Describes a section by its lower-left corner X0, Y0, its width b and height h, and a list of
 * GeoLine contour segments. Save writes h, b, X0, Y0, the circle and outside flags, the segment
 * count and then each segment, and Load reads them back in that same order, so the two must change
 * together; IsHost is not stored.
 */
using System.Windows;
using System.IO;
using System.Collections.Generic;

namespace GGraphics
{
    public class CRectangle : System.ICloneable
    {
        public double X0, Y0;        // pozycja lewego dolnego rogu
        public double b, h;          // szerokość i wysokość
        public List<GeoLine> Contour = new List<GeoLine>();
        public bool bIsCircle = false; // true jeżeli przekrój okrągły
        public bool bIsOutside = false;
        public bool IsHost = false;

        /// <summary>
        /// The copy is shallow: it shares the same Contour list and segments, so MoveToOrigin or
        /// Load on either object changes both.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        /// <summary>
        /// True only when h is strictly less than b; a square gives false.
        /// </summary>
        public bool bVert 
        {
            get
            {
                if (h < b) return true;
                return false;
            }
        }

        public void MoveToOrigin()
        {
            // Shifts both ends of every segment by the corner before zeroing it, so calling it
            // again subtracts zero and changes nothing.
            foreach (GeoLine g in Contour)
            {
                g.p1.X -= X0;
                g.p1.Y -= Y0;
                g.p2.X -= X0;
                g.p2.Y -= Y0;
            }
            X0 = 0;
            Y0 = 0;
        }
        public void Load(BinaryReader reader) // wczytuje z pliku
        {
            h = reader.ReadDouble();
            b = reader.ReadDouble();
            X0 = reader.ReadDouble();
            Y0 = reader.ReadDouble();
            bIsCircle = reader.ReadBoolean();
            bIsOutside = reader.ReadBoolean();

            int ii = reader.ReadInt32();
            Contour.Clear();
            for (int i = 0; i < ii; i++)
            {
                GeoLine g = new GeoLine();
                g.Load(reader, 0);
                Contour.Add(g);
            }
        }
        public void Save(BinaryWriter writer) // zapisuje do pliku binarnego
        {
            writer.Write(h);
            writer.Write(b);
            writer.Write(X0);
            writer.Write(Y0);
            writer.Write(bIsCircle);
            writer.Write(bIsOutside);

            writer.Write(Contour.Count);
            foreach (GeoLine g in Contour)
            {
                g.Save(writer);
            }
        }
    }
}
