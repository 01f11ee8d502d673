namespace GGraphics
{
    /// <summary>
    /// Static members shared by the drawing parts; CADConstruction imports it with using static.
    /// </summary>
    public static class statyczna
    {
    }
}
