/*
 * Tests GBar, built from two SNodes and prepared with CalcAB and CalcVector. It checks the slopes
 * and intercepts of the bar's three axis projections, the flags for coordinates that stay
 * constant, and whether a node lies on the bar's line or within its ends. IntersectionLine is set
 * up by hand around two such bars and a viewing direction, and CalcIntersection fills one node on
 * each bar where their projections cross. oDL gives the absolute coordinate differences and
 * lengths between two nodes.
 */
using System.Runtime.Serialization;
using GGraphics;
using Xunit;

public class GGraphicsTests
{
    static GBar Bar(double x1, double y1, double z1, double x2, double y2, double z2)
    {
        GBar bar = new GBar(new SNode { X = x1, Y = y1, Z = z1 }, new SNode { X = x2, Y = y2, Z = z2 });
        // The helper calls CalcAB and then CalcVector on every bar before any field is read or any
        // check is made.
        bar.CalcAB();
        bar.CalcVector();
        return bar;
    }

    [Fact]
    public void SlopedBarGetsSlopesAndInterceptsOfItsThreeProjections()
    {
        GBar bar = Bar(1, 1, 1, 3, 5, 7);
        // From (1,1,1) to (3,5,7): az, bz give y = 2x − 1; ax, bx give z = 1.5y − 0.5; ay, by give
        // z = 3x − 2. Each pair passes through both end nodes.
        Assert.Equal(new[] { 2.0, -1, 1.5, -0.5, 3, -2 }, new[] { bar.az, bar.bz, bar.ax, bar.bx, bar.ay, bar.by });
        Assert.False(bar.stalaX || bar.stalaY || bar.stalaZ);
    }

    [Fact]
    public void BarsParallelToAnAxisKeepZeroSlopesAndFlagTheConstantCoordinates()
    {
        GBar alongY = Bar(2, 0, 3, 2, 5, 3);
        Assert.True(alongY.stalaX && alongY.stalaZ && !alongY.stalaY);
        // From (2,0,3) to (2,5,3), x and z are constant. The slopes stay 0 and the constant z = 3
        // shows up as the intercepts bx and by.
        Assert.Equal(new[] { 0.0, 0, 0, 3, 0, 3 }, new[] { alongY.az, alongY.bz, alongY.ax, alongY.bx, alongY.ay, alongY.by });

        GBar alongX = Bar(0, 4, 1, 6, 4, 1);
        Assert.True(alongX.stalaY && alongX.stalaZ && !alongX.stalaX);
        // From (0,4,1) to (6,4,1), y = 4 appears as bz and z = 1 as bx and by.
        Assert.Equal(new[] { 0.0, 4, 0, 1, 0, 1 }, new[] { alongX.az, alongX.bz, alongX.ax, alongX.bx, alongX.ay, alongX.by });
    }

    [Fact]
    public void NodeOnOffAndBeyondASpatialBar()
    {
        GBar bar = Bar(1, 1, 1, 3, 5, 7);
        // (2,3,4) is the midpoint, (2,3,5) differs only in z, and (4,7,10) lies on the line half a
        // bar length past (3,5,7).
        SNode on = new SNode { X = 2, Y = 3, Z = 4 }, off = new SNode { X = 2, Y = 3, Z = 5 }, beyond = new SNode { X = 4, Y = 7, Z = 10 };
        Assert.True(bar.IsNodeOnBar(on) && bar.IsNodeInsideBar(on));
        Assert.False(bar.IsNodeOnBar(off));
        Assert.True(bar.IsNodeOnBar(beyond));
        Assert.False(bar.IsNodeInsideBar(beyond));
    }

    [Fact]
    public void NodeOnAPlaneBarMustShareTheCoordinateItDoesNotRunAlong()
    {
        GBar diagonal = Bar(0, 0, 0, 0.3, 0.5, 0);
        Assert.True(diagonal.IsNodeOnBar(new SNode { X = 0.15, Y = 0.25 }));
        // The diagonal lies in z = 0, so a node with matching x and y but Z = 1 is not on it.
        Assert.False(diagonal.IsNodeOnBar(new SNode { X = 0.15, Y = 0.25, Z = 1 }));
        GBar alongX = Bar(0, 4, 1, 6, 4, 1);
        Assert.True(alongX.IsNodeOnBar(new SNode { X = 3, Y = 4, Z = 1 }));
        Assert.False(alongX.IsNodeOnBar(new SNode { X = 3, Y = 5, Z = 1 }));
    }

    /// <summary>
    /// Two bars seen along an axis, set up as IntersectionLine's constructor does; the constructor
    /// itself takes Point3D, which needs PresentationCore.
    /// </summary>
    static IntersectionLine Crossing(direction dir, GBar bar1, GBar bar2)
    {
        // No constructor or field initializer runs. The bars, direction and both result nodes are
        // set by hand before CalcIntersection, whose true return is asserted as success.
        IntersectionLine line = (IntersectionLine)FormatterServices.GetUninitializedObject(typeof(IntersectionLine));
        line.Bar1 = bar1;
        line.Bar2 = bar2;
        line.dir = dir;
        line.nodeOnBar1 = new SNode();
        line.nodeOnBar2 = new SNode();
        Assert.True(line.CalcIntersection());
        return line;
    }

    static void At(SNode node, double x, double y, double z)
    {
        Assert.Equal(x, node.X, 1e-9);
        Assert.Equal(y, node.Y, 1e-9);
        Assert.Equal(z, node.Z, 1e-9);
    }

    [Fact]
    public void CrossingOfASlopedBarWithABarConstantInOneCoordinateGivesAPointOnEachBar()
    {
        GBar sloped = Bar(0, 0, 0, 1, 2, 4);
        // Along X, the second bar constant in Z (and X).
        IntersectionLine l = Crossing(direction.X, sloped, Bar(5, 0, 1, 5, 4, 1));
        At(l.nodeOnBar1, 0.25, 0.5, 1);
        At(l.nodeOnBar2, 5, 0.5, 1);
        // Along X, the second bar constant in Y.
        l = Crossing(direction.X, sloped, Bar(2, 3, 0, 4, 3, 2));
        At(l.nodeOnBar1, 1.5, 3, 6);
        At(l.nodeOnBar2, 8, 3, 6);
        // Along Y, one bar constant in X, either way round.
        GBar constantX = Bar(2, 0, 0, 2, 3, 5);
        // Seen along Y, the sloped bar at x = 2 gives y = 4 and z = 8. The constant-x bar follows
        // z = 5y/3, so it reaches z = 8 at y = 4.8.
        l = Crossing(direction.Y, sloped, constantX);
        At(l.nodeOnBar1, 2, 4, 8);
        At(l.nodeOnBar2, 2, 4.8, 8);
        l = Crossing(direction.Y, constantX, sloped);
        At(l.nodeOnBar1, 2, 4.8, 8);
        At(l.nodeOnBar2, 2, 4, 8);
    }

    [Fact]
    public void LengthsAreAbsoluteWhicheverNodeComesFirst()
    {
        oDL d = new oDL(new SNode { X = 3, Y = 4, Z = 12 }, new SNode());
        // Differences taken first node minus second are negative here but come back positive. dLxy
        // = √(3² + 4²) = 5 and dL = √(5² + 12²) = 13.
        Assert.Equal(new[] { 3.0, 4, 12, 5, 13 }, new[] { d.dLx, d.dLy, d.dLz, d.dLxy, d.dL });
    }
}
