/*
 * Turns the edge geometry of one BIM element into a flat 2D outline for formwork export. To2D
 * measures the 3D bounding box and picks a view plane, from the IFC entity name when Options.bAuto
 * is set and otherwise from Options.element. It then keeps the edges lying at the maximum of the
 * dropped axis and rewrites their coordinates and the bounds fields into that plane. The bounds
 * fields and vs are shared state, so To2D must run before ToZeroPoint, RotateGeometry and
 * CreateGeometry. CreateGeometry traces the outer contour into a CRectangle and peels the
 * remaining edges into opening rectangles, while PrepareGeometry runs To2D for every face.
 */
using BIMVision;
using static BIMVision.ApiWrapper;
using GGraphics;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Media.Media3D;

namespace ScimitarPlugin.Model
{
    public class FormworkDecorator
    {
        /// <summary>
        /// Element whose ifc_entity_name chooses the view plane in Orientation.
        /// </summary>
        private ObjectInfo info;
        /// <summary>
        /// View plane chosen by To2D; RotateGeometry reads it, so rotating before any To2D call
        /// uses whatever value it still holds.
        /// </summary>
        private ViewSet vs;
        /// <summary>
        /// Bounds start as the 3D box from SetMinMax. To2D then rewrites the X and Y pairs to the
        /// extents of the chosen 2D plane, while the Z pair keeps its 3D values.
        /// </summary>
        public double minX;
        public double maxX;
        public double minY;
        public double maxY;
        public double minZ;
        public double maxZ;

        /// <summary>
        /// Filled only by SetMidZone: the x/y extent of the edges on the top plane, and the lowest
        /// vertex height strictly between minZ and maxZ.
        /// </summary>
        public double minMidX;
        public double maxMidX;
        public double minMidY;
        public double maxMidY;
        public double midZ;
        /// <summary>
        /// Running total of edges kept across all faces handled by PrepareGeometry.
        /// </summary>
        int edgesTabelSize;
        /// <summary>
        /// One array of 2D edges per face, appended by PrepareGeometry and never cleared here, so
        /// repeated calls accumulate.
        /// </summary>
        public List<Edge[]> edgesTable=new List<Edge[]>();
        /// <summary>
        /// Tolerance for treating two coordinates as equal, used both for plane membership and for
        /// matching edge endpoints.
        /// </summary>
        public double prec=0.0001;
        /// <summary>
        /// Only stores the element; the bounds stay zero until SetMinMax or To2D runs.
        /// </summary>
        public FormworkDecorator(ObjectInfo info)
        {
            this.info = info;
        }

        /// <summary>
        /// Chooses the plane from the IFC entity name and returns the element thickness across that
        /// plane through slabt. It needs the bounds from SetMinMax to be current.
        /// </summary>
        public ViewSet Orientation(ref double slabt)
        {
            if (info.ifc_entity_name == "IfcBeam"|| info.ifc_entity_name == "IfcSlab")
            {
                // Beams and slabs are seen from above, so thickness is the vertical extent.
                slabt = Math.Abs(this.maxZ - this.minZ);
                return ViewSet.xy;
            }
            else if (info.ifc_entity_name == "IfcColumn"|| info.ifc_entity_name == "IfcWallStandardCase" || info.ifc_entity_name == "IfcWall")
            {
                // The view faces along the longer horizontal side. For example, X extent 0.4 and Y
                // extent 0.3 gives zx with slabt 0.3; equal extents fall to zy.
                if (Math.Abs(maxX - minX) > Math.Abs(maxY - minY))
                {
                    slabt = Math.Abs(maxY - minY);
                    return ViewSet.zx;
                }
                else
                {
                    slabt = Math.Abs(maxX - minX);
                    return ViewSet.zy;
                }
            }
            // Any other entity gets D3 and leaves slabt unchanged. To2D has no D3 case, so it then
            // keeps no edges and returns its input.
            return ViewSet.D3;
        }


