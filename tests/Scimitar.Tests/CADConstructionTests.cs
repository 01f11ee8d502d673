/*
 * Checks with xUnit that a ScimitarCADBeam written by Save and rebuilt from a BinaryReader gets
 * back its name and its three lists. It also checks that GCentroid finds the centroid of a square
 * and of a right triangle, and places points inside or outside a triangle in either vertex order.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows;
using CADConstruction;
using Xunit;

public class CADConstructionTests
{
    [Fact]
    public void BeamReadsBackWhatItSaved()
    {
        ScimitarCADBeam beam = new ScimitarCADBeam { Name = "B1" };
        beam.as1.AddRange(new[] { 1.5, 2.5 });
        beam.as2.AddRange(new[] { 0.5, 0.75 });
        beam.st.AddRange(new[] { 0.15, 0.2 });
        MemoryStream stream = new MemoryStream();
        beam.Save(new BinaryWriter(stream));
        // Rewinds the stream so the reading constructor starts at the first byte Save wrote;
        // otherwise the reader would start at the end of the data.
        stream.Position = 0;

        ScimitarCADBeam read = new ScimitarCADBeam(new BinaryReader(stream));
        Assert.Equal("B1", read.Name);
        Assert.Equal(beam.as1, read.as1);
        Assert.Equal(beam.as2, read.as2);
        Assert.Equal(beam.st, read.st);
    }

    [Fact]
    public void CentroidOfASquareAndOfATriangle()
    {
        Assert.Equal(new Point(0.5, 0.5), GCentroid.GetCentroid(new List<Point> { new Point(0, 0), new Point(1, 0), new Point(1, 1), new Point(0, 1) }));
        // The centroid is the mean of the three vertices: ((0+0+3)/3, (0+3+0)/3) = (1, 1). It is
        // compared to 10 decimal places because the arithmetic may not give exactly 1.
        Point c = GCentroid.GetCentroid(new List<Point> { new Point(0, 0), new Point(0, 3), new Point(3, 0) });
        Assert.Equal(1.0, c.X, 10);
        Assert.Equal(1.0, c.Y, 10);
    }

    [Fact]
    public void PointInTriangleEitherWinding()
    {
        Point a = new Point(0, 0), b = new Point(4, 0), c = new Point(0, 4);
        Assert.True(GCentroid.PointInTriangle(new Point(1, 1), a, b, c));
        Assert.True(GCentroid.PointInTriangle(new Point(1, 1), a, c, b));
        // (3,3) lies beyond the hypotenuse x + y = 4, since 3 + 3 = 6.
        Assert.False(GCentroid.PointInTriangle(new Point(3, 3), a, b, c));
        Assert.False(GCentroid.PointInTriangle(new Point(-1, 1), a, c, b));
    }
}
