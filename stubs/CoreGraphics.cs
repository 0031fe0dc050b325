// Stand-in for Xamarin.Mac's CoreGraphics and CoreFoundation: the members that the bindings, the example and the tests use.
using System.Runtime.InteropServices;
using ObjCRuntime;

namespace CoreGraphics
{
	[StructLayout (LayoutKind.Sequential)]
	public struct CGPoint
	{
		public double X;
		public double Y;

		public CGPoint (double x, double y)
		{
			X = x;
			Y = y;
		}
	}

	[StructLayout (LayoutKind.Sequential)]
	public struct CGRect
	{
		public double X;
		public double Y;
		public double Width;
		public double Height;

		public CGRect (double x, double y, double width, double height)
		{
			X = x;
			Y = y;
			Width = width;
			Height = height;
		}

		public override string ToString ()
		{
			return $"{{X={X},Y={Y},Width={Width},Height={Height}}}";
		}
	}
}

namespace CoreFoundation
{
	public static class CFString
	{
		public static string FromHandle (System.IntPtr handle)
		{
			// Reads the text of a Str object of ObjC.cs, not of a real CFString.
			return handle == System.IntPtr.Zero ? null : ((ObjC.Str) ObjC.Get (handle)).Value;
		}
	}
}