        /// <summary>
        /// Computes the axis-aligned box over both endpoints of every edge. It is seeded from the
        /// first edge, so an empty array throws.
        /// </summary>
        public void SetMinMax(Edge[] edges)
        {
            this.minX = edges[0].v1.x;
            this.maxX = edges[0].v1.x;
            this.minY = edges[0].v1.y;
            this.maxY = edges[0].v1.y;
            this.minZ = edges[0].v1.z;
            this.maxZ = edges[0].v1.z;
            foreach (Edge edge in edges)
            {
                if (edge.v1.x < this.minX)
                {
                    this.minX = edge.v1.x;
                }
                if (edge.v1.y < this.minY)
                {
                    this.minY = edge.v1.y;
                }
                if (edge.v1.z < this.minZ)
                {
                    this.minZ = edge.v1.z;
                }
                if (edge.v2.x < this.minX)
                {
                    this.minX = edge.v2.x;
                }
                if (edge.v2.y < this.minY)
                {
                    this.minY = edge.v2.y;
                }
                if (edge.v2.z < this.minZ)
                {
                    this.minZ = edge.v2.z;
                }

                if (edge.v1.x > this.maxX)
                {
                    this.maxX = edge.v1.x;
                }
                if (edge.v1.y > this.maxY)
                {
                    this.maxY = edge.v1.y;
                }
                if (edge.v1.z > this.maxZ)
                {
                    this.maxZ = edge.v1.z;
                }
                if (edge.v2.x > this.maxX)
                {
                    this.maxX = edge.v2.x;
                }
                if (edge.v2.y > this.maxY)
                {
                    this.maxY = edge.v2.y;
                }
                if (edge.v2.z > this.maxZ)
                {
                    this.maxZ = edge.v2.z;
                }
            }
        }
        /// <summary>
        /// Requires SetMinMax to have run, since it compares against maxZ and minZ.
        /// </summary>
        public void SetMidZone(Edge[] edges)
        {
            // Starts each range inverted so the first matching vertex overwrites it. If no edge
            // lies on the top plane, minMidX stays greater than maxMidX.
            this.minMidX = this.maxX;
            this.maxMidX = this.minX;
            this.minMidY = this.maxY;
            this.maxMidY = this.minY;
            this.midZ = this.maxZ;
            foreach (Edge edge in edges)
            {
                // Only edges with both ends at the top height within prec widen the mid zone.
                if (Math.Abs(edge.v1.z - this.maxZ) < prec && Math.Abs(edge.v2.z - this.maxZ) < prec)
                {

                    if (edge.v1.x < this.minMidX) { this.minMidX = edge.v1.x; }
                    if (edge.v1.x > this.maxMidX) { this.maxMidX = edge.v1.x; }
                    if (edge.v2.x < this.minMidX) { this.minMidX = edge.v2.x; }
                    if (edge.v2.x > this.maxMidX) { this.maxMidX = edge.v2.x; }
                    if (edge.v1.y < this.minMidY) { this.minMidY = edge.v1.y; }
                    if (edge.v1.y > this.maxMidY) { this.maxMidY = edge.v1.y; }
                    if (edge.v2.y < this.minMidY) { this.minMidY = edge.v2.y; }
                    if (edge.v2.y > this.maxMidY) { this.maxMidY = edge.v2.y; }
                }
                // midZ becomes the lowest height strictly inside the box. For example, with vertex
                // heights 0, 0.2 and 0.5 it ends at 0.2; with none inside, it stays maxZ.
                if (edge.v1.z > this.minZ && edge.v1.z < this.maxZ && edge.v1.z < this.midZ)
                {
                    this.midZ = edge.v1.z;
                }
                if (edge.v2.z > this.minZ && edge.v2.z < this.maxZ && edge.v2.z < this.midZ)
                {
                    this.midZ = edge.v2.z;
                }
            }
        }
        /// <summary>
        /// Returns the edges on the chosen face in 2D coordinates, leaving in each edge's x,y the
        /// two axes of the view plane. It also sets vs, slabt and the 2D bounds.
        /// </summary>
        public Edge[] To2D(Edge[] edges, ref double slabt)
        {
            SetMinMax(edges);
            // Automatic mode decides by IFC entity; otherwise the user-selected element kind
            // decides.
            if (Options.bAuto == true)
            {
                vs = this.Orientation(ref slabt);
            }
            else
            {
                // Same rules as Orientation, keyed by export kind. An element kind not listed here
                // leaves vs and slabt at their earlier values.
                if (Options.element == ExportElement.slab || Options.element == ExportElement.beam || Options.element == ExportElement.foot)
                {
                    slabt = Math.Abs(maxZ - minZ);
                    vs = ViewSet.xy;
                }
                else if (Options.element == ExportElement.column || Options.element == ExportElement.wall)
                {
                    if (Math.Abs(maxX - minX) > Math.Abs(maxY - minY))
                    {
                        slabt = Math.Abs(maxY - minY);
                        vs = ViewSet.zx;
                    }
                    else
                    {
                        slabt = Math.Abs(maxX - minX);
                        vs = ViewSet.zy;
                    }
                }
            }


            List<Edge> _2dEdges = new List<Edge>();
            for (int i = 0; i < edges.Count(); i++)
            {

                Edge e = edges[i];
                switch (vs)
                {
                    case ViewSet.xy:
                        // Plan view keeps only edges at the top height; x and y already are the
                        // plane coordinates.
                        if (Math.Abs(e.v1.z - maxZ) < prec && Math.Abs(e.v2.z - maxZ) < prec)
                        {
                            _2dEdges.Add(e);
                        }
                        break;
                    case ViewSet.zy:
                        // Keeps edges on the face at maxX and maps (y, z) to (x, y); z itself is
                        // left unchanged.
                        if (Math.Abs(e.v1.x - maxX) < prec && Math.Abs(e.v2.x - maxX) < prec)
                        {
                            e.v1.x = e.v1.y;
                            e.v1.y = e.v1.z;
                            e.v2.x = e.v2.y;
                            e.v2.y = e.v2.z;
                            _2dEdges.Add(e);
                        }
                        break;
                    case ViewSet.zx:
                        // Keeps edges on the face at maxY and maps z into y, keeping x.
                        if (Math.Abs(e.v1.y - maxY) < prec && Math.Abs(e.v2.y - maxY) < prec)
                        {
                            e.v1.y = e.v1.z;
                            e.v2.y = e.v2.z;
                            _2dEdges.Add(e);
                        }
                        break;
                }
            }

            // Bounds are remapped the same way as the vertices, so later steps see plane extents.
            if (vs == ViewSet.zx)
            {
                minY = minZ;
                maxY = maxZ;
            }
            else if (vs == ViewSet.zy)
            {
                // minX and maxX must be read from the Y pair before minY and maxY are overwritten
                // with the Z pair.
                minX = minY;
                minY = minZ;
                maxX = maxY;
                maxY = maxZ;
            }

            // When no edge lies on the chosen face, the unfiltered 3D edges are returned instead.
            if (_2dEdges.Count > 0)
            {
                return _2dEdges.ToArray();
            }
            else
            {
                return edges;
            }
        }
        /// <summary>
        /// Shifts the x and y of every edge so the bounds' minimum corner becomes the origin. The
        /// bounds fields themselves are not updated, and z is untouched.
        /// </summary>
        public void ToZeroPoint(Edge[] edges)
        {
            for (int i = 0; i < edges.Count(); i++)
            {
                edges[i].v1.x = edges[i].v1.x - minX;
                edges[i].v2.x = edges[i].v2.x - minX;
                edges[i].v1.y = edges[i].v1.y - minY;
                edges[i].v2.y = edges[i].v2.y - minY;
            }
        }
        /// <summary>
        /// Rotates every vertex about the origin by angle radians, counterclockwise, but only in
        /// plan view. For example, a quarter turn maps (1, 0) to (0, 1).
        /// </summary>
        public void RotateGeometry(Edge[] edges, double angle)
        {
            for (int i = 0; i < edges.Count(); i++)
            {
                if (vs == ViewSet.xy)
                {
                    // The original x values are saved because x is overwritten before the new y is
                    // computed from it.
                    double temp1 = edges[i].v1.x, temp2 = edges[i].v2.x;
                    edges[i].v1.x = edges[i].v1.x * Math.Cos(angle) - edges[i].v1.y * Math.Sin(angle);
                    edges[i].v2.x = edges[i].v2.x * Math.Cos(angle) - edges[i].v2.y * Math.Sin(angle);
                    edges[i].v1.y = temp1 * Math.Sin(angle) + edges[i].v1.y * Math.Cos(angle);
                    edges[i].v2.y = temp2 * Math.Sin(angle) + edges[i].v2.y * Math.Cos(angle);
                }

            }
        }
        /// <summary>
        /// Direction of the edge from v1 to v2 in radians, in the range returned by Math.Atan2 (−π
        /// to π].
        /// </summary>
        public double Angle(Edge edge)
        {
            return Math.Atan2(edge.v2.y - edge.v1.y, edge.v2.x - edge.v1.x);
        }

