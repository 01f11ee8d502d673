/*
 * Plain holder for a shape's faces, edges and their face and line colours.
 */
using BIMVision;

namespace ScimitarPlugin.Model
{
    public class Geometry
    {
        public Face[] faces;
        public Edge[] edges;
        public Color faceColor;
        public Color lineColor;
    }
}
