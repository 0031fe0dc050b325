using System;
using System.ComponentModel;
using Foundation;
using ObjCRuntime;
using AppKit;

namespace aText.Mac
{
	[Register ("NSScreenUtils", true)]
	public class NSScreenUtils : NSObject
	{
		const string selScreenForPoint_ = "screenForPoint:";

		static readonly IntPtr selScreenForPoint_Handle = Selector.GetHandle (selScreenForPoint_);
		static readonly IntPtr class_ptr = Class.GetHandle ("NSScreenUtils");

		public override IntPtr ClassHandle {
			get { return class_ptr; }
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public NSScreenUtils () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
			IntPtr initSelector = Selector.GetHandle ("init");
			if (IsDirectBinding)
				InitializeHandle (ApiDefinitions.Messaging.IntPtr_objc_msgSend (Handle, initSelector), "init");
			else
				InitializeHandle (ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (SuperHandle, initSelector), "init");
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected NSScreenUtils (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal NSScreenUtils (IntPtr handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		[Export ("screenForPoint:")]
		public static NSScreen ScreenForPoint(CoreGraphics.CGPoint point)
		{
			return Runtime.GetNSObject<NSScreen> (ApiDefinitions.Messaging.IntPtr_objc_msgSend_CGPoint (class_ptr, selScreenForPoint_Handle, point));
		}
	}
}
