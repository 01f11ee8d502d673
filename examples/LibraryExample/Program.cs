// The libraries on one rectangular section, given as width and height in metres:
// LibraryExample.exe 0.3 0.5
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows;
using AnalysisData;
using CADConstruction;
using GGraphics;

static class Program
{
    /// <summary>
    /// Returns 1 after the usage line unless there are exactly two arguments and both parse. The
    /// invariant culture expects a decimal point, so 0,3 is refused on any machine.
    /// </summary>
    static int Main(string[] args)
    {
        double b, h;
        if (args.Length != 2 || !double.TryParse(args[0], NumberStyles.Float, CultureInfo.InvariantCulture, out b)
            || !double.TryParse(args[1], NumberStyles.Float, CultureInfo.InvariantCulture, out h))
        {
            Console.Error.WriteLine("usage: LibraryExample.exe WIDTH HEIGHT   (metres, e.g. 0.3 0.5)");
            return 1;
        }

        // AnalysisData: the section and the stiffness of a member made of it.
        CProstokat section = new CProstokat { B = b, H = h };
        StiffElement member = new StiffElement { section = section };
        Console.WriteLine("Section {0} x {1} m: A = {2:0.######} m2, Jmax = {3:0.########} m4, Jmin = {4:0.########} m4",
            b, h, section.Pole(), section.Jmax(), section.Jmin());
        // The second StiffElement differs only by Fixed = false, so the two K values compare a
        // fixed end with a pinned end on the same section and default lo.
        Console.WriteLine("Member lo = {0} m: K fixed = {1:0.########}, K pinned = {2:0.########}",
            member.lo, member.K(), new StiffElement { section = section, Fixed = false }.K());

        // GGraphics: a bar along the section's diagonal, and whether the centre lies on it.
        GBar bar = new GBar(new SNode(), new SNode { X = b, Y = h });
        bar.CalcAB();
        bar.CalcVector();
        // The centre is the diagonal's midpoint, so for any b and h it lies on the line from (0,
        // 0) to (b, h) and between its ends.
        SNode centre = new SNode { X = b / 2, Y = h / 2 };
        Console.WriteLine("Diagonal bar: Y = {0:0.####} X + {1:0.####}; centre on the bar: {2}, inside its ends: {3}",
            bar.az, bar.bz, bar.IsNodeOnBar(centre), bar.IsNodeInsideBar(centre));

        // CADConstruction: the outline's centroid, and a beam's reinforcement through its file.
        List<Point> outline = new List<Point> { new Point(0, 0), new Point(b, 0), new Point(b, h), new Point(0, h) };
        // A rectangle's centroid is its centre: (0.15, 0.25) for 0.3 x 0.5.
        Point c = GCentroid.GetCentroid(outline);
        Console.WriteLine("Outline centroid: ({0:0.####}, {1:0.####})", c.X, c.Y);

        ScimitarCADBeam beam = new ScimitarCADBeam { Name = "B1 " + b + "x" + h };
        // as1 is 1% and as2 is 0.5% of the section area, which is 0.0015 and 0.00075 for 0.3 x
        // 0.5.
        beam.as1.Add(section.Pole() * 0.01); beam.as2.Add(section.Pole() * 0.005); beam.st.Add(0.15);
        string file = Path.Combine(Path.GetTempPath(), "LibraryExample.beam");
        using (BinaryWriter writer = new BinaryWriter(File.Create(file)))
            beam.Save(writer);
        ScimitarCADBeam read;
        // Reading the file just written back through the BinaryReader constructor shows what the
        // Save format keeps.
        using (BinaryReader reader = new BinaryReader(File.OpenRead(file)))
            read = new ScimitarCADBeam(reader);
        Console.WriteLine("Beam {0} read back from {1}: as1 = {2:0.######}, as2 = {3:0.######}, st = {4}",
            read.Name, file, read.as1[0], read.as2[0], read.st[0]);
        return 0;
    }
}
