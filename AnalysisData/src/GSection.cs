/*
 * Read-only contract for a section's elastic moduli, area, inertias, height, width and material;
 * only Name can be set.
 */
namespace AnalysisData
{
    /// <summary>
    /// Interface for each analysis section.
    /// </summary>
    public interface GSection
    {
        string Name { get; set; }
        double E { get; }
        double G { get; }
        double A { get; }
        double M { get; }
        double Iy { get; }
        double Iz { get; }
        double H { get; }
        double B { get; }
        ElementMaterial Material { get; }
    }
}
