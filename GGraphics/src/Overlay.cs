/*
 * Defines WPF attached properties that tag an element with two 3D points and a side value, with
 * static Get/Set pairs wrapping GetValue and SetValue on the target object.
 */
using System.Windows;
using System.Windows.Media.Media3D;
using System.Windows.Controls;

namespace GGraphics
{
	public class Overlay : DependencyObject
	{
		public static readonly DependencyProperty Position3DProperty = DependencyProperty.RegisterAttached(
			"Position3D",
			typeof(Point3D),
			typeof(Overlay)
		);
		public static readonly DependencyProperty SecondPosition3DProperty = DependencyProperty.RegisterAttached(
			"SecondPosition3D",
			typeof(Point3D),
			typeof(Overlay)
		);

		/// <summary>
		/// Registered under the name Direction3D, although its accessors are named GetSide and
		/// SetSide.
		/// </summary>
		public static readonly DependencyProperty SideProperty = DependencyProperty.RegisterAttached(
			"Direction3D",
			typeof(side),
			typeof(Overlay)
		);

		/// <summary>
		/// With no metadata supplied, an unset value reads back as the default Point3D, (0, 0, 0).
		/// </summary>
		public static Point3D GetPosition3D(DependencyObject obj)
		{
			return (Point3D)obj.GetValue(Position3DProperty);
		}

		public static Point3D GetSecondPosition3D(DependencyObject obj)
		{
			return (Point3D)obj.GetValue(SecondPosition3DProperty);
		}

		public static void SetPosition3D(DependencyObject obj, Point3D value)
		{
			obj.SetValue(Position3DProperty, value);
		}

		public static void SetSecondPosition3D(DependencyObject obj, Point3D value)
		{
			obj.SetValue(SecondPosition3DProperty, value);
		}

		public static side GetSide(DependencyObject obj)
		{
			return (side)obj.GetValue(SideProperty);
		}

		public static void SetSide(DependencyObject obj, side value)
		{
			obj.SetValue(SideProperty, value);
		}
	}
}
