/*
 * Pins down the section, stiffness and force classes by value. Each test builds them from literal
 * sizes and compares the results with numbers worked out by hand, mostly to ten decimals. The edge
 * cases include a zero width, a T section whose web is unset and a zero length.
 */
using AnalysisData;
using Xunit;

public class AnalysisDataTests
{
    [Fact]
    public void RectangleGivesAreaInertiaAndModuli()
    {
        // For 0.3 x 0.5: A = 0.15, Jmax = 0.3·0.5³/12 = 0.003125 and Jmin = 0.5·0.3³/12 =
        // 0.001125. The moduli divide these by half the depth, 0.25 and 0.15.
        CProstokat r = new CProstokat { B = 0.3, H = 0.5 };
        Assert.Equal(0.15, r.Pole(), 10);
        Assert.Equal(0.003125, r.Jmax(), 10);
        Assert.Equal(0.001125, r.Jmin(), 10);
        Assert.Equal(0.0125, r.Wmax(), 10);
        Assert.Equal(0.0075, r.Wmin(), 10);
    }

    /// <summary>
    /// Each row gives the short side c, the long side f and a coefficient, and the expected Wt is
    /// that coefficient times c²·f. For 0.3 x 0.5 that is 0.229 · 0.09 · 0.5 = 0.010305.
    /// </summary>
    [Theory]
    [InlineData(0.3, 0.3, 0.140)]   // f/c = 1
    [InlineData(0.3, 0.5, 0.229)]   // 1.67, in the step up to 2
    [InlineData(0.2, 0.6, 0.266)]   // 3, at the upper edge of its step
    [InlineData(0.1, 1.5, 0.333)]   // above 10
    public void TorsionModulusFollowsTheAspectRatioSteps(double c, double f, double bd)
    {
        Assert.Equal(bd * c * c * c * f / c, new CProstokat { B = c, H = f }.Wt(), 10);
        // A wide rectangle is the same section turned on its side.
        Assert.Equal(bd * c * c * c * f / c, new CProstokat { B = f, H = c }.Wt(), 10);
    }

    [Fact]
    public void TorsionModulusOfAZeroWidthIsMinusOne()
    {
        Assert.Equal(-1.0, new CProstokat { B = 0, H = 0.5 }.Wt());
    }

    [Fact]
    public void CircleTakesAreaFromTheRadiusAndInertiaFromTheDiameter()
    {
        CKolo k = new CKolo { D = 0.4, R = 0.2 };
        Assert.Equal(0.1256637, k.Pole(), 6);
        Assert.Equal(0.0012566, k.Jmax(), 6);
        Assert.Equal(k.Jmax(), k.Jmin());
        Assert.Equal(-1.0, k.Wt());
    }

    [Fact]
    public void TSectionAreaIsTheFlangeWhileItsWebIsUnset()
    {
        // B and H set the inherited rectangle, not the T's own web, which has no setter.
        CTeowy t = new CTeowy { B = 0.3, H = 0.6, Bf = 1.2, Hf = 0.15 };
        Assert.Equal(0.18, t.Pole(), 10);
        Assert.Equal(0.0, t.Jmax());
        Assert.Equal(ksztalt.teowy, t.Jaki());
    }

    [Fact]
    public void StiffnessIsFourOrThreeJOverLengthAndZeroForNoLength()
    {
        // Expects a new StiffElement to give J = 0.003125 over lo = 8. Setting lo to 0 must give
        // 0, not an infinite K.
        StiffElement e = new StiffElement();
        Assert.Equal(4 * 0.003125 / 8, e.K(), 10);
        e.Fixed = false;
        Assert.Equal(3 * 0.003125 / 8, e.K(), 10);
        e.lo = 0;
        Assert.Equal(0.0, e.K());
    }

    [Fact]
    public void ForcesSumTheMomentsAndNothingElse()
    {
        CForces s = new CForces { My = 1, Mkd = 2, Mkk = 3, Mz = 4, Fx = 5, Q = 6, Ms = 7, uz = 8 }
                  + new CForces { My = 10, Mkd = 20, Mkk = 30, Mz = 40, Fx = 50, Q = 60, Ms = 70, uz = 80 };
        Assert.Equal(new[] { 11.0, 22, 33, 44 }, new[] { s.My, s.Mkd, s.Mkk, s.Mz });
        Assert.Equal(new[] { 0.0, 0, 0, 0 }, new[] { s.Fx, s.Q, s.Ms, s.uz });
    }
}
