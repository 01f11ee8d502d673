/*
 * Finds where two 3D segments meet when both are seen along one coordinate axis. The constructor
 * copies four points into two GBar objects and has each run CalcAB. CalcIntersection then picks
 * branches by dir and by each bar's stalaX, stalaY and stalaZ flags, and solves a 2D crossing with
 * the private helpers. It maps that 2D result onto two of the three axes and fills the third axis
 * separately for each bar, writing the results into nodeOnBar1 and nodeOnBar2.
 * GetIntersectionPoint runs that calculation and returns the point found on Bar2.
 */
using System;
using System.Windows.Media.Media3D;

namespace GGraphics
{
	public class IntersectionLine
	{
		/// <summary>
		/// Bar1 spans p1 to p2 and Bar2 spans p3 to p4; the constructor fills both and every branch
		/// of CalcIntersection reads them.
		/// </summary>
		public GBar Bar1 = new GBar();
		public GBar Bar2 = new GBar();
		public int LineNr = 0;

		/// <summary>
		/// Coordinates are copied one by one into the existing node objects, and CalcAB runs only
		/// after both end nodes of a bar are set, so whatever it derives from the nodes sees the
		/// final coordinates.
		/// </summary>
		public IntersectionLine(Point3D p1, Point3D p2, Point3D p3, Point3D p4)
		{
			Bar1.BarStartNode.X = p1.X;
			Bar1.BarStartNode.Y = p1.Y;
			Bar1.BarStartNode.Z = p1.Z;
			Bar1.BarEndNode.X = p2.X;
			Bar1.BarEndNode.Y = p2.Y;
			Bar1.BarEndNode.Z = p2.Z;

			Bar2.BarStartNode.X = p3.X;
			Bar2.BarStartNode.Y = p3.Y;
			Bar2.BarStartNode.Z = p3.Z;
			Bar2.BarEndNode.X = p4.X;
			Bar2.BarEndNode.Y = p4.Y;
			Bar2.BarEndNode.Z = p4.Z;

			Bar1.CalcAB();
			Bar2.CalcAB();
		}

		/// <summary>
		/// The bool from CalcIntersection is discarded, so a point is returned even when no
		/// crossing was found; callers that need to know should call CalcIntersection and read
		/// nodeOnBar1 or nodeOnBar2 themselves. The new Point3D is built from nodeOnBar2's
		/// coordinates when this runs.
		/// </summary>
		public Point3D GetIntersectionPoint()
		{
			CalcIntersection();
			return new Point3D(nodeOnBar2.X, nodeOnBar2.Y, nodeOnBar2.Z);
		}

		/// <summary>
		/// Chooses which pair of axes is solved in 2D: for Z the 2D result is (X, Y), for X it is
		/// (Y, Z) and for Y it is (X, Z); the remaining axis is filled per bar afterwards. Set it
		/// before calling CalcIntersection.
		/// </summary>
		public direction dir = direction.Z;

		/// <summary>
		/// Results of the latest CalcIntersection call, one point per bar; they persist between
		/// calls, and a call that returns early or hits the default branch leaves some or all
		/// coordinates as they were.
		/// </summary>
		public SNode nodeOnBar1 = new SNode();
		public SNode nodeOnBar2 = new SNode();