        /// <summary>
        /// Same steps as CreateGeometry, but it also returns the outer contour edges.
        /// </summary>
        public Edge[] oldCreateGeometry(Edge[] edges, CRectangle element, List<CRectangle> openings)
        {
            int ind = 0;
            element.X0 = minX;
            element.Y0 = minY;
            element.b = maxX - minX;
            element.h = maxY - minY;

            for (int i = 0; i < edges.Count(); i++)
            {
                if (Math.Abs(edges[i].v1.x) < prec || Math.Abs(edges[i].v1.y) < prec || Math.Abs(edges[i].v2.x) < prec || Math.Abs(edges[i].v2.y) < prec)
                {
                    ind = i;
                    break;
                }
            }

            Edge[] contourEdges = CreateContour(edges, ind).ToArray();
            foreach (Edge edge in contourEdges)
            {
                GeoLine geoLine = new GeoLine(new Point3D(edge.v1.x, edge.v1.y, 0), new Point3D(edge.v2.x, edge.v2.y, 0));
                element.Contour.Add(geoLine);
            }

            //giving the opening
            Edge[] restEdges = edges.Except(contourEdges).ToArray();
            while (restEdges.Length > 2)
            {
                List<Edge> openingEdges = CreateContour(restEdges, 0);
                CRectangle opening = EdgesToRectangle(openingEdges.ToArray());
                openings.Add(opening);
                restEdges = restEdges.Except(openingEdges).ToArray();
            }

            return contourEdges;
        }
        /// <summary>
        /// Writes the bounds fields into element as its rectangle and adds the outer contour as z =
        /// 0 lines. Every leftover group of connected edges becomes a CRectangle in openings. It
        /// expects edges already shifted by ToZeroPoint, so outer edges touch the axes.
        /// </summary>
        public void CreateGeometry(Edge[] edges, CRectangle element, List<CRectangle> openings)
        {
            int ind = 0;
            element.X0 = minX;
            element.Y0 = minY;
            element.b = maxX - minX;
            element.h = maxY - minY;

            // The start edge is the first one with any endpoint coordinate within prec of zero,
            // which lies on the outer boundary. If none is found, it falls back to edge 0.
            for (int i = 0; i < edges.Count(); i++)
            {
                if (Math.Abs(edges[i].v1.x) < prec || Math.Abs(edges[i].v1.y) < prec || Math.Abs(edges[i].v2.x) < prec || Math.Abs(edges[i].v2.y) < prec)
                {
                    ind = i;
                    break;
                }
            }

            Edge[] contourEdges = CreateContour(edges, ind).ToArray();
            foreach (Edge edge in contourEdges)
            {
                GeoLine geoLine = new GeoLine(new Point3D(edge.v1.x, edge.v1.y, 0), new Point3D(edge.v2.x, edge.v2.y, 0));
                element.Contour.Add(geoLine);
            }

            //giving the opening
            Edge[] restEdges = edges.Except(contourEdges).ToArray();
            // Each pass takes one connected group from the remaining edges as an opening. Once two
            // or fewer edges remain, they are dropped.
            while (restEdges.Length > 2)
            {
                // Starting at index 0 always collects at least that edge, because it matches
                // itself, so every pass shrinks restEdges.
                List<Edge> openingEdges = CreateContour(restEdges, 0);
                CRectangle opening = EdgesToRectangle(openingEdges.ToArray());
                openings.Add(opening);
                restEdges = restEdges.Except(openingEdges).ToArray();
            }
        }

