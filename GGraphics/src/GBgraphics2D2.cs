/*
 * Builds WPF shapes and text blocks for a chart canvas: solid, dashed and dash-dot lines,
 * ellipses, rectangles, four-point polygons, closed meshes and batched line sets. Each method
 * creates a new element, sets its brush, thickness and geometry from the arguments, and returns it
 * as a UIElement without adding it to any panel, so the caller must put it in a visual tree. Every
 * overload that takes a Point3D also tags the element through Overlay.SetPosition3D and
 * Overlay.SetSide. The others leave it untagged, and one text overload sets Canvas.Left and
 * Canvas.Top instead. The class keeps no state, so one instance can serve any number of calls.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Media.Media3D;

namespace GGraphics
{
    public class GBgraphics2D2
    {
       public GBgraphics2D2()
        {       
        }
        
        /// <summary>
        /// Only X and Y of each Point3D become the drawn line ends. Both full points, including Z,
        /// are stored through Overlay as first and second positions, and the side is always XYLine
        /// rather than passed in.
        /// </summary>
        public UIElement DrawLine(SolidColorBrush myPen, Point3D p1, Point3D p2)
        {
            Line RectLine = new Line();
            RectLine.Stroke = myPen;
            RectLine.StrokeThickness = 0.5;
            RectLine.X1 = p1.X;
            RectLine.X2 = p2.X;           
            RectLine.Y1 = p1.Y;
            RectLine.Y2 = p2.Y;

            Overlay.SetPosition3D(RectLine, p1);
            Overlay.SetSecondPosition3D(RectLine, p2);

            Overlay.SetSide(RectLine, side.XYLine);

            return RectLine;
        }
        /// <summary>
        /// The 2D points p1 and p2 give the drawn geometry, while pkt and bok are stored separately
        /// through Overlay, so nothing here makes the two agree.
        /// </summary>
        public UIElement DrawDashDotLine(SolidColorBrush myPen, Point p1, Point p2, Point3D pkt,side bok)
        {
            Line RectLine = new Line();
            RectLine.Stroke = myPen;           
            RectLine.StrokeThickness = 0.5;
            RectLine.X1 = p1.X;
            RectLine.X2 = p2.X;
            RectLine.Y1 = p1.Y;
            RectLine.Y2 = p2.Y;

            // WPF dash values are multiples of StrokeThickness, so at 0.5 the pattern 25, 10, 5,
            // 10 draws a 12.5-unit dash, a 5-unit gap, a 2.5-unit dot and a 5-unit gap, then
            // repeats.
            DoubleCollection StrokeDashArray = new DoubleCollection();
            StrokeDashArray.Add(25);
            StrokeDashArray.Add(10);
            StrokeDashArray.Add(5);
            StrokeDashArray.Add(10);

            RectLine.StrokeDashArray = StrokeDashArray;
            // Round caps add half the thickness to each end of every dash, so gaps look slightly
            // shorter than the array says.
            RectLine.StrokeDashCap = PenLineCap.Round;

            Overlay.SetPosition3D(RectLine, pkt);
            Overlay.SetSide(RectLine, bok);

            return RectLine;
        }
         public UIElement DrawDashLine(SolidColorBrush myPen,Point p1,Point p2, Point3D pkt, side bok)
        {
            Line RectLine = new Line();
            RectLine.Stroke = myPen;          
            RectLine.StrokeThickness = 0.5;
            RectLine.X1 = p1.X;
            RectLine.X2 = p2.X;
            RectLine.Y1 = p1.Y;
            RectLine.Y2 = p2.Y;

            
            // At thickness 0.5 the 20, 10 pattern gives 10-unit dashes with 5-unit gaps.
            DoubleCollection StrokeDashArray = new DoubleCollection();
            StrokeDashArray.Add(20);
            StrokeDashArray.Add(10);

            RectLine.StrokeDashArray = StrokeDashArray;
            RectLine.StrokeDashCap = PenLineCap.Round;
           
            Overlay.SetPosition3D(RectLine, pkt);
            Overlay.SetSide(RectLine, bok);
            
            return RectLine;

        }
        /// <summary>
        /// Joins the points in list order into one closed outline. list[0] starts the figure, so an
        /// empty list throws ArgumentOutOfRangeException, and a single point gives a figure with no
        /// segments. The list is only read.
        /// </summary>
        public UIElement DrawMesh(ref List<Point> list)
        {
            Path pathElement = new Path();
            pathElement.Stroke = Brushes.Black;
            pathElement.StrokeThickness = 0.2;
            // Create StreamGeometry
            StreamGeometry geometry = new StreamGeometry();
            geometry.FillRule = FillRule.EvenOdd;
            using (StreamGeometryContext context = geometry.Open())
            {
                // BeginFigure's false, true make the figure unfilled and closed, so the last point
                // links back to list[0] without an extra LineTo. Each LineTo is stroked and not
                // smooth-joined.
                context.BeginFigure(list[0], false, true);
                for (int i = 1; i < list.Count; i++)
                    context.LineTo(list[i],true, false);  
            }

            // Freeze runs after the using block has closed the context, so the figure data is
            // complete; a frozen geometry is read-only and needs no change tracking.
            geometry.Freeze();
            pathElement.Data = geometry;
            return pathElement;
        }
        /// <summary>
        /// Draws a full, unfilled ellipse outline Width by Height. No Canvas position is set here,
        /// only the Overlay values.
        /// </summary>
        public UIElement DrawPie(SolidColorBrush mySolidColorBrush, Double myThickness, double Width,double Height, Point3D pkt,side bok)
      {
         Ellipse PieElipse = new Ellipse();

         PieElipse.StrokeThickness = myThickness;
         PieElipse.Stroke = mySolidColorBrush;
         PieElipse.Width = Width;
         PieElipse.Height = Height;

         Overlay.SetPosition3D(PieElipse, pkt);
         Overlay.SetSide(PieElipse, bok);

         return PieElipse;
      }
         /// <summary>
         /// p1 pins one canvas coordinate chosen by bok: side.X sets only Canvas.Top from p1.Y,
         /// side.Y sets only Canvas.Left from p1.X, and any other side sets neither, leaving p1
         /// unused.
         /// </summary>
         public UIElement FillPie(SolidColorBrush mySolidColorBrush, SolidColorBrush myStrokeColorBrush, Double myThickness, Point p1, double Width, double Height, Point3D pkt, side bok)
      {
          Ellipse PieElipse= new Ellipse();

         PieElipse.Fill = mySolidColorBrush;
         PieElipse.StrokeThickness = myThickness;
         PieElipse.Stroke = myStrokeColorBrush;
         PieElipse.Width = Width;
         PieElipse.Height = Height;
        
         if (bok == side.X) PieElipse.SetValue(Canvas.TopProperty, p1.Y);
         if (bok == side.Y) PieElipse.SetValue(Canvas.LeftProperty, p1.X);

         Overlay.SetPosition3D(PieElipse, pkt);
         Overlay.SetSide(PieElipse, bok);

        return PieElipse;
      }
        /// <summary>
        /// The Point3D DrawString overloads differ only in bold and background. None sets
        /// Canvas.Left or Canvas.Top, so placement rests on the Overlay values.
        /// </summary>
        public UIElement DrawString(String text, Double size, SolidColorBrush color, Point3D pkt, side bok)
        {
            TextBlock textBlock = new TextBlock();
            textBlock.Text = text;
            textBlock.FontSize = size;
            textBlock.Foreground = color;

            Overlay.SetPosition3D(textBlock, pkt);
            Overlay.SetSide(textBlock, bok);

            return textBlock;
        }
              
        /// <summary>
        /// The one DrawString overload placed directly: pkt becomes Canvas.Left and Canvas.Top, and
        /// no Overlay values are set.
        /// </summary>
        public UIElement DrawString(String text, Double size, SolidColorBrush color, Point pkt)
        {
            TextBlock textBlock = new TextBlock();

            textBlock.Text = text;
            textBlock.FontSize = size;
            textBlock.Foreground = color;
            textBlock.SetValue(Canvas.LeftProperty, pkt.X);
            textBlock.SetValue(Canvas.TopProperty, pkt.Y);

            return textBlock;

        }
        public UIElement DrawString(String text, Double size, SolidColorBrush color, Boolean IsBold, Point3D pkt, side bok)
        {
            TextBlock textBlock = new TextBlock();
            textBlock.Text = text;
            textBlock.FontSize = size;
            textBlock.Foreground = color;
            if (IsBold) textBlock.FontWeight = FontWeights.Bold;

            Overlay.SetPosition3D(textBlock, pkt);
            Overlay.SetSide(textBlock, bok);

            return textBlock;
        }

        public UIElement DrawString(String text, Double size, SolidColorBrush color, SolidColorBrush backcolor, Boolean IsBold, Point3D pkt, side bok)
        {
            TextBlock textBlock = new TextBlock();
            textBlock.Text = text;
            textBlock.FontSize = size;
            textBlock.Foreground = color;
            textBlock.Background = backcolor;
            if (IsBold) textBlock.FontWeight = FontWeights.Bold;

            Overlay.SetPosition3D(textBlock, pkt);
            Overlay.SetSide(textBlock, bok);

            return textBlock;
        }

        /// <summary>
        /// Uses fixed axis-label styling. As in FillPie, side.Y pins Canvas.Left to P1.X, side.X
        /// pins Canvas.Top to P1.Y, and any other side sets neither.
        /// </summary>
        public UIElement DrawAxisString(String text, Point P1, Point3D pkt, side bok)
        {
            TextBlock textBlock = new TextBlock();
            textBlock.Foreground = Brushes.Navy;
            textBlock.FontFamily = new FontFamily("Century Gothic");
            textBlock.FontSize = 16;
            textBlock.FontStretch = FontStretches.UltraExpanded;
            textBlock.FontStyle = FontStyles.Italic;
            textBlock.FontWeight = FontWeights.UltraBold;
            // NaN is WPF's automatic line height, so spacing follows the font.
            textBlock.LineHeight = Double.NaN;
            textBlock.Padding = new Thickness(5, 10, 5, 10);
            textBlock.TextAlignment = TextAlignment.Center;
            textBlock.TextWrapping = TextWrapping.Wrap;
            // Old-style numerals and the slashed zero appear only if the font supplies those
            // OpenType features.
            textBlock.Typography.NumeralStyle = FontNumeralStyle.OldStyle;
            textBlock.Typography.SlashedZero = true;

            textBlock.Text = text;

            if (bok == side.Y) textBlock.SetValue(Canvas.LeftProperty, P1.X);
            if (bok == side.X) textBlock.SetValue(Canvas.TopProperty, P1.Y);

            Overlay.SetPosition3D(textBlock, pkt);
            Overlay.SetSide(textBlock, bok);

            return textBlock;
        }
        /// <summary>
        /// Builds the rectangle as a four-point polygon running (x, y), (x+szer, y), (x+szer,
        /// y+wys), (x, y+wys). For x=10, y=20, szer=30, wys=5 the corners are (10,20), (40,20),
        /// (40,25), (10,25). The stroke uses the fill brush at thickness 2, so the shape reaches
        /// one unit past each edge.
        /// </summary>
        public UIElement FillRectangle(SolidColorBrush color, double x, double y, double szer, double wys, Point3D pkt, side bok)
        {
            Polygon myPolygon = new Polygon();
            myPolygon.Stroke = color; 
            myPolygon.Fill = color;
            myPolygon.StrokeThickness = 2;
            // These alignments matter only inside a panel that honours them; a Canvas positions
            // children by Left and Top instead.
            myPolygon.HorizontalAlignment = HorizontalAlignment.Left;
            myPolygon.VerticalAlignment = VerticalAlignment.Center;

            PointCollection myPointCollection = new PointCollection();
            Point pLeftTop = new Point(x, y);
            Point pRightTop = new Point(x + szer, y);
            Point pRightBottom = new Point(x + szer, y + wys);
            Point pLeftBottom = new Point(x, y + wys);

            myPointCollection.Add(pLeftTop);
            myPointCollection.Add(pRightTop);
            myPointCollection.Add(pRightBottom);
            myPointCollection.Add(pLeftBottom);

            myPolygon.Points = myPointCollection;

            Overlay.SetPosition3D(myPolygon, pkt);
            Overlay.SetSide(myPolygon, bok);

            return myPolygon;
        }
        /// <summary>
        /// Same corners as the SolidColorBrush overload. A LinearGradientBrush maps to the
        /// element's bounding box by default, so the gradient spans the whole rectangle.
        /// </summary>
        public UIElement FillRectangle(LinearGradientBrush color, double x, double y, double szer, double wys, Point3D pkt, side bok)
        {
            Polygon myPolygon = new Polygon();
            
            myPolygon.Stroke = color; 
            myPolygon.Fill = color;
            myPolygon.StrokeThickness = 2;
            myPolygon.HorizontalAlignment = HorizontalAlignment.Left;
            myPolygon.VerticalAlignment = VerticalAlignment.Center;

            PointCollection myPointCollection = new PointCollection();
            Point pLeftTop = new Point(x, y);
            Point pRightTop = new Point(x + szer, y);
            Point pRightBottom = new Point(x + szer, y + wys);
            Point pLeftBottom = new Point(x, y + wys);

            myPointCollection.Add(pLeftTop);
            myPointCollection.Add(pRightTop);
            myPointCollection.Add(pRightBottom);
            myPointCollection.Add(pLeftBottom);

            myPolygon.Points = myPointCollection;

            Overlay.SetPosition3D(myPolygon, pkt);
            Overlay.SetSide(myPolygon, bok);

            return myPolygon;
        }
        /// <summary>
        /// The overloads without pkt and bok return the same polygon with no Overlay values, so the
        /// caller must place it.
        /// </summary>
        public UIElement FillRectangle(LinearGradientBrush color, double x, double y, double szer, double wys)
        {
            Polygon myPolygon = new Polygon();

            myPolygon.Stroke = color; 
            myPolygon.Fill = color;
            myPolygon.StrokeThickness = 2;
            myPolygon.HorizontalAlignment = HorizontalAlignment.Left;
            myPolygon.VerticalAlignment = VerticalAlignment.Center;

            PointCollection myPointCollection = new PointCollection();
            Point pLeftTop = new Point(x, y);
            Point pRightTop = new Point(x + szer, y);
            Point pRightBottom = new Point(x + szer, y + wys);
            Point pLeftBottom = new Point(x, y + wys);

            myPointCollection.Add(pLeftTop);
            myPointCollection.Add(pRightTop);
            myPointCollection.Add(pRightBottom);
            myPointCollection.Add(pLeftBottom);

            myPolygon.Points = myPointCollection;

            return myPolygon;
        }

        public UIElement FillRectangle(SolidColorBrush color,double x, double y, double szer, double wys)
        {
            Polygon myPolygon = new Polygon();
            myPolygon.Stroke = color; 
            myPolygon.Fill = color;
            myPolygon.StrokeThickness = 2;
            myPolygon.HorizontalAlignment = HorizontalAlignment.Left;
            myPolygon.VerticalAlignment = VerticalAlignment.Center;

            PointCollection myPointCollection = new PointCollection();
            Point pLeftTop = new Point(x, y);
            Point pRightTop = new Point(x + szer, y);
            Point pRightBottom = new Point(x + szer, y + wys);
            Point pLeftBottom = new Point(x, y + wys);

            myPointCollection.Add(pLeftTop);
            myPointCollection.Add(pRightTop);
            myPointCollection.Add(pRightBottom);
            myPointCollection.Add(pLeftBottom);

            myPolygon.Points = myPointCollection;

            return myPolygon;
        }

        /// <summary>
        /// The points are joined in the given order and closed back to p1, so they must go round
        /// the shape; a crossing order draws a self-intersecting bow-tie.
        /// </summary>
        public UIElement FillPolygon(SolidColorBrush color, Point p1,Point p2,Point p3,Point p4, Point3D pkt, side bok)
        {
            Polygon myPolygon = new Polygon();
            myPolygon.Stroke =color; 
            myPolygon.Fill = color;
            myPolygon.StrokeThickness = 2;
            myPolygon.HorizontalAlignment = HorizontalAlignment.Left;
            myPolygon.VerticalAlignment = VerticalAlignment.Center;

            PointCollection myPointCollection = new PointCollection();

            myPointCollection.Add(p1);
            myPointCollection.Add(p2);
            myPointCollection.Add(p3);
            myPointCollection.Add(p4);

            myPolygon.Points = myPointCollection;

            Overlay.SetPosition3D(myPolygon, pkt);
            Overlay.SetSide(myPolygon, bok);

            return myPolygon;
        }
        /// <summary>
        /// The same ImageBrush is used for stroke and fill. With default brush settings the image
        /// is stretched over the polygon's bounding box, not warped to its four corners.
        /// </summary>
        public UIElement ColorMap(ImageBrush color,Point p1,Point p2,Point p3,Point p4)
        {
            Polygon myPolygon = new Polygon();
            myPolygon.Stroke = color; 
            myPolygon.Fill = color;
            myPolygon.StrokeThickness = 1;
            
            
            PointCollection myPointCollection = new PointCollection();       

            myPointCollection.Add(p1);
            myPointCollection.Add(p2);
            myPointCollection.Add(p3);
            myPointCollection.Add(p4);

            myPolygon.Points = myPointCollection;

            return myPolygon;
        }
        /// <summary>
        /// The foreach casts each ArrayList item to GeoLine, so an item of another type throws
        /// InvalidCastException. Each line becomes its own open two-point figure, all sharing one
        /// Path, brush and thickness. An empty list yields a Path with empty geometry.
        /// </summary>
        public UIElement DrawLines(ref ArrayList GlinesToDraw, SolidColorBrush mySolidColorBrush,double myThick)
        {
            PathGeometry myPathGeometry = new PathGeometry();
            Path myPath;

            foreach (GeoLine gemLine in GlinesToDraw)
            {
                // Create a figure and add it to the path geometry.
                PathFigure myPathFigure = new PathFigure();
                myPathFigure.StartPoint = gemLine.p1;

                // Create a LineSegment and add it to the figure.
                myPathFigure.Segments.Add(new LineSegment(gemLine.p2, true));

                // Add the figure to the PathGeometry.
                myPathGeometry.Figures.Add(myPathFigure);
            }
            myPath = new Path();
            myPath.Stroke =mySolidColorBrush;
            myPath.StrokeThickness = myThick;
            myPath.Data = myPathGeometry;

            return myPath;
        }

        /// <summary>
        /// Draws the same line set as DrawLines, but as a StreamGeometry, which is lighter because
        /// it cannot be edited after its context closes and is frozen before use.
        /// </summary>
        public UIElement StreamGeometry(ref ArrayList GlinesToDraw, SolidColorBrush mySolidColorBrush, double myThick)
        {
            Path pathElement = new Path();
            pathElement.Stroke = mySolidColorBrush;
            pathElement.StrokeThickness = myThick;

            // Create StreamGeometry
            StreamGeometry geometry = new StreamGeometry();
            geometry.FillRule = FillRule.EvenOdd;


            using (StreamGeometryContext context = geometry.Open())
            {
                foreach (GeoLine gemLine in GlinesToDraw)
                {
                    // Each line starts a new unfilled, open figure, so consecutive lines are never
                    // joined even when one's p2 equals the next one's p1.
                    context.BeginFigure(gemLine.p1, false, false);
                    context.LineTo(gemLine.p2, true, false);
                }
            }

            geometry.Freeze();
            pathElement.Data = geometry;

            return pathElement;
        }

    }
}