		/// <summary>
		/// Returns false when a bar is rejected for this dir, a helper reports equal coefficients,
		/// or any resulting coordinate is infinite; otherwise true with both nodes filled. Within a
		/// case, later blocks overwrite coordinates set by earlier ones, so the order of the
		/// adjustment blocks decides the result.
		/// </summary>
		public bool CalcIntersection()
		{
			// Scratch 2D point filled by the helpers; its X and Y land on different axes depending
			// on dir.
			FNode nod = new FNode();

			System.Diagnostics.Debug.WriteLine("Funkcja CalcIntersection");
			System.Diagnostics.Debug.WriteLine("Normalna do płaszczyzny ma kierunek "+dir.ToString());

			switch (dir)
			{
				case direction.X:
					// For this direction a bar with both stalaY and stalaZ set is rejected
					// outright.
					if (Bar1.stalaY && Bar1.stalaZ) return false;
					if (Bar2.stalaY && Bar2.stalaZ) return false;
					// Bar1's start Z is used as a fixed level, and Bar2's ax/bx pair is crossed
					// with it. If Bar2 has stalaY, both coordinates are taken straight from the
					// start nodes instead.
					if (Bar1.stalaZ)
					{
						if (Bar2.stalaY)
						{
							if (!this.CalcFlatDoubleConstIntersection(ref nod, Bar2.BarStartNode.Y, Bar1.BarStartNode.Z)) { return false; }
							nodeOnBar1.Y = nod.X;
							nodeOnBar1.Z = nod.Y;
							nodeOnBar2.Y = nod.X;
							nodeOnBar2.Z = nod.Y;
							if (Bar1.stalaX) nodeOnBar1.X = Bar1.BarStartNode.X;
							else nodeOnBar1.X = Bar1.CalcX2p(nod.X);
							if (Bar2.stalaX) nodeOnBar2.X = Bar2.BarStartNode.X;
							else nodeOnBar2.X = Bar2.CalcX2p(nod.X);
							// break skips the shared tail, so none of the later stala adjustments
							// apply to this result.
							break;
						}
						if (!this.CalcFlatConstIntersection(ref nod, Bar2.ax, Bar2.bx, Bar1.BarStartNode.Z)) { return false; }
					}
					else if (Bar2.stalaZ)
					{
						// Mirror of the branch above with the bars swapped: Bar2 supplies the
						// fixed Z, and Bar1 supplies the fixed Y or the ax/bx pair.
						if (Bar1.stalaY)
						{
							if (!this.CalcFlatDoubleConstIntersection(ref nod, Bar1.BarStartNode.Y, Bar2.BarStartNode.Z)) { return false; }
							nodeOnBar1.Y = nod.X;
							nodeOnBar1.Z = nod.Y;
							nodeOnBar2.Y = nod.X;
							nodeOnBar2.Z = nod.Y;
							if (Bar1.stalaX) nodeOnBar1.X = Bar1.BarStartNode.X;
							else nodeOnBar1.X = Bar1.CalcX2p(nod.X);
							if (Bar2.stalaX) nodeOnBar2.X = Bar2.BarStartNode.X;
							else nodeOnBar2.X = Bar2.CalcX2p(nod.X);
							break;
						}
						if (!this.CalcFlatConstIntersection(ref nod, Bar1.ax, Bar1.bx, Bar2.BarStartNode.Z)) { return false; }
					}
					else
					{
						// General case: both ax/bx pairs go to CalcFlatIntersection as two lines;
						// equal ax values end the method with false.
						if (!CalcFlatIntersection(ref nod, Bar1.ax, Bar2.ax, Bar1.bx, Bar2.bx)) return false;
					}
					System.Diagnostics.Debug.WriteLine("Ogólny directionY: nod.X="+nod.X.ToString()+", nod.Y="+nod.Y.ToString());
					// nod.X becomes Y and nod.Y becomes Z on both nodes; X then comes from the
					// start node when stalaX is set, otherwise from CalcX at the found Z.
					nodeOnBar1.Y = nod.X;
					nodeOnBar1.Z = nod.Y;
					nodeOnBar2.Y = nod.X;
					nodeOnBar2.Z = nod.Y;
					if (Bar1.stalaX) nodeOnBar1.X = Bar1.BarStartNode.X; else nodeOnBar1.X = Bar1.CalcX(nod.Y);
					if (Bar2.stalaX) nodeOnBar2.X = Bar2.BarStartNode.X; else nodeOnBar2.X = Bar2.CalcX(nod.Y);
					// Y is Bar1's start Y, and Z is Bar2's ax/bx relation evaluated at that Y,
					// copied to both nodes. X is then recomputed per bar by dividing by ay; a
					// nonzero value over a zero ay becomes infinity, which the final check turns
					// into false.
					if (Bar1.stalaY)
					{
						nodeOnBar1.Y = Bar1.BarStartNode.Y;
						nodeOnBar1.Z = Bar1.BarStartNode.Y * Bar2.ax + Bar2.bx;
						nodeOnBar2.Y = nodeOnBar1.Y;
						nodeOnBar2.Z = nodeOnBar1.Z;
						nodeOnBar1.X = (nodeOnBar1.Z - Bar1.by) / Bar1.ay;
						nodeOnBar2.X = (nodeOnBar2.Z - Bar2.by) / Bar2.ay;
					}
					// This runs after the Bar1 block, so when both bars have stalaY, Bar2's start
					// Y and Bar1's ax/bx relation win.
					if (Bar2.stalaY)
					{
						nodeOnBar2.Y = Bar2.BarStartNode.Y;
						nodeOnBar2.Z = Bar2.BarStartNode.Y * Bar1.ax + Bar1.bx;
						nodeOnBar1.Y = nodeOnBar2.Y;
						nodeOnBar1.Z = nodeOnBar2.Z;
						nodeOnBar1.X = Bar1.CalcX2(nodeOnBar1.Z);
						nodeOnBar2.X = Bar2.CalcX2(nodeOnBar2.Z);
					}
					// Bar1's fixed Z replaces the computed Z on both nodes. Bar1's X is recomputed
					// from Y through az/bz only when az is nonzero; otherwise the X found earlier
					// is kept.
					if (Bar1.stalaZ)
					{
						nodeOnBar1.Z = Bar1.BarStartNode.Z;
						nodeOnBar2.Z = nodeOnBar1.Z;
						if (Bar1.stalaX) nodeOnBar1.X = Bar1.BarStartNode.X;
						else
						{
							if (Bar1.az != 0) nodeOnBar1.X = (nodeOnBar1.Y - Bar1.bz) / Bar1.az;
						}
						if (Bar2.stalaX) nodeOnBar2.X = Bar2.BarStartNode.X;
					}
					// Same for Bar2; because this block comes later, its start Z wins when both
					// bars have stalaZ.
					if (Bar2.stalaZ)
					{
						System.Diagnostics.Debug.WriteLine("Bar2.stalaZ");
						nodeOnBar2.Z = Bar2.BarStartNode.Z;
						nodeOnBar1.Z = nodeOnBar2.Z;
						if (Bar1.stalaX) nodeOnBar1.X = Bar1.BarStartNode.X;
						if (Bar2.stalaX) nodeOnBar2.X = Bar2.BarStartNode.X;
						else
						{
							if (Bar2.az != 0) nodeOnBar2.X = (nodeOnBar2.Y - Bar2.bz) / Bar2.az;
						}
					}
					// Final overrides for a bar flagged both stalaX and stalaY. Bar1's block also
					// copies its Y onto nodeOnBar2, while Bar2's block touches only nodeOnBar2.
					if (Bar1.stalaX && Bar1.stalaY)
					{
						nodeOnBar1.Y = Bar1.BarStartNode.Y;
						nodeOnBar2.Y = Bar1.BarStartNode.Y;
						nodeOnBar1.X = Bar1.BarStartNode.X;
					}
					if (Bar2.stalaX && Bar2.stalaY)
					{
						nodeOnBar2.Y = Bar2.BarStartNode.Y;
						nodeOnBar2.X = Bar2.BarStartNode.X;
					}
					break;
				// Same scheme with the ay/by pairs: nod.X maps to X, nod.Y maps to Z, and Y is
				// filled per bar through CalcY or the start node.
				case direction.Y:
					if (Bar1.stalaX && Bar1.stalaZ) return false;
					if (Bar2.stalaX && Bar2.stalaZ) return false;
					if (Bar1.stalaZ)
					{
						if (Bar2.stalaX)
						{
							if (!this.CalcFlatDoubleConstIntersection(ref nod, Bar2.BarStartNode.X, Bar1.BarStartNode.Z)) { return false; }
							nodeOnBar1.X = nod.X;
							nodeOnBar1.Z = nod.Y;
							nodeOnBar2.X = nod.X;
							nodeOnBar2.Z = nod.Y;
							if (Bar1.stalaY) nodeOnBar1.Y = Bar1.BarStartNode.Y;
							else nodeOnBar1.Y = Bar1.CalcY(nod.X);
							if (Bar2.stalaY) nodeOnBar2.Y = Bar2.BarStartNode.Y;
							else nodeOnBar2.Y = Bar2.CalcY(nod.X);
							break;
						}
						if (!this.CalcFlatConstIntersection(ref nod, Bar2.ay, Bar2.by, Bar1.BarStartNode.Z)) { return false; }
					}
					else if (Bar2.stalaZ)
					{
						if (Bar1.stalaX)
						{
							if (!this.CalcFlatDoubleConstIntersection(ref nod, Bar1.BarStartNode.X, Bar2.BarStartNode.Z)) { return false; }
							nodeOnBar1.X = nod.X;
							nodeOnBar1.Z = nod.Y;
							nodeOnBar2.X = nod.X;
							nodeOnBar2.Z = nod.Y;
							if (Bar1.stalaY) nodeOnBar1.Y = Bar1.BarStartNode.Y;
							else nodeOnBar1.Y = Bar1.CalcY(nod.X);
							if (Bar2.stalaY) nodeOnBar2.Y = Bar2.BarStartNode.Y;
							else nodeOnBar2.Y = Bar2.CalcY(nod.X);
							break;
						}
						if (!this.CalcFlatConstIntersection(ref nod, Bar1.ay, Bar1.by, Bar2.BarStartNode.Z)) { return false; }
					}
					else
					{
						if (!CalcFlatIntersection(ref nod, Bar1.ay, Bar2.ay, Bar1.by, Bar2.by)) return false;
					}
					System.Diagnostics.Debug.WriteLine("Ogólny directionY: nod.X=" + nod.X.ToString() + ", nod.Y=" + nod.Y.ToString());
					nodeOnBar1.X = nod.X;
					nodeOnBar1.Z = nod.Y;
					nodeOnBar2.X = nod.X;
					nodeOnBar2.Z = nod.Y;
					if (Bar1.stalaY) nodeOnBar1.Y = Bar1.BarStartNode.Y; else nodeOnBar1.Y = Bar1.CalcY(nod.X);
					if (Bar2.stalaY) nodeOnBar2.Y = Bar2.BarStartNode.Y; else nodeOnBar2.Y = Bar2.CalcY(nod.X);
					// A bar with stalaX fixes X at its start X, and Z is the other bar's ay/by
					// relation at that X. The fixed bar's Y comes from CalcY2 at Z, the other
					// bar's from CalcY at X, unless stalaY gives the start Y. If both bars have
					// stalaX, only Bar1's branch runs.
					if (Bar1.stalaX || Bar2.stalaX)
					{
						if (Bar1.stalaX)
						{
							nodeOnBar1.X = Bar1.BarStartNode.X;
							nodeOnBar1.Z = Bar1.BarStartNode.X * Bar2.ay + Bar2.by;
							nodeOnBar2.X = nodeOnBar1.X;
							nodeOnBar2.Z = nodeOnBar1.Z;
							if (Bar1.stalaY) nodeOnBar1.Y = Bar1.BarStartNode.Y;
							else nodeOnBar1.Y = Bar1.CalcY2(nodeOnBar1.Z);
							if (Bar2.stalaY) nodeOnBar2.Y = Bar2.BarStartNode.Y;
							else nodeOnBar2.Y = Bar2.CalcY(nodeOnBar2.X);
						}
						else
						{
							nodeOnBar2.X = Bar2.BarStartNode.X;
							nodeOnBar2.Z = Bar2.BarStartNode.X * Bar1.ay + Bar1.by;
							nodeOnBar1.X = nodeOnBar2.X;
							nodeOnBar1.Z = nodeOnBar2.Z;
							if (Bar1.stalaY) nodeOnBar1.Y = Bar1.BarStartNode.Y;
							else nodeOnBar1.Y = Bar1.CalcY(nodeOnBar1.X);
							if (Bar2.stalaY) nodeOnBar2.Y = Bar2.BarStartNode.Y;
							else nodeOnBar2.Y = Bar2.CalcY2(nodeOnBar2.Z);
						}
					}
					else
					{
						// Fixed Z values override the computed Z only when neither bar has stalaX;
						// Bar2's block comes second and wins if both are set.
						if (Bar1.stalaZ)
						{
							nodeOnBar1.Z = Bar1.BarStartNode.Z;
							nodeOnBar2.Z = nodeOnBar1.Z;
						}
						if (Bar2.stalaZ)
						{
							System.Diagnostics.Debug.WriteLine("Bar2.stalaZ");
							nodeOnBar2.Z = Bar2.BarStartNode.Z;
							nodeOnBar1.Z = nodeOnBar2.Z;
						}
					}
					break;
				// The az/bz pairs are intersected first, so equal az values end the method with
				// false before any stalaX handling below. nod gives X and Y directly, and Z is
				// filled per bar.
				case direction.Z:
					if (Bar1.stalaX && Bar1.stalaY) return false;
					if (Bar2.stalaX && Bar2.stalaY) return false;
					if (!this.CalcFlatIntersection(ref nod, Bar1.az, Bar2.az, Bar1.bz, Bar2.bz)) { return false; }
					nodeOnBar1.X = nod.X;
					nodeOnBar2.X = nod.X;
					nodeOnBar1.Y = nod.Y;
					nodeOnBar2.Y = nod.Y;
					if (Bar1.stalaZ) nodeOnBar1.Z = Bar1.BarStartNode.Z;
					else nodeOnBar1.Z = Bar1.CalcZ(nod.Y);
					if (Bar2.stalaZ) nodeOnBar2.Z = Bar2.BarStartNode.Z;
					else nodeOnBar2.Z = Bar2.CalcZ(nod.Y);
					// A bar with stalaX fixes X, and the other bar's az/bz relation at that X
					// gives Y. Each Z comes from the start node, or from ax and bx evaluated at
					// that Y.
					if (Bar1.stalaX || Bar2.stalaX)
					{
						if (Bar1.stalaX)
						{
							nodeOnBar1.X = Bar1.BarStartNode.X;
							nodeOnBar1.Y = Bar1.BarStartNode.X * Bar2.az + Bar2.bz;
							nodeOnBar2.X = nodeOnBar1.X;
							nodeOnBar2.Y = nodeOnBar1.Y;
							if (Bar1.stalaZ) nodeOnBar1.Z = Bar1.BarStartNode.Z;
							else nodeOnBar1.Z = Bar1.ax * nodeOnBar1.Y + Bar1.bx;
							if (Bar2.stalaZ) nodeOnBar2.Z = Bar2.BarStartNode.Z;
							else nodeOnBar2.Z = Bar2.ax * nodeOnBar2.Y + Bar2.bx;
						}
						else
						{
							nodeOnBar2.X = Bar2.BarStartNode.X;
							nodeOnBar2.Y = Bar2.BarStartNode.X * Bar1.az + Bar1.bz;
							nodeOnBar1.X = nodeOnBar2.X;
							nodeOnBar1.Y = nodeOnBar2.Y;
							if (Bar1.stalaZ) nodeOnBar1.Z = Bar1.BarStartNode.Z;
							else nodeOnBar1.Z = Bar1.ax * nodeOnBar1.Y + Bar1.bx;
							if (Bar2.stalaZ) nodeOnBar2.Z = Bar2.BarStartNode.Z;
							else nodeOnBar2.Z = Bar2.ax * nodeOnBar2.Y + Bar2.bx;
						}
					}
					else
					{
						// Without stalaX, a bar with stalaY takes its Z from CalcZ2 at the found X
						// unless it also has stalaZ; the other bar has its Z forced only when it
						// has stalaZ.
						if (Bar1.stalaY)
						{
							if (Bar1.stalaZ) nodeOnBar1.Z = Bar1.BarStartNode.Z;
							else nodeOnBar1.Z = Bar1.CalcZ2(nod.X);
							if (Bar2.stalaZ) nodeOnBar2.Z = Bar2.BarStartNode.Z;
						}
						if (Bar2.stalaY)
						{
							if (Bar1.stalaZ) nodeOnBar1.Z = Bar1.BarStartNode.Z;
							if (Bar2.stalaZ) nodeOnBar2.Z = Bar2.BarStartNode.Z;
							else nodeOnBar2.Z = Bar2.CalcZ2(nod.X);
						}
					}
					break;
				// Any other dir recomputes nothing, so the result depends only on whether the
				// coordinates left from earlier are finite.
				default:
					break;
			}
			System.Diagnostics.Debug.WriteLine("  nodeOnBar1.X="+nodeOnBar1.X.ToString());
			System.Diagnostics.Debug.WriteLine(" nodeOnBar1.Y="+nodeOnBar1.Y.ToString());
			System.Diagnostics.Debug.WriteLine(" nodeOnBar1.Z="+nodeOnBar1.Z.ToString());
			System.Diagnostics.Debug.WriteLine("  nodeOnBar2.X="+nodeOnBar2.X.ToString());
			System.Diagnostics.Debug.WriteLine(" nodeOnBar2.Y="+nodeOnBar2.Y.ToString());
			System.Diagnostics.Debug.WriteLine(" nodeOnBar2.Z="+nodeOnBar2.Z.ToString());
			// Only infinite coordinates are rejected here, such as those from the divisions by ay
			// in the X case.
			if (Double.IsInfinity(nodeOnBar1.X) || Double.IsInfinity(nodeOnBar1.Y) || Double.IsInfinity(nodeOnBar1.Z) || Double.IsInfinity(nodeOnBar2.X) || Double.IsInfinity(nodeOnBar2.Y) || Double.IsInfinity(nodeOnBar2.Z)) return false;
			else return true;
		}

