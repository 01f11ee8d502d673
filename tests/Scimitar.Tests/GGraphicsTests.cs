using GGraphics;
using Xunit;

public class GGraphicsTests
{
    static GBar Bar(double x1, double y1, double z1, double x2, double y2, double z2)
    {
        GBar bar = new GBar(new SNode { X = x1, Y = y1, Z = z1 }, new SNode { X = x2, Y = y2, Z = z2 });
        bar.CalcAB();
        bar.CalcVector();
        return bar;
    }

    [Fact]
    public void SlopedBarGetsSlopesAndInterceptsOfItsThreeProjections()
    {
        GBar bar = Bar(1, 1, 1, 3, 5, 7);
        Assert.Equal(new[] { 2.0, -1, 1.5, -0.5, 3, -2 }, new[] { bar.az, bar.bz, bar.ax, bar.bx, bar.ay, bar.by });
        Assert.False(bar.stalaX || bar.stalaY || bar.stalaZ);
    }

    [Fact]
    public void BarsParallelToAnAxisKeepZeroSlopesAndFlagTheConstantCoordinates()
    {
        GBar alongY = Bar(2, 0, 3, 2, 5, 3);
        Assert.True(alongY.stalaX && alongY.stalaZ && !alongY.stalaY);
        Assert.Equal(new[] { 0.0, 0, 0, 3, 0, 3 }, new[] { alongY.az, alongY.bz, alongY.ax, alongY.bx, alongY.ay, alongY.by });

        GBar alongX = Bar(0, 4, 1, 6, 4, 1);
        Assert.True(alongX.stalaY && alongX.stalaZ && !alongX.stalaX);
        Assert.Equal(new[] { 0.0, 4, 0, 1, 0, 1 }, new[] { alongX.az, alongX.bz, alongX.ax, alongX.bx, alongX.ay, alongX.by });
    }

    [Fact]
    public void NodeOnOffAndBeyondASpatialBar()
    {
        GBar bar = Bar(1, 1, 1, 3, 5, 7);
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
        Assert.False(diagonal.IsNodeOnBar(new SNode { X = 0.15, Y = 0.25, Z = 1 }));
        GBar alongX = Bar(0, 4, 1, 6, 4, 1);
        Assert.True(alongX.IsNodeOnBar(new SNode { X = 3, Y = 4, Z = 1 }));
        Assert.False(alongX.IsNodeOnBar(new SNode { X = 3, Y = 5, Z = 1 }));
    }

    [Fact]
    public void LengthsAreAbsoluteWhicheverNodeComesFirst()
    {
        oDL d = new oDL(new SNode { X = 3, Y = 4, Z = 12 }, new SNode());
        Assert.Equal(new[] { 3.0, 4, 12, 5, 13 }, new[] { d.dLx, d.dLy, d.dLz, d.dLxy, d.dL });
    }
}
