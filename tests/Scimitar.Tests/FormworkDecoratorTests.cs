/*
 * Tests FormworkDecorator, which turns the 3D edges of an element into 2D edges for a view chosen
 * by the element's IFC entity name. It also reports the depth across that view through a ref
 * argument and keeps the 2D extent in minX/minY/maxX/maxY. The helpers build axis-aligned boxes as
 * 12 edges and reduce edge sets to a sorted string of distinct x,y points. This makes results
 * comparable regardless of edge order or direction. Each test builds a fresh decorator through
 * Decorator.
 */
using System;
using System.Linq;
using BIMVision;
using ScimitarPlugin.Model;
using Xunit;
using static BIMVision.ApiWrapper;

/// <summary>
/// Tests in one xUnit collection never run in parallel, so these tests and PluginTests do not touch
/// the shared viewer state at the same time.
/// </summary>
[Collection("viewer")]
public class FormworkDecoratorTests
{
    static Vertex V(double x, double y, double z) { return new Vertex { x = x, y = y, z = z }; }

    static Edge E(Vertex a, Vertex b) { return new Edge { v1 = a, v2 = b }; }

    static Edge[] Box(double x0, double y0, double z0, double x1, double y1, double z1)
    {
        // Each ring is the four edges of the box outline at one height; the vertical edges then
        // join the bottom corners to z1, for 12 edges in all.
        Edge[] ring(double z) => new[] { E(V(x0, y0, z), V(x1, y0, z)), E(V(x1, y0, z), V(x1, y1, z)), E(V(x1, y1, z), V(x0, y1, z)), E(V(x0, y1, z), V(x0, y0, z)) };
        return ring(z0).Concat(ring(z1)).Concat(new[] { V(x0, y0, z0), V(x1, y0, z0), V(x1, y1, z0), V(x0, y1, z0) }.Select(v => E(v, V(v.x, v.y, z1)))).ToArray();
    }

    static FormworkDecorator Decorator(string entity)
    {
        // Options.bAuto is shared static state, so it is set before every construction and each
        // test sees the same value whatever ran earlier.
        Options.bAuto = true;
        return new FormworkDecorator(new ObjectInfo { ifc_entity_name = entity });
    }

    static string Points(Edge[] edges)
    {
        // Rounding to 9 decimals hides floating noise, and Distinct merges endpoints shared by
        // neighbouring edges. Ordinal sorting gives one fixed string, so "0,4" comes before "6,0"
        // and "-4,6" before "0,0".
        return string.Join(" ", edges.SelectMany(e => new[] { e.v1, e.v2 }).Select(v => Math.Round(v.x, 9) + "," + Math.Round(v.y, 9)).Distinct().OrderBy(p => p, StringComparer.Ordinal));
    }

    [Fact]
    public void SlabIsSeenFromAboveWithItsTopEdges()
    {
        double t = 0;
        Edge[] edges = Decorator("IfcSlab").To2D(Box(0, 0, 2.8, 6, 4, 3.0), ref t);
        // The slab box is 3.0 − 2.8 = 0.2 thick in z, and that depth comes back in t; only the
        // four top edges at z = 3.0 remain.
        Assert.Equal(0.2, t, 10);
        Assert.Equal(4, edges.Length);
        Assert.All(edges, e => Assert.Equal(3.0, e.v1.z));
        Assert.Equal("0,0 0,4 6,0 6,4", Points(edges));
    }