		/// <summary>
		/// Treats the inputs as two lines Y = a1*X + b1 and Y = a2*X + b2 and solves for their
		/// crossing. Equal a values count as parallel and return false with nod untouched. Example:
		/// a1 = 2, b1 = 1, a2 = -1, b2 = 4 gives X = 3 / 3 = 1 and Y = 2*1 + 1 = 3.
		/// </summary>
		private bool CalcFlatIntersection(ref FNode nod, double a1, double a2, double b1, double b2)
		{
			System.Diagnostics.Debug.WriteLine("Funkcja CalcFlatIntersection");
			System.Diagnostics.Debug.WriteLine("a1= " + a1.ToString() + "; a2= " + a2.ToString() + "; b1= " + b1.ToString() + "; b2= " + b2.ToString());
			if (a1 != a2)
			{
				nod.X = (b2 - b1) / (a1 - a2);
			}
			else
			{
				System.Diagnostics.Debug.WriteLine("Linie są równoległe!");
				return false;
			}
			
			nod.Y = a1 * nod.X + b1;
			return true;
		}
		/// <summary>
		/// Differs from CalcFlatIntersection only in the denominator a2 - a1, so for the same
		/// inputs X has the opposite sign; the example above gives X = -1 and Y = -1.
		/// </summary>
		private bool CalcFlatIntersection2(ref FNode nod, double a1, double a2, double b1, double b2)
		{
			System.Diagnostics.Debug.WriteLine("Funkcja CalcFlatIntersection2");
			System.Diagnostics.Debug.WriteLine("a1= " + a1.ToString() + "; a2= " + a2.ToString() + "; b1= " + b1.ToString() + "; b2= " + b2.ToString());
			if (a1 != a2)
			{
				nod.X = (b2 - b1) / (a2 - a1);
			}
			else
			{
				System.Diagnostics.Debug.WriteLine("Linie są równoległe!");
				return false;
			}
			
			nod.Y = a1 * nod.X + b1;
			return true;
		}
		/// <summary>
		/// Crosses the line Y = a*X + b with the level Y = c: X = (c - b) / a, and Y recomputed
		/// from the line equals c apart from rounding. Example: a = 2, b = 1, c = 5 gives X = 2, Y
		/// = 5. A zero a returns false with nod untouched.
		/// </summary>
		private bool CalcFlatConstIntersection(ref FNode nod, double a, double b, double c)
		{
			System.Diagnostics.Debug.WriteLine("Funkcja CalcFlatConstIntersection");
			System.Diagnostics.Debug.WriteLine("a= " + a.ToString() + "; b= " + b.ToString() + "; c= " + c.ToString());
			if (a != 0)
			{
				nod.X = (c - b) / (a);
			}
			else
			{
				System.Diagnostics.Debug.WriteLine("Linie są równoległe!");
				return false;
			}
			
			nod.Y = a * nod.X + b;
			System.Diagnostics.Debug.WriteLine("X=" + nod.X.ToString()+", Y="+nod.Y.ToString());
			return true;
		}
		/// <summary>
		/// Both coordinates are already known, so they are stored as given and the result is always
		/// true.
		/// </summary>
		private bool CalcFlatDoubleConstIntersection(ref FNode nod, double c1, double c2)
		{
			System.Diagnostics.Debug.WriteLine("Funkcja CalcFlatDoubleConstIntersection");
			System.Diagnostics.Debug.WriteLine("c1= " + c1.ToString() + "; c2= " + c2.ToString());
			nod.X = c1;
			nod.Y = c2;
			System.Diagnostics.Debug.WriteLine("X=" + nod.X.ToString() + ", Y=" + nod.Y.ToString());
			return true;
		}

		public bool IsNodeOnBeam(SNode nod)
		{ 
			return true;
		}
	}
}
