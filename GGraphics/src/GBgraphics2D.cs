/*
 * Builds WPF shapes and text and appends each one to the ObservableCollection given to the
 * constructor, which the instance keeps by reference as its display list. Each draw method creates
 * a new element and adds it at the end; nothing here removes or reorders elements. Line and path
 * methods take Points or GeoLine segments, while ellipses and text are placed by their top-left
 * corner through Canvas.Left and Canvas.Top. Translate and Scale touch only the first iGr
 * elements, a count fixed by SetTransformElementsNumber, so that must be called after the elements
 * to move are drawn.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Collections;

namespace GGraphics
{
    public class GBgraphics2D
    {
        public ObservableCollection<UIElement> myCanvas;
        /// <summary>
        /// Number of leading elements that Translate and Scale change; it stays 0, making both do
        /// nothing, until SetTransformElementsNumber is called.
        /// </summary>
        int _iGr;
        public GBgraphics2D(ObservableCollection<UIElement> CanvasDisplayList)
        {
            myCanvas = CanvasDisplayList;
        }
        /// <summary>
        /// Draws a solid segment 0.5 units thick.
        /// </summary>
        public void DrawLine(SolidColorBrush myPen, Point p1, Point p2)
        {
            Line line = new Line();
            line.Stroke = myPen;
            line.StrokeThickness = 0.5;
            line.X1 = p1.X;
            line.X2 = p2.X;
            line.Y1 = p1.Y;
            line.Y2 = p2.Y;
            myCanvas.Add(line);
        }
        public void DrawDashDotLine(SolidColorBrush myPen, Point p1, Point p2)
        {
            Line line = new Line();
            line.Stroke = myPen;
            line.StrokeThickness = 0.5;
            line.X1 = p1.X;
            line.X2 = p2.X;
            line.Y1 = p1.Y;
            line.Y2 = p2.Y;
            // WPF dash lengths are multiples of the stroke thickness, so at 0.5 this pattern is
            // 12.5 on, 5 off, 2.5 on, 5 off; the round caps lengthen each dash slightly into the
            // gaps.
            DoubleCollection dashes = new DoubleCollection();
            dashes.Add(25);
            dashes.Add(10);
            dashes.Add(5);
            dashes.Add(10);
            line.StrokeDashArray = dashes;
            line.StrokeDashCap = PenLineCap.Round;
            myCanvas.Add(line);
        }
        public void DrawDashLine(SolidColorBrush myPen, Point p1, Point p2)
        {
            Line line = new Line();
            line.Stroke = myPen;
            line.StrokeThickness = 0.5;
            line.X1 = p1.X;
            line.X2 = p2.X;
            line.Y1 = p1.Y;
            line.Y2 = p2.Y;
            // At thickness 0.5 this gives 10-unit dashes with 5-unit gaps.
            DoubleCollection dashes = new DoubleCollection();
            dashes.Add(20);
            dashes.Add(10);            
            line.StrokeDashArray = dashes;
            line.StrokeDashCap = PenLineCap.Round;
            myCanvas.Add(line);
        }

        /// <summary>
        /// Draws one unfilled outline through the points in order and closes it back to the first;
        /// an empty list throws at list[0], and a single point gives an empty figure.
        /// </summary>
        public void DrawMesh(ref List<Point> list)
        {
            Path myPath01 = new Path();
            myPath01.Stroke = Brushes.Black;
            myPath01.StrokeThickness = 0.2;
            StreamGeometry geometry01 = new StreamGeometry();
            geometry01.FillRule = FillRule.EvenOdd;
            using (StreamGeometryContext ctx = geometry01.Open())
            {
                ctx.BeginFigure(list[0], false, true);
                for (int i = 1; i < list.Count; i++)
                    ctx.LineTo(list[i], true /* is stroked */, false /* is smooth join */);
            }
            // Freezing makes the geometry unmodifiable, which lets WPF skip change tracking for
            // it.
            geometry01.Freeze();
            myPath01.Data = geometry01;
            myCanvas.Add(myPath01);
        }
        public void gDrawLine(SolidColorBrush myPen, double myThickness, Point p1, Point p2)
        {
            var gfx = new GeometryDrawing
            {
                Brush = myPen,
                Pen = new Pen(myPen, myThickness),
            };
            var mygfx = new LineGeometry(p1, p2);
            gfx.Geometry = mygfx;
        }
        /// <summary>
        /// Draws only the outline; p1 is the top-left of the bounding box, not the centre. For a
        /// circle of radius 5 centred at (20, 30), pass p1 = (15, 25) with width and height 10.
        /// </summary>
        public void DrawPie(SolidColorBrush mySolidColorBrush, double myThickness, Point p1, double Width, double Height)
        {
            Ellipse ellipse = new Ellipse();
            ellipse.StrokeThickness = myThickness;
            ellipse.Stroke = mySolidColorBrush;
            ellipse.Width = Width;
            ellipse.Height = Height;
            ellipse.SetValue(Canvas.LeftProperty, p1.X);
            ellipse.SetValue(Canvas.TopProperty, p1.Y);
            myCanvas.Add(ellipse);
        }
        /// <summary>
        /// Same placement as DrawPie, with separate brushes for the fill and the outline.
        /// </summary>
        public void FillPie(SolidColorBrush mySolidColorBrush, SolidColorBrush myStrokeColorBrush, double myThickness, Point p1, double Width, double Height)
        {
            Ellipse ellipse = new Ellipse();
            ellipse.Fill = mySolidColorBrush;
            ellipse.StrokeThickness = myThickness;
            ellipse.Stroke = myStrokeColorBrush;
            ellipse.Width = Width;
            ellipse.Height = Height;
            ellipse.SetValue(Canvas.LeftProperty, p1.X);
            ellipse.SetValue(Canvas.TopProperty, p1.Y);
            myCanvas.Add(ellipse);
        }

        /// <summary>
        /// P1 is the top-left corner of the text block; this and the other two overloads differ
        /// only in bold weight and background.
        /// </summary>
        public void DrawString(string text, double size, SolidColorBrush color, Point P1)
        {
            TextBlock t = new TextBlock();
            t.Text = text;
            t.FontSize = size;
            t.Foreground = color;
            Canvas.SetLeft(t, P1.X);
            Canvas.SetTop(t, P1.Y);
            myCanvas.Add(t);
        }

        public void DrawString(string text, double size, SolidColorBrush color, bool IsBold, Point P1)
        {
            TextBlock t = new TextBlock();
            t.Text = text;
            t.FontSize = size;
            t.Foreground = color;
            if (IsBold) t.FontWeight = FontWeights.Bold;
            Canvas.SetLeft(t, P1.X);
            Canvas.SetTop(t, P1.Y);
            myCanvas.Add(t);
        }

        public void DrawString(string text, double size, SolidColorBrush color, SolidColorBrush backcolor, bool IsBold, Point P1)
        {
            TextBlock t = new TextBlock();
            t.Text = text;
            t.FontSize = size;
            t.Foreground = color;
            t.Background = backcolor;
            if (IsBold) t.FontWeight = FontWeights.Bold;
            Canvas.SetLeft(t, P1.X);
            Canvas.SetTop(t, P1.Y);
            myCanvas.Add(t);
        }

        public void DrawAxisString(string text, Point P1)
        {
            TextBlock textBlock = new TextBlock();
            textBlock.Foreground = Brushes.Navy;
            textBlock.FontFamily = new FontFamily("Century Gothic");
            textBlock.FontSize = 16;
            textBlock.FontStretch = FontStretches.UltraExpanded;
            textBlock.FontStyle = FontStyles.Italic;
            textBlock.FontWeight = FontWeights.UltraBold;
            textBlock.LineHeight = double.NaN;
            // Padding moves the text 5 units right and 10 down from P1 inside the block.
            textBlock.Padding = new Thickness(5, 10, 5, 10);
            textBlock.TextAlignment = TextAlignment.Center;
            textBlock.TextWrapping = TextWrapping.Wrap;
            textBlock.Typography.NumeralStyle = FontNumeralStyle.OldStyle;
            textBlock.Typography.SlashedZero = true;
            textBlock.Text = text;

            Canvas.SetLeft(textBlock, P1.X);
            Canvas.SetTop(textBlock, P1.Y);
            myCanvas.Add(textBlock);
        }
        /// <summary>
        /// Adds four separate Line elements, so the element count grows by four. From (x, y) the
        /// outline extends szer in +X and wys in +Y, which on a canvas with Y pointing down lies
        /// below y. Example: x 0, y 10, szer 4, wys 3 spans (0,10) to (4,13).
        /// </summary>
        public void Rectangle(SolidColorBrush color, double x, double y, double szer, double wys)
        {
            Line top = new Line();
            Line right = new Line();
            Line left = new Line();
            Line bottom = new Line();
            top.Stroke = color;
            top.StrokeThickness = 1;
            right.Stroke = color;
            right.StrokeThickness = 1;
            left.Stroke = color;
            left.StrokeThickness = 1;
            bottom.Stroke = color;
            bottom.StrokeThickness = 1;
            top.X1 = x;
            top.X2 = x + szer;
            top.Y1 = y;
            top.Y2 = y;
            right.X1 = x + szer;
            right.X2 = x + szer;
            right.Y1 = y;
            right.Y2 = y + wys;
            bottom.X1 = x + szer;
            bottom.X2 = x;
            bottom.Y1 = y + wys;
            bottom.Y2 = y + wys;
            left.X1 = x;
            left.X2 = x;
            left.Y1 = y + wys;
            left.Y2 = y;
            myCanvas.Add(top);
            myCanvas.Add(right);
            myCanvas.Add(bottom);
            myCanvas.Add(left);
        }

        /// <summary>
        /// Same as Rectangle but extends wys in -Y, so the same numbers span (0,10) to (4,7), above
        /// y on screen.
        /// </summary>
        public void RectangleR(SolidColorBrush color, double x, double y, double szer, double wys)
        {
            Line top = new Line();
            Line right = new Line();
            Line left = new Line();
            Line bottom = new Line();
            top.Stroke = color;
            top.StrokeThickness = 1;
            right.Stroke = color;
            right.StrokeThickness = 1;
            left.Stroke = color;
            left.StrokeThickness = 1;
            bottom.Stroke = color;
            bottom.StrokeThickness = 1;
            top.X1 = x;
            top.X2 = x + szer;
            top.Y1 = y;
            top.Y2 = y;
            right.X1 = x + szer;
            right.X2 = x + szer;
            right.Y1 = y;
            right.Y2 = y - wys;
            bottom.X1 = x + szer;
            bottom.X2 = x;
            bottom.Y1 = y - wys;
            bottom.Y2 = y - wys;
            left.X1 = x;
            left.X2 = x;
            left.Y1 = y - wys;
            left.Y2 = y;
            myCanvas.Add(top);
            myCanvas.Add(right);
            myCanvas.Add(bottom);
            myCanvas.Add(left);
        }

        /// <summary>
        /// Fills the rectangle with corners (x,y) and (x+szer, y+wys); the 2-unit stroke in the
        /// same brush spreads 1 unit beyond each edge.
        /// </summary>
        public void FillRectangle(SolidColorBrush color, double x, double y, double szer, double wys)
        {
            Polygon polygon = new Polygon();
            polygon.Stroke = color;
            polygon.Fill = color;
            polygon.StrokeThickness = 2;
            polygon.HorizontalAlignment = HorizontalAlignment.Left;
            polygon.VerticalAlignment = VerticalAlignment.Center;
            PointCollection polygonPoints = new PointCollection();
            Point Point1 = new Point(x, y);
            Point Point2 = new Point(x + szer, y);
            Point Point3 = new Point(x + szer, y + wys);
            Point Point4 = new Point(x, y + wys);
            polygonPoints.Add(Point1);
            polygonPoints.Add(Point2);
            polygonPoints.Add(Point3);
            polygonPoints.Add(Point4);
            polygon.Points = polygonPoints;
            myCanvas.Add(polygon);

        }
        /// <summary>
        /// Same shape as the solid-colour overload, with the gradient used for both fill and
        /// stroke.
        /// </summary>
        public void FillRectangle(LinearGradientBrush color, double x, double y, double szer, double wys)
        {
            Polygon polygon = new Polygon();
            polygon.Stroke = color;
            polygon.Fill = color;
            polygon.StrokeThickness = 2;
            polygon.HorizontalAlignment = HorizontalAlignment.Left;
            polygon.VerticalAlignment = VerticalAlignment.Center;
            PointCollection polygonPoints = new PointCollection();
            Point Point1 = new Point(x, y);
            Point Point2 = new Point(x + szer, y);
            Point Point3 = new Point(x + szer, y + wys);
            Point Point4 = new Point(x, y + wys);
            polygonPoints.Add(Point1);
            polygonPoints.Add(Point2);
            polygonPoints.Add(Point3);
            polygonPoints.Add(Point4);
            polygon.Points = polygonPoints;
            myCanvas.Add(polygon);

        }

        /// <summary>
        /// Corners are joined in the given order and the last back to the first, so the points must
        /// go round the shape to avoid a crossed outline.
        /// </summary>
        public void FillPolygon(SolidColorBrush color, Point p1, Point p2, Point p3, Point p4)
        {
            Polygon polygon = new Polygon();
            polygon.Stroke = color;
            polygon.Fill = color;
            polygon.StrokeThickness = 2;
            polygon.HorizontalAlignment = HorizontalAlignment.Left;
            polygon.VerticalAlignment = VerticalAlignment.Center;
            PointCollection polygonPoints = new PointCollection();
            polygonPoints.Add(p1);
            polygonPoints.Add(p2);
            polygonPoints.Add(p3);
            polygonPoints.Add(p4);
            polygon.Points = polygonPoints;
            myCanvas.Add(polygon);
        }

        /// <summary>
        /// The image brush paints both the interior and the 1-unit outline of the quadrilateral.
        /// </summary>
        public void ColorMap(ImageBrush color, Point p1, Point p2, Point p3, Point p4)
        {
            Polygon polygon = new Polygon();
            polygon.Stroke = color;
            polygon.Fill = color;
            polygon.StrokeThickness = 1;
            PointCollection polygonPoints = new PointCollection();
            polygonPoints.Add(p1);
            polygonPoints.Add(p2);
            polygonPoints.Add(p3);
            polygonPoints.Add(p4);
            polygon.Points = polygonPoints;
            myCanvas.Add(polygon);
        }

        /// <summary>
        /// Puts every segment into one Path as its own open figure, so the whole list adds a single
        /// element; items that are not GeoLine throw on the cast in the loop, and an empty list
        /// still adds an empty path.
        /// </summary>
        public void DrawLines(ref ArrayList GlinesToDraw, SolidColorBrush mySolidColorBrush, double myThick)
        {
            PathGeometry myPathGeometry = new PathGeometry();
            Path myPath;
            foreach (GeoLine g in GlinesToDraw)
            {
                PathFigure myPathFigure = new PathFigure();
                myPathFigure.StartPoint = g.p1;
                myPathFigure.Segments.Add(new LineSegment(g.p2, true));
                myPathGeometry.Figures.Add(myPathFigure);
            }
            myPath = new Path();
            myPath.Stroke = mySolidColorBrush;
            myPath.StrokeThickness = myThick;
            myPath.Data = myPathGeometry;
            myCanvas.Add(myPath);
        }
        /// <summary>
        /// Gives the same picture as DrawLines using a frozen StreamGeometry; each segment is an
        /// unfilled, open figure.
        /// </summary>
        public void StreamGeometry(ref ArrayList GlinesToDraw, SolidColorBrush mySolidColorBrush, double myThick)
        {
            Path myPath02 = new Path();
            myPath02.Stroke = mySolidColorBrush;
            myPath02.StrokeThickness = myThick;
            StreamGeometry geometry02 = new StreamGeometry();
            geometry02.FillRule = FillRule.EvenOdd;
            using (StreamGeometryContext ctx = geometry02.Open())
            {
                foreach (GeoLine g in GlinesToDraw)
                {           
                    ctx.BeginFigure(g.p1, false, false);
                    ctx.LineTo(g.p2, true, false);
                }
            }
            geometry02.Freeze();
            myPath02.Data = geometry02;
            myCanvas.Add(myPath02);
        }
        //Applies a translation transformation to this GBgraphics2D object.
        public void Translate(double dx, double dy)
        {
            // The first element's current transform becomes the base for all, so differing
            // transforms on elements 1 to iGr-1 are replaced; an empty collection throws here.
            Transform tr1 = myCanvas[0].RenderTransform;
            TranslateTransform tr = new TranslateTransform(dx, dy);
            // The group applies the old transform, then the new translation: if element 0 was
            // shifted by (5, 0), Translate(0, 3) gives a net shift of (5, 3). Each call nests the
            // previous group inside a new one.
            TransformGroup trGroup = new TransformGroup();
            trGroup.Children.Add(tr1);
            trGroup.Children.Add(tr);
            for (int i = 0; i < _iGr; i++)
            {
                myCanvas[i].RenderTransform = trGroup;
            }
        }
        //Applies a scaling transformation to this GBgraphics2D object.
        public void Scale(double sc, Point pt)
        {
            Transform tr1 = myCanvas[0].RenderTransform;
            // Scales by sc about pt, mapping a point q to pt + sc*(q - pt) after the existing
            // transform; sc 2 about (10, 10) sends (12, 10) to (14, 10).
            ScaleTransform tr = new ScaleTransform(sc, sc, pt.X, pt.Y);
            TransformGroup trGroup = new TransformGroup();
            trGroup.Children.Add(tr1);
            trGroup.Children.Add(tr);
            for (int i = 0; i < _iGr; i++)
            {
                myCanvas[i].RenderTransform = trGroup;
            }
        }
        /// <summary>
        /// Records the current element count as the number Translate and Scale will affect;
        /// elements added later stay untransformed until this is called again.
        /// </summary>
        public void SetTransformElementsNumber()
        {
            _iGr = myCanvas.Count;
        }

        public int iGr
        {
            get { return _iGr; }
        }
    }

}