    [Fact]
    public void WallsAreSeenFromTheirLongerSide()
    {
        double t = 0;
        FormworkDecorator alongX = Decorator("IfcWall");
        // This wall is 5 long in x and 0.3 in y, so it is viewed across y. The 2D x is the
        // original x (1..6), the 2D y is the original z (0..2.8), and t is 0.3.
        Edge[] front = alongX.To2D(Box(1, 4, 0, 6, 4.3, 2.8), ref t);
        Assert.Equal(0.3, t, 10);
        Assert.Equal("1,0 1,2.8 6,0 6,2.8", Points(front));
        Assert.Equal(new[] { 1, 0, 6, 2.8 }, new[] { alongX.minX, alongX.minY, alongX.maxX, alongX.maxY });

        t = 0;
        FormworkDecorator alongY = Decorator("IfcWallStandardCase");
        // The same wall turned to run along y. The 2D x now comes from the original y (1..6), so
        // the points and the extent match the x-aligned case.
        Edge[] side = alongY.To2D(Box(4, 1, 0, 4.3, 6, 2.8), ref t);
        Assert.Equal(0.3, t, 10);
        Assert.Equal("1,0 1,2.8 6,0 6,2.8", Points(side));
        Assert.Equal(new[] { 1, 0, 6, 2.8 }, new[] { alongY.minX, alongY.minY, alongY.maxX, alongY.maxY });
    }

    [Fact]
    public void OrientationFollowsTheIfcEntity()
    {
        double t = -1;
        FormworkDecorator beam = Decorator("IfcBeam");
        beam.SetMinMax(Box(0, 0, 0, 5, 0.3, 0.6));
        Assert.Equal(ViewSet.xy, beam.Orientation(ref t));
        // The beam box is 5 × 0.3 × 0.6, seen in the xy view, and t takes the z depth 0.6.
        Assert.Equal(0.6, t, 10);

        FormworkDecorator column = Decorator("IfcColumn");
        column.SetMinMax(Box(0, 0, 0, 0.6, 0.4, 3));
        // t is not reset, so 0.4 (the column's y size in a 0.6 × 0.4 × 3 box) shows the zx view
        // overwrote the beam's 0.6.
        Assert.Equal(ViewSet.zx, column.Orientation(ref t));
        Assert.Equal(0.4, t, 10);

        t = -1;
        FormworkDecorator door = Decorator("IfcDoor");
        door.SetMinMax(Box(0, 0, 0, 1, 0.1, 2));
        Assert.Equal(ViewSet.D3, door.Orientation(ref t));
        // For a door the 3D view is chosen and t keeps the −1 it was given.
        Assert.Equal(-1, t);
    }

    [Fact]
    public void ShiftAndRotationMoveTheTwoDimensionalEdges()
    {
        double t = 0;
        FormworkDecorator wall = Decorator("IfcWall");
        Edge[] front = wall.To2D(Box(1, 4, 2, 6, 4.3, 4.8), ref t);
        wall.ToZeroPoint(front);
        // The wall spans x 1..6 and z 2..4.8; ToZeroPoint shifts it to x 0..5 and y 0..2.8.
        Assert.Equal("0,0 0,2.8 5,0 5,2.8", Points(front));

        FormworkDecorator slab = Decorator("IfcSlab");
        Edge[] top = slab.To2D(new[] { E(V(0, 0, 1), V(6, 0, 1)), E(V(6, 0, 1), V(6, 4, 1)) }, ref t);
        slab.RotateGeometry(top, Math.PI / 2);
        // A quarter turn maps (x, y) to (−y, x): (0,0) stays, (6,0) goes to (0,6) and (6,4) to
        // (−4,6).
        Assert.Equal("-4,6 0,0 0,6", Points(top));
    }

    [Fact]
    public void ContourFollowsTheClosedLoopItStartsOn()
    {
        // Edges 1, 2, 3 and 5 form a closed 6 × 4 rectangle, given out of order and with edge 2
        // reversed. Edges 0 and 4 form an open pair inside it.
        Edge[] edges =
        {
            E(V(2, 1, 0), V(3, 1, 0)),
            E(V(0, 0, 0), V(6, 0, 0)), E(V(0, 4, 0), V(0, 0, 0)), E(V(6, 0, 0), V(6, 4, 0)),
            E(V(3, 1, 0), V(3, 2, 0)),
            E(V(6, 4, 0), V(0, 4, 0)),
        };
        // With 1 passed, only the four rectangle edges come back. They are put into array order
        // before comparison, so the order CreateContour returns them in does not matter.
        Assert.Equal(new[] { edges[1], edges[2], edges[3], edges[5] }, Decorator("IfcSlab").CreateContour(edges, 1).OrderBy(e => Array.IndexOf(edges, e)));
    }
}