        /// <summary>
        /// Collects edges sharing an endpoint with the start edge, then edges sharing one with the
        /// last edge found. Only two passes are made, so it reaches at most two steps from the
        /// start.
        /// </summary>
        public List<Edge> oldCreateContour(Edge[] edges, int ind)
        {
            List<Edge> sortEdges = new List<Edge>();
            int ind2 = ind;
            for (int i = 0; i < edges.Count(); i++)
            {
                if ((Math.Abs(edges[i].v1.x - edges[ind2].v1.x) < prec && Math.Abs(edges[i].v1.y - edges[ind2].v1.y) < prec)
                    || (Math.Abs(edges[i].v2.x - edges[ind2].v2.x) < prec && Math.Abs(edges[i].v2.y - edges[ind2].v2.y) < prec)
                    || (Math.Abs(edges[i].v1.x - edges[ind2].v2.x) < prec && Math.Abs(edges[i].v1.y - edges[ind2].v2.y) < prec)
                    || (Math.Abs(edges[i].v2.x - edges[ind2].v1.x) < prec && Math.Abs(edges[i].v2.y - edges[ind2].v1.y) < prec))
                {
                    if (!sortEdges.Contains(edges[i]))
                    {
                        sortEdges.Add(edges[i]);
                        ind = i;
                    }
                }
            }

            ind2 = ind;
            for (int i = 0; i < edges.Count(); i++)
            {
                if ((Math.Abs(edges[i].v1.x - edges[ind2].v1.x) < prec && Math.Abs(edges[i].v1.y - edges[ind2].v1.y) < prec)
                    || (Math.Abs(edges[i].v2.x - edges[ind2].v2.x) < prec && Math.Abs(edges[i].v2.y - edges[ind2].v2.y) < prec)
                    || (Math.Abs(edges[i].v1.x - edges[ind2].v2.x) < prec && Math.Abs(edges[i].v1.y - edges[ind2].v2.y) < prec)
                    || (Math.Abs(edges[i].v2.x - edges[ind2].v1.x) < prec && Math.Abs(edges[i].v2.y - edges[ind2].v1.y) < prec))
                {
                    if (!sortEdges.Contains(edges[i]))
                    {
                        sortEdges.Add(edges[i]);
                    }
                }
            }

            return sortEdges;
        }

