/*
 * Grows a cluster of panel nodes outward from one starting node. The constructor seeds the list
 * with that node and a box reaching range past it on X and Y. It then calls FindNeighbors until a
 * pass adds nothing. Each pass adds at most one node whose selected value exceeds the threshold
 * and which lies inside the box, and AddNode widens the box around each added node.
 */
namespace CADConstruction
{
    using System.Collections.Generic;
    using static GGraphics.statyczna;

    public class ConvexAreola
    {
        #region Fields

        /// <summary>
        /// A node joins only when its selected value is strictly greater than this; the starting
        /// node is added without this check.
        /// </summary>
        private double thresholdValue;

        #endregion

        /// <summary>
        /// Together with IsBottom, this picks the tested value: vertical and bottom uses fayD,
        /// vertical alone uses fayG, and otherwise faxD or faxG is used.
        /// </summary>
        private bool IsVertical = false;

        private bool IsBottom = false;

        /// <summary>
        /// zasięg pola wypukłego w które wpadają wszystkie wyszukane punkty
        /// </summary>
        public double range = 2.0;

        /// <summary>
        /// Field initializers run before this body, so range is already 2.0 and neighborNodes
        /// already exists when they are used here.
        /// </summary>
        public ConvexAreola(ScimitarCADNode node, ScimitarCADConstruction model, bool IsVertical, bool IsBottom, double thresholdValue)
        {
            this.IsVertical = IsVertical;
            this.IsBottom = IsBottom;
            this.thresholdValue = thresholdValue;

            this.neighborNodes.Add(node);

            // Example: a start node at (5, 3) gives X limits 3 and 7 and Y limits 1 and 5.
            this.lowCoordXLimit = node.Wsp.X - range;
            this.highCoordXLimit = node.Wsp.X + range;
            this.lowCoordYLimit = node.Wsp.Y - range;
            this.highCoordYLimit = node.Wsp.Y + range;

            // The empty body is intended: each call returns true after adding one node, and the
            // next call rescans from the first panel, so the loop ends after a pass in which no
            // node qualifies.
            while (FindNeighbors(model))
            {
            }
        }

        public List<ScimitarCADNode> neighborNodes = new List<ScimitarCADNode>();
        /// <summary>
        /// Wszystkie węzły  o odległości euklidesowej nie przekraczającej zasięgu mniejsza kwadratu boków równych 2*range
        /// </summary>
        /// <returns></returns>
        bool FindNeighbors(ScimitarCADConstruction model)
        {

            foreach (ScimitarCADPanel panel in model.Panels)
            {
                foreach (ScimitarCADNode node in panel.Nodes)
                {
                    if (IsVertical)
                    {
                        if (IsBottom)
                        {
                            if (node.fayD > thresholdValue)
                            {
                                if (AddNode(node))
                                    return true;
                            }
                        }
                        else
                        {
                            if (node.fayG > thresholdValue)
                            {
                                if (AddNode(node))
                                    return true;
                            }
                        }
                    }
                    else
                    {
                        if (IsBottom)
                        {
                            if (node.faxD > thresholdValue)
                            {
                                if (AddNode(node))
                                    return true;
                            }
                        }
                        else
                        {
                            if (node.faxG > thresholdValue)
                            {
                                if (AddNode(node))
                                    return true;
                            }
                        }
                    }
                }
            }
            return false;

        }

        /// <summary>
        /// rozszerzenie listy węzłów
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private bool AddNode(ScimitarCADNode node)
        {
            // The duplicate check keeps an already added node from making FindNeighbors return
            // true forever.
            if (neighborNodes.Contains(node) == false)
            {
                // The inequalities are strict and test only X and Y; Z is not compared, and a node
                // lying exactly on a limit is rejected.
                if (node.Wsp.X > lowCoordXLimit && node.Wsp.X < highCoordXLimit && node.Wsp.Y > lowCoordYLimit && node.Wsp.Y < highCoordYLimit)
                {
                    neighborNodes.Add(node);
                    // Example: with X limits 3 to 7 and Y limits 1 to 5, a node at (6.5, 4) raises
                    // the high limits to 8.5 and 6, while both low limits stay, since 4.5 and 2
                    // lie above them.
                    if (node.Wsp.X - range < lowCoordXLimit)
                        lowCoordXLimit = node.Wsp.X - range;

                    if (node.Wsp.Y - range < lowCoordYLimit)
                        lowCoordYLimit = node.Wsp.Y - range;

                    if (node.Wsp.X + range > highCoordXLimit)
                        highCoordXLimit = node.Wsp.X + range;

                    if (node.Wsp.Y + range > highCoordYLimit)
                        highCoordYLimit = node.Wsp.Y + range;
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }
        /// <summary>
        /// Ograniczenia obszaru poszukiwań nowych węzłow
        /// </summary>

        public double lowCoordXLimit;
        public double lowCoordYLimit;
        public double highCoordXLimit;
        public double highCoordYLimit;


    }
}
