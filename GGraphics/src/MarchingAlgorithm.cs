/*
 * Draws contour segments for one four-corner cell, where md.sily holds the corner values and
 * md.punkty their positions, with edges 0-1, 1-2, 2-3 and 3-0. Each public overload picks a set of
 * levels and a Color index per level, then calls Marching once per level. Marching compares every
 * corner with the level, matches one of sixteen corner patterns and appends zero, one or two
 * GeoLine segments to the caller's list. It places each segment end with MidPoint. Marching also
 * replaces the corner values in md with their absolute values, so the caller's cell is changed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace GGraphics
{
    public class MarchingAlgorithm
    {

        int n = 7;
        int icase;
        public ArrayList GeoLines2D = new ArrayList();

        public void MarchingSquares(MapPath md, double OpisywanaSila)
        {

        }


        /// <summary>
        /// Places a contour end on edge p1-p2 by snapping, not by linear interpolation. It uses a
        /// corner or the edge midpoint when that value is within a fifth of the edge's value spread
        /// from val. Otherwise it uses the quarter point on the side whose value is nearer val.
        /// </summary>
        private Point MidPoint(MapPath md, int p1, int p2, double val)
        {
            Point mid = new Point();
            Point pt = new Point();

            double diff = Math.Abs(md.sily[p1] - md.sily[p2]) / 5;
            double V1V2 = (md.sily[p1] + md.sily[p2]) * 0.5;
            mid.X = (md.punkty[p1].X + md.punkty[p2].X) * 0.5;
            mid.Y = (md.punkty[p1].Y + md.punkty[p2].Y) * 0.5;

            // Example: values 10 and 20 with val 17 give diff 2 and average 15. No test is
            // strictly under 2, the average is below val and p2 is larger, so the point lies three
            // quarters of the way from p1. Equal corner values make diff zero and always give the
            // quarter point next to p1.
            if (Math.Abs(md.sily[p1] - val) < diff)
            {
                pt.X = md.punkty[p1].X;
                pt.Y = md.punkty[p1].Y;
            }
            else if (Math.Abs(md.sily[p2] - val) < diff)
            {
                pt.X = md.punkty[p2].X;
                pt.Y = md.punkty[p2].Y;
            }
            else if (Math.Abs(V1V2 - val) < diff)
            {
                pt.X = mid.X;
                pt.Y = mid.Y;
            }
            else if ((V1V2 > val) && (md.sily[p2] > md.sily[p1]))
            {
                pt.X = (md.punkty[p1].X + mid.X) * 0.5;
                pt.Y = (md.punkty[p1].Y + mid.Y) * 0.5;
            }
            else if ((V1V2 > val) && (md.sily[p2] < md.sily[p1]))
            {
                pt.X = (md.punkty[p2].X + mid.X) * 0.5;
                pt.Y = (md.punkty[p2].Y + mid.Y) * 0.5;
            }
            else if ((V1V2 < val) && (md.sily[p2] > md.sily[p1]))
            {
                pt.X = (md.punkty[p2].X + mid.X) * 0.5;
                pt.Y = (md.punkty[p2].Y + mid.Y) * 0.5;
            }
            else
            {
                pt.X = (md.punkty[p1].X + mid.X) * 0.5;
                pt.Y = (md.punkty[p1].Y + mid.Y) * 0.5;
            }

            return pt;
        }

        public void MarchingSquares(List<GeoLine> list, MapPath md, ArrayList rozstawy)
        {
            // Smallest magnitude among the four corners, used only to decide whether the cell is
            // drawn at all.
            double minV = Math.Min(Math.Min(Math.Abs(md.sily[0]), Math.Abs(md.sily[1])), Math.Min(Math.Abs(md.sily[2]), Math.Abs(md.sily[3])));

            int color = 0;
            int index = 0;

            // The cell is skipped unless that magnitude is at least the first entry and at most
            // 999. rozstawy must be non-empty and hold boxed int values, since both this read and
            // the foreach unbox to int.
            int minrozstaw = (int)rozstawy[0];
            if (minV < minrozstaw || minV > 999)
            {
            }
            else
            {
                foreach (int rozst in rozstawy)
                {
                    // Color is the position minus one, so the first level is drawn with Color -1.
                    color = index - 1;

                    Marching(list, md, rozst, color);
                    index++;
                }
            }
        }

        /// <summary>
        /// Draws seven evenly spaced levels up to maksOpisywanaSila, with the highest level getting
        /// Color 0. Example: 70 gives levels 10, 20, ... 70 with colors 6 down to 0.
        /// </summary>
        public void MarchingSquares(List<GeoLine> list, MapPath md, double maksOpisywanaSila)
        {
            double lin = 0;
            int nr = 7;
            int col = 0;

            for (int j = 1; j < nr + 1; j++)
            {
                lin = maksOpisywanaSila * j / nr;
                col = nr - j;
                Marching(list, md, lin, col);
            }
        }

        /// <summary>
        /// Uses the given values as levels; Color counts down from 6 and stays at 1 from the sixth
        /// entry on.
        /// </summary>
        public void MarchingSquaresRealRein(List<GeoLine> list, MapPath md, List<double> reinAs)
        {
            int nr = 7;
            int col = 0;   
            int index = 1;
            foreach (var rein in reinAs)
            {
                col = nr - index;
                if (col < 1) col = 1;
                Marching(list, md, rein, col);
                index++;
            }
        }

        /// <summary>
        /// Same as the seven-level overload but with ileCol levels. Example: 100 and 4 give 25, 50,
        /// 75, 100 with colors 3, 2, 1, 0; zero or negative ileCol draws nothing.
        /// </summary>
        public void MarchingSquares(List<GeoLine> list, MapPath md, double maksOpisywanaSila, int ileCol)
        {
            double lin = 0;
            int nr = ileCol;
            int col = 0;

            for (int j = 1; j < nr + 1; j++)
            {
                lin = maksOpisywanaSila * j / nr;
                col = nr - j;
                Marching(list, md, lin, col);
            }
        }

        /// <summary>
        /// Each value in zakres is a level, and its position in the list is its Color.
        /// </summary>
        public void MarchingSquares(List<GeoLine> list, MapPath md, List<double> zakres)
        {
            int index = 0;
            foreach (double z in zakres)
            {
                Marching(list, md, z, index);
                index++;
            }
        }

       
        /// <summary>
        /// A corner is inside when its value is at least Ops. Each segment joins points on the two
        /// edges that separate inside from outside corners, and carries Ops as value and col as
        /// Color.
        /// </summary>
        private void Marching(List<GeoLine> list, MapPath md, double Ops, int col)
        {
            // Comparisons work on magnitudes, and writing them back into md means later levels and
            // the caller see the absolute values; repeating it changes nothing.
            for (int i = 0; i < 4; i++)
            {
                md.sily[i] = Math.Abs(md.sily[i]);
            }

            GeoLine line1, line2;
            line1 = new GeoLine();
            line2 = new GeoLine();
            line1.value = Ops;
            line2.value = Ops;
            line1.Color = col;
            line2.Color = col;

            // All corners below, or all at or above, the level means no contour crosses the cell.
            if (md.sily[0] < Ops && md.sily[1] < Ops && md.sily[2] < Ops && md.sily[3] < Ops)
            {
            }

            else if (md.sily[0] < Ops && md.sily[1] < Ops && md.sily[2] < Ops && md.sily[3] >= Ops)
            {
                // Only corner 3 inside: the segment cuts that corner off between edges 2-3 and
                // 3-0.
                line1.p1 = MidPoint(md, 2, 3, Ops);
                line1.p2 = MidPoint(md, 3, 0, Ops);

                list.Add(line1);
            }

            else if (md.sily[0] < Ops && md.sily[1] < Ops && md.sily[2] >= Ops && md.sily[3] < Ops)
            {
                line1.p1 = MidPoint(md, 1, 2, Ops);
                line1.p2 = MidPoint(md, 2, 3, Ops);

                list.Add(line1);
            }

            else if (md.sily[0] < Ops && md.sily[1] < Ops && md.sily[2] >= Ops && md.sily[3] >= Ops)
            {
                line1.p1 = MidPoint(md, 1, 2, Ops);
                line1.p2 = MidPoint(md, 3, 0, Ops);

                list.Add(line1);
            }

            else if (md.sily[0] < Ops && md.sily[1] >= Ops && md.sily[2] < Ops && md.sily[3] < Ops)
            {
                line1.p1 = MidPoint(md, 0, 1, Ops);
                line1.p2 = MidPoint(md, 1, 2, Ops);

                list.Add(line1);
            }

            else if (md.sily[0] < Ops && md.sily[1] >= Ops && md.sily[2] < Ops && md.sily[3] >= Ops)
            {
                // Saddle with corners 1 and 3 inside: two segments each cut off one outside
                // corner, 0 or 2, so the inside corners stay joined through the centre.
                line1.p1 = MidPoint(md, 0, 1, Ops);
                line1.p2 = MidPoint(md, 3, 0, Ops);
                list.Add(line1);

                line2.p1 = MidPoint(md, 1, 2, Ops);
                line2.p2 = MidPoint(md, 2, 3, Ops);
                list.Add(line2);
            }

            else if (md.sily[0] < Ops && md.sily[1] >= Ops && md.sily[2] >= Ops && md.sily[3] < Ops)
            {
                line1.p1 = MidPoint(md, 0, 1, Ops);
                line1.p2 = MidPoint(md, 2, 3, Ops);

                list.Add(line1);
            }

            else if (md.sily[0] < Ops && md.sily[1] >= Ops && md.sily[2] >= Ops && md.sily[3] >= Ops)
            {
                line1.p1 = MidPoint(md, 0, 1, Ops);
                line1.p2 = MidPoint(md, 3, 0, Ops);

                list.Add(line1);
            }

            else if (md.sily[0] >= Ops && md.sily[1] < Ops && md.sily[2] < Ops && md.sily[3] < Ops)
            {
                line1.p1 = MidPoint(md, 0, 1, Ops);
                line1.p2 = MidPoint(md, 0, 3, Ops);

                list.Add(line1);
            }

            else if (md.sily[0] >= Ops && md.sily[1] < Ops && md.sily[2] < Ops && md.sily[3] >= Ops)
            {
                line1.p1 = MidPoint(md, 0, 1, Ops);
                line1.p2 = MidPoint(md, 2, 3, Ops);

                list.Add(line1);
            }

            else if (md.sily[0] >= Ops && md.sily[1] < Ops && md.sily[2] >= Ops && md.sily[3] < Ops)
            {
                // Other saddle, corners 0 and 2 inside: the segments cut off outside corners 1 and
                // 3, again joining the inside corners across the centre.
                line1.p1 = MidPoint(md, 0, 1, Ops);
                line1.p2 = MidPoint(md, 1, 2, Ops);
                list.Add(line1);

                line2.p1 = MidPoint(md, 2, 3, Ops);
                line2.p2 = MidPoint(md, 3, 0, Ops);
                list.Add(line2);
            }

            else if (md.sily[0] >= Ops && md.sily[1] < Ops && md.sily[2] >= Ops && md.sily[3] >= Ops)
            {
                line1.p1 = MidPoint(md, 0, 1, Ops);
                line1.p2 = MidPoint(md, 1, 2, Ops);

                list.Add(line1);
            }

            else if (md.sily[0] >= Ops && md.sily[1] >= Ops && md.sily[2] < Ops && md.sily[3] < Ops)
            {
                line1.p1 = MidPoint(md, 1, 2, Ops);
                line1.p2 = MidPoint(md, 3, 0, Ops);

                list.Add(line1);
            }

            else if (md.sily[0] >= Ops && md.sily[1] >= Ops && md.sily[2] < Ops && md.sily[3] >= Ops)
            {
                line1.p1 = MidPoint(md, 1, 2, Ops);
                line1.p2 = MidPoint(md, 2, 3, Ops);

                list.Add(line1);
            }

            else if (md.sily[0] >= Ops && md.sily[1] >= Ops && md.sily[2] >= Ops && md.sily[3] < Ops)
            {
                line1.p1 = MidPoint(md, 2, 3, Ops);
                line1.p2 = MidPoint(md, 3, 0, Ops);
                list.Add(line1);
            }

            else if (md.sily[0] >= Ops && md.sily[1] >= Ops && md.sily[2] >= Ops && md.sily[3] >= Ops)
            {
            }
        }

    }
}