        /// <summary>
        /// Grows a chain of connected edges from edges[ind]. Each round scans all edges for unseen
        /// ones sharing an endpoint with the current anchor, and the last one added becomes the
        /// next anchor. It stops after a round that adds nothing, and the result is in discovery
        /// order.
        /// </summary>
        public List<Edge> CreateContour(Edge[] edges, int ind)
        {
            List<Edge> sortEdges = new List<Edge>();
            int ind2_last = ind;
            int ind2_current = ind;
            bool exist = true;
            while (exist)
            {
                exist = false;
                for (int i = 0; i < edges.Count(); i++)
                {
                    // All four endpoint pairings are tested, so edge direction does not matter;
                    // endpoints match when both x and y differ by less than prec.
                    if ((Math.Abs(edges[i].v1.x - edges[ind2_last].v1.x) < prec && Math.Abs(edges[i].v1.y - edges[ind2_last].v1.y) < prec)
                        || (Math.Abs(edges[i].v2.x - edges[ind2_last].v2.x) < prec && Math.Abs(edges[i].v2.y - edges[ind2_last].v2.y) < prec)
                        || (Math.Abs(edges[i].v1.x - edges[ind2_last].v2.x) < prec && Math.Abs(edges[i].v1.y - edges[ind2_last].v2.y) < prec)
                        || (Math.Abs(edges[i].v2.x - edges[ind2_last].v1.x) < prec && Math.Abs(edges[i].v2.y - edges[ind2_last].v1.y) < prec))
                    {
                        if (!sortEdges.Contains(edges[i]))
                        {
                            sortEdges.Add(edges[i]);
                            ind2_current = i;
                            exist = true;
                        }
                    }
                }
                // When several edges meet the anchor in one scan, only the highest-index one is
                // followed, though all of them are kept.
                ind2_last = ind2_current;
            }
            return sortEdges;
        }

