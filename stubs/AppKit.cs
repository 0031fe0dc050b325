// Stand-in for Xamarin.Mac's AppKit: the members that the bindings, the example and the tests use.
// Screens, windows and the application are objects of the Objective-C side (ObjC.cs).
using System;
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace AppKit
{
	public enum NSApplicationActivationPolicy : long
	{
		Regular = 0,
		Accessory = 1,
	}

	[Flags]
	public enum NSWindowStyle : ulong
	{
		Titled = 1,
	}

	public enum NSBackingStore : ulong
	{
		Buffered = 2,
	}

	public class NSApplication : NSObject
	{
		public NSApplication (IntPtr handle) : base (handle)
		{
		}

		public static NSApplication SharedApplication {
			get { return Runtime.GetNSObject<NSApplication> (ObjC.Application.Self); }
		}

		public NSApplicationActivationPolicy ActivationPolicy {
			get { return (NSApplicationActivationPolicy) (long) ObjC.Send (Handle, "activationPolicy"); }
		}
	}

	public class NSScreen : NSObject
	{
		public NSScreen (IntPtr handle) : base (handle)
		{
		}

		public CGRect Frame {
			get { return ((ObjC.Screen) ObjC.Get (Handle)).Frame; }
		}
	}

	public class NSWindow : NSObject
	{
		/// <summary>
		/// Style, backing and defer are ignored here, unlike AppKit.
		/// </summary>
		public NSWindow (CGRect contentRect, NSWindowStyle aStyle, NSBackingStore bufferingType, bool deferCreation) : base (NSObjectFlag.Empty)
		{
			InitializeHandle (ObjC.Send (Handle, "init"), "initWithContentRect:styleMask:backing:defer:");
			Window.Frame = contentRect;
		}

		public override IntPtr ClassHandle {
			get { return Class.GetHandle ("NSWindow"); }
		}

		ObjC.Window Window {
			get { return (ObjC.Window) ObjC.Get (Handle); }
		}

		public string Title {
			get { return Window.Title; }
			set { Window.Title = value; }
		}

		/// <summary>
		/// Only records the window as front here, whereas AppKit also displays it and makes it key.
		/// </summary>
		public void MakeKeyAndOrderFront (NSObject sender)
		{
			ObjC.Window.Front = Window;
		}
	}

	public class NSTableRowView : NSObject
	{
		protected NSTableRowView (NSObjectFlag t) : base (t)
		{
		}

		public NSTableRowView (IntPtr handle) : base (handle)
		{
		}
	}
}
