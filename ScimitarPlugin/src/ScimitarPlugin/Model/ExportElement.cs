namespace ScimitarPlugin.Model
{
    /// <summary>
    /// The element kind chosen in the window when the kind is not taken from the IFC entity.
    /// </summary>
    public enum ExportElement { slab, wall, beam, column, foot }

    /// <summary>
    /// The plane an element is drawn in: from above (xy), from the front (zx), from the side (zy),
    /// or none of them (D3).
    /// </summary>
    public enum ViewSet { xy, zx, zy, D3 }
}