        /// <summary>
        /// For each inner corner of a zero-based contour (v1 on no side of the element box), it
        /// builds an outside rectangle filling the notch between that corner and the box sides.
        /// Which sides the previous and next edges' v1 touch decides the rectangle.
        /// </summary>
        private List<CRectangle> EdgesOnContourToRectangle(Edge[] edges, CRectangle element)
        {
            List<CRectangle> rectangles = new List<CRectangle>();
            bool visable = true;
            for (int i = 0; i < edges.Count(); i++)
            {
                // The corner test skips i = 0 because the branches below read edges[i - 1].
                if ((Math.Abs(edges[i].v1.x - element.b) > prec && Math.Abs(edges[i].v1.x) > prec && Math.Abs(edges[i].v1.y - element.h) > prec && Math.Abs(edges[i].v1.y) > prec && i > 0))
                {
                    CRectangle rectangle = new CRectangle();
                    rectangle.bIsOutside = true;

                    // Example: with b = 4 and h = 3, a corner at (1, 2) after a vertex on x = 0
                    // and before one on y = 3 gives X0 = 0, Y0 = 2, b = 1, h = 1, which is the
                    // top-left notch.
                    if (Math.Abs(edges[i - 1].v1.x) < prec)
                    {
                        if (Math.Abs(edges[i + 1].v1.y) < prec)
                        {
                            rectangle.X0 = 0;
                            rectangle.Y0 = 0;
                            rectangle.b = edges[i].v1.x;
                            rectangle.h = edges[i].v1.y;
                        }
                        else if (Math.Abs(edges[i + 1].v1.y - element.h) < prec)
                        {
                            rectangle.X0 = 0;
                            rectangle.Y0 = edges[i].v1.y;
                            rectangle.b = edges[i].v1.x;
                            rectangle.h = element.h - edges[i].v1.y;
                        }
                        else
                        {
                            rectangle.X0 = 0;
                            rectangle.Y0 = edges[i].v1.y;
                            rectangle.b = edges[i].v1.x;
                            rectangle.h = edges[i + 1].v1.y - edges[i].v1.y;
                        }
                    }

                    else if (Math.Abs(edges[i - 1].v1.x - element.b) < prec)
                    {
                        if (Math.Abs(edges[i + 1].v1.y) < prec)
                        {
                            rectangle.X0 = edges[i].v1.x;
                            rectangle.Y0 = 0;
                            rectangle.b = element.b - edges[i].v1.x;
                            rectangle.h = edges[i].v1.y;
                        }
                        else if (Math.Abs(edges[i + 1].v1.y - element.h) < prec)
                        {
                            rectangle.X0 = edges[i].v1.x;
                            rectangle.Y0 = edges[i].v1.y;
                            rectangle.b = element.b - edges[i].v1.x;
                            rectangle.h = element.h - edges[i].v1.y;
                        }
                        else
                        {
                            rectangle.X0 = edges[i].v1.x;
                            rectangle.Y0 = edges[i].v1.y;
                            rectangle.b = element.b - edges[i].v1.x;
                            rectangle.h = edges[i + 1].v1.y - edges[i].v1.y;
                        }
                    }

                    else if (Math.Abs(edges[i - 1].v1.y) < prec)
                    {
                        if (Math.Abs(edges[i + 1].v1.x - element.b) < prec)
                        {
                            rectangle.X0 = edges[i].v1.x;
                            rectangle.Y0 = 0;
                            rectangle.b = element.b - edges[i].v1.x;
                            rectangle.h = edges[i].v1.y;
                        }
                        else if (Math.Abs(edges[i + 1].v1.x) < prec)
                        {
                            rectangle.X0 = 0;
                            rectangle.Y0 = 0;
                            rectangle.b = edges[i].v1.x;
                            rectangle.h = edges[i].v1.y;
                        }
                        else
                        {
                            rectangle.X0 = edges[i].v1.x;
                            rectangle.Y0 = 0;
                            rectangle.b = edges[i + 1].v1.x - edges[i].v1.x;
                            rectangle.h = edges[i + 1].v1.y;
                        }
                    }

                    else if (Math.Abs(edges[i - 1].v1.y - element.h) < prec)
                    {
                        if (Math.Abs(edges[i + 1].v1.x - element.b) < prec)
                        {
                            rectangle.X0 = edges[i].v1.x;
                            rectangle.Y0 = edges[i].v1.y;
                            rectangle.b = element.b - edges[i].v1.x;
                            rectangle.h = element.h - edges[i].v1.y;
                        }
                        else if (Math.Abs(edges[i + 1].v1.x) < prec)
                        {
                            rectangle.X0 = 0;
                            rectangle.Y0 = edges[i].v1.y;
                            rectangle.b = edges[i].v1.x;
                            rectangle.h = element.h - edges[i].v1.y;
                        }
                        else
                        {
                            rectangle.X0 = edges[i].v1.x;
                            rectangle.Y0 = edges[i].v1.y;
                            rectangle.b = edges[i + 1].v1.x - edges[i].v1.x;
                            rectangle.h = element.h - edges[i].v1.y;
                        }
                    }
                    else
                    {
                        visable = false;
                    }

                    if (visable == true)
                    {
                        // A negative size is made positive and the origin moved back by it. For
                        // example, X0 = 2 and b = −0.5 becomes X0 = 1.5 and b = 0.5.
                        if (rectangle.b < 0)
                        {
                            rectangle.b = -rectangle.b;
                            rectangle.X0 -= rectangle.b;
                        }
                        if (rectangle.h < 0)
                        {
                            rectangle.h = -rectangle.h;
                            rectangle.Y0 -= rectangle.h;
                        }
                        rectangles.Add(rectangle);
                    }
                    else
                    {
                        // A corner whose previous vertex touches no side yields no rectangle, and
                        // the flag is reset for the next corner.
                        visable = true;
                    }
                }
            }

            return rectangles;
        }

