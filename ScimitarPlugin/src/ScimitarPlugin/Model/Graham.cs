/*
 * Computes the 2D convex hull of vertices by Graham scan, using only x and y. The lowest point is
 * taken as the pivot and the others are sorted by polar angle around it. A stack built in place at
 * the front of list S drops points that make right turns, are collinear in between, or duplicate
 * the pivot. Near-zero turns are judged with a relative tolerance. The result is a new list, and
 * inputs with fewer than two points come back as a copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BIMVision;

namespace ScimitarPlugin.Model
{
    public static class Graham
    {
        public static IList<Vertex> GrahamScanCompute(IList<Vertex> initialPoints)
        {
            if (initialPoints.Count < 2)
            {
                return initialPoints.ToList();
            }

            // Pivot index is the lowest y, with ties broken by lowest x. For example, (0, 0), (1,
            // 0) and (0, −1) gives index 2.
            int iMin = Enumerable.Range(0, initialPoints.Count).Aggregate((jMin, jCur) =>
                initialPoints[jCur].y < initialPoints[jMin].y
                    ? jCur
                    : initialPoints[jCur].y > initialPoints[jMin].y
                        ? jMin
                        : initialPoints[jCur].x < initialPoints[jMin].x
                            ? jCur
                            : jMin);

            // The pivot has the lowest y (then x), so every angle around it falls in [0, π]. An
            // exact duplicate of the pivot gets angle 0.
            var pointsEnumerable = from i in Enumerable.Range(0, initialPoints.Count)
                                   where i != iMin
                                   select new KeyValuePair<double, Vertex>(Math.Atan2(initialPoints[i].y - initialPoints[iMin].y,
                                                                                      initialPoints[i].x - initialPoints[iMin].x),
                                                                           initialPoints[i]);

            var sortedPoints = from pair in pointsEnumerable orderby pair.Key select pair.Value;
            var S = new List<Vertex>(initialPoints.Count)
            {
                initialPoints[iMin]
            };

            S.AddRange(sortedPoints);
            // j marks the top of the hull stack held in S[0..j]; accepted points are swapped down
            // into position j.
            int j = 0;


            for (int k = 1, kMax = S.Count; k < kMax; k++)
            {
                bool isAddNewPoint = true;

                if (j == 0)
                {
                    // With only the pivot on the stack, a candidate is accepted unless it
                    // coincides with the pivot.
                    isAddNewPoint = !NearlyEqual(S[0], S[k]);
                }
                else
                {
                    // Pops the stack top while it does not make a left turn toward S[k]. It stops
                    // on a left turn, or rejects S[k] when S[k] points back along the line.
                    while (j > 0)
                    {
                        RemovalFlag flag = WhichToRemoveFromBoundary(S[j - 1], S[j], S[k]);
                        if (flag == RemovalFlag.None)
                        {
                            break; //adding new point
                        }
                        else if (flag == RemovalFlag.MidPoint)
                        {
                            j--;
                        }

                        else if (flag == RemovalFlag.EndPoint)
                        {
                            isAddNewPoint = false;
                            break;
                        }
                        else
                        {
                            throw new Exception("Unknown RemovalFlag");
                        }
                    }
                }


                if (isAddNewPoint)
                {
                    j++;
                    Swap(S, j, k);
                }
            }

            // Everything past the stack top is discarded, leaving only hull points in
            // counterclockwise order from the pivot.
            S.RemoveRange(j + 1, S.Count - j - 1);

            return S;
        }

        private static void Swap<T>(IList<T> list, int i, int j)
        {
            if (i == j)
            {
                return;
            }

            var temp = list[i];

            list[i] = list[j];
            list[j] = temp;
        }
        #region NearlyEqual
        /// <summary>
        /// Relative, not absolute, tolerance: a nonzero value compared with 0 gives a ratio of 1,
        /// so it counts as equal only when exact or below the subnormal cutoff.
        /// </summary>
        public static double RelativeTolerance { get; } = 0.0000000001;

        public static bool NearlyEqual(Vertex a, Vertex b)
            => NearlyEqual(a.x, b.x) && NearlyEqual(a.y, b.y);

        public static bool NearlyEqual(double a, double b)
            => NearlyEqual(a, b, RelativeTolerance);

        /// <summary>
        /// Equal when |a − b| / (|a| + |b|) &lt; epsilon. For example, 1 and 1 + 1e−11 give about
        /// 5e−12, which is below 1e−10, so they count as equal.
        /// </summary>
        public static bool NearlyEqual(double a, double b, double epsilon)
        {
            if (a == b) { return true; }

            double absA = Math.Abs(a);
            double absB = Math.Abs(b);
            double absDiff = Math.Abs(a - b);
            double sum = absA + absB;
            // Differences or sums this close to zero are treated as equal, so the relative test below never divides by a subnormal value.
            if (absDiff < 2e-323 || sum < 2e-323) { return true; }

            return absDiff / (absA + absB) < epsilon;
        }
        #endregion

        enum RemovalFlag
        {
            None = 0,
            MidPoint = 1,
            EndPoint = 2
        }
        /// <summary>
        /// Cross product of (p2 − p1) and (p3 − p1): positive for a counterclockwise turn, negative
        /// for a clockwise one. It returns 0 when the two products are nearly equal.
        /// </summary>
        private static double CCW(Vertex p1, Vertex p2, Vertex p3)
        {
            double cross1 = (p2.x - p1.x) * (p3.y - p1.y);
            double cross2 = (p2.y - p1.y) * (p3.x - p1.x);

            if (NearlyEqual(cross1, cross2)) { return 0; } //p1,p2,p3 are on the same Line
            return cross1 - cross2;
        }
        /// <summary>
        /// A clockwise turn drops p2, and a counterclockwise turn keeps everything. For collinear
        /// points the dot product of (p3 − p2) and (p2 − p1) decides. For example, (0,0), (1,0),
        /// (2,0) gives dot 1, so (1,0) is dropped and only the farthest collinear point remains.
        /// </summary>
        private static RemovalFlag WhichToRemoveFromBoundary(Vertex p1, Vertex p2, Vertex p3)
        {
            double ccw = CCW(p1, p2, p3);

            if (ccw < 0)
            {
                return RemovalFlag.MidPoint;
            }

            if (ccw > 0)
            {
                return RemovalFlag.None;
            }

            var dot = (p3.x - p2.x) * (p2.x - p1.x) + (p3.y - p2.y) * (p2.y - p1.y);
            //dot==0 - p1,p2,p3 on same line
            if (NearlyEqual(dot, 0))
            {
                return RemovalFlag.MidPoint;
            }

            if (dot < 0)
            {
                // p3 lies back toward p1, behind the current top, so p3 itself is rejected.
                return RemovalFlag.EndPoint;
            }

            return RemovalFlag.MidPoint;
        }
    }
}
