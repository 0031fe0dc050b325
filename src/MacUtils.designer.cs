using System;
using System.ComponentModel;
using Foundation;
using ObjCRuntime;
using CoreFoundation;
using CoreGraphics;

namespace aText.Mac
{
	[Register ("MacUtils", true)]
	public class MacUtils : NSObject
	{
		const string selAddAppAsLoginItem = "addAppAsLoginItem";
		const string selComputerId = "computerId";
		const string selCpuBrandString = "cpuBrandString";
		const string selDeleteAppFromLoginItem = "deleteAppFromLoginItem";
		const string selFrontMostWindow = "frontMostWindow";
		const string selFrontMostWindowFrame = "frontMostWindowFrame";
		const string selHideIconInDock = "hideIconInDock";
		const string selLoginItemExists = "loginItemExists";
		const string selSetStartAtLogin_ = "setStartAtLogin:";
		const string selShowIconInDock = "showIconInDock";

		static readonly IntPtr selAddAppAsLoginItemHandle = Selector.GetHandle (selAddAppAsLoginItem);
		static readonly IntPtr selComputerIdHandle = Selector.GetHandle (selComputerId);
		static readonly IntPtr selCpuBrandStringHandle = Selector.GetHandle (selCpuBrandString);
		static readonly IntPtr selDeleteAppFromLoginItemHandle = Selector.GetHandle (selDeleteAppFromLoginItem);
		static readonly IntPtr selFrontMostWindowHandle = Selector.GetHandle (selFrontMostWindow);
		static readonly IntPtr selFrontMostWindowFrameHandle = Selector.GetHandle (selFrontMostWindowFrame);
		static readonly IntPtr selHideIconInDockHandle = Selector.GetHandle (selHideIconInDock);
		static readonly IntPtr selLoginItemExistsHandle = Selector.GetHandle (selLoginItemExists);
		static readonly IntPtr selSetStartAtLogin_Handle = Selector.GetHandle (selSetStartAtLogin_);
		static readonly IntPtr selShowIconInDockHandle = Selector.GetHandle (selShowIconInDock);
		static readonly IntPtr class_ptr = Class.GetHandle ("MacUtils");

		public override IntPtr ClassHandle {
			get { return class_ptr; }
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public MacUtils () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
			IntPtr initSelector = Selector.GetHandle ("init");
			if (IsDirectBinding)
				InitializeHandle (ApiDefinitions.Messaging.IntPtr_objc_msgSend (Handle, initSelector), "init");
			else
				InitializeHandle (ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (SuperHandle, initSelector), "init");
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected MacUtils (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal MacUtils (IntPtr handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		[Export ("addAppAsLoginItem")]
		public static void AddAppAsLoginItem ()
		{
			ApiDefinitions.Messaging.void_objc_msgSend (class_ptr, selAddAppAsLoginItemHandle);
		}

		[Export ("computerId")]
		public static string ComputerId ()
		{
			return CFString.FromHandle (ApiDefinitions.Messaging.IntPtr_objc_msgSend (class_ptr, selComputerIdHandle));
		}

		[Export ("cpuBrandString")]
		public static string CpuBrandString ()
		{
			return CFString.FromHandle (ApiDefinitions.Messaging.IntPtr_objc_msgSend (class_ptr, selCpuBrandStringHandle));
		}

		[Export ("deleteAppFromLoginItem")]
		public static void DeleteAppFromLoginItem ()
		{
			ApiDefinitions.Messaging.void_objc_msgSend (class_ptr, selDeleteAppFromLoginItemHandle);
		}

		[Export ("frontMostWindow")]
		public static string FrontMostWindow ()
		{
			return CFString.FromHandle (ApiDefinitions.Messaging.IntPtr_objc_msgSend (class_ptr, selFrontMostWindowHandle));
		}

		[Export ("frontMostWindowFrame")]
		public static CGRect FrontMostWindowFrame ()
		{
			CGRect frame;
			if (Runtime.IsARM64CallingConvention)
				frame = ApiDefinitions.Messaging.CGRect_objc_msgSend (class_ptr, selFrontMostWindowFrameHandle);
			else
				ApiDefinitions.Messaging.CGRect_objc_msgSend_stret (out frame, class_ptr, selFrontMostWindowFrameHandle);
			return frame;
		}

		[Export ("hideIconInDock")]
		public static void HideIconInDock ()
		{
			ApiDefinitions.Messaging.void_objc_msgSend (class_ptr, selHideIconInDockHandle);
		}

		[Export ("setStartAtLogin:")]
		public static void SetStartAtLogin (bool enabled)
		{
			ApiDefinitions.Messaging.void_objc_msgSend_bool (class_ptr, selSetStartAtLogin_Handle, enabled);
		}

		[Export ("showIconInDock")]
		public static void ShowIconInDock ()
		{
			ApiDefinitions.Messaging.void_objc_msgSend (class_ptr, selShowIconInDockHandle);
		}

		public static bool LoginItemExists {
			[Export ("loginItemExists")]
			get { return ApiDefinitions.Messaging.bool_objc_msgSend (class_ptr, selLoginItemExistsHandle); }
		}
	}
}