        private List<CRectangle> DivideOpening(CRectangle element)
        {
            List<CRectangle> openings = new List<CRectangle>();
            List<GeoLine> geoLines = element.Contour;
            double elementMaxX = element.b - element.X0;
            double elementMaxY = element.h - element.Y0;

            for (int i = 0; i < geoLines.Count(); i++)
            {
                //left down
                if (Math.Abs(geoLines[i].p1.X - elementMaxX) > prec && Math.Abs(geoLines[i].p1.X - element.X0) > prec && Math.Abs(geoLines[i].p1.Y - elementMaxY) > prec && Math.Abs(geoLines[i].p1.Y - element.Y0) > prec)
                {

                }
            }
            return openings;
        }

        /// <summary>
        /// Builds a rectangle from the bounding box of the edges and copies them as z = 0 contour
        /// lines. The local bounds shadow the fields, which stay unchanged. An empty array throws.
        /// </summary>
        private CRectangle EdgesToRectangle(Edge[] edges)
        {
            CRectangle rectangle = new CRectangle();
            double minX = edges[0].v1.x;
            double maxX = edges[0].v1.x;
            double minY = edges[0].v1.y;
            double maxY = edges[0].v1.y;
            foreach (Edge edge in edges)
            {
                if (edge.v1.x < minX) { minX = edge.v1.x; }
                if (edge.v1.y < minY) { minY = edge.v1.y; }
                if (edge.v2.x < minX) { minX = edge.v2.x; }
                if (edge.v2.y < minY) { minY = edge.v2.y; }
                if (edge.v1.x > maxX) { maxX = edge.v1.x; }
                if (edge.v1.y > maxY) { maxY = edge.v1.y; }
                if (edge.v2.x > maxX) { maxX = edge.v2.x; }
                if (edge.v2.y > maxY) { maxY = edge.v2.y; }
                GeoLine geoLine = new GeoLine(new Point3D(edge.v1.x, edge.v1.y, 0), new Point3D(edge.v2.x, edge.v2.y, 0));
                rectangle.Contour.Add(geoLine);
            }

            rectangle.X0 = minX;
            rectangle.Y0 = minY;
            rectangle.b = maxX - minX;
            rectangle.h = maxY - minY;
            // A group of more than 12 edges is flagged with bIsCircle.
            if (edges.Count() > 12) { rectangle.bIsCircle = true; }
            return rectangle;
        }


        /// <summary>
        /// Runs To2D on each face and stores the result. slabt, vs and the bounds fields end up
        /// holding the values from the last face.
        /// </summary>
        public void PrepareGeometry(ReadOnlyCollection<Geometry> Faces, ref double slabt)
        {
            foreach (Geometry geo in Faces)
            {
                Edge[] edges = To2D(geo.edges, ref slabt);
                edgesTable.Add(edges);
                edgesTabelSize += edges.Length;
            }
        }
    }
}
