using System;
using System.ComponentModel;
using Foundation;
using ObjCRuntime;
using AppKit;

namespace aText.Mac
{
	[Register ("TreeRowView", true)]
	public class TreeRowView : NSTableRowView
	{
		const string selTag = "Tag";
		const string selSetTag_ = "setTag:";

		static readonly IntPtr selTagHandle = Selector.GetHandle (selTag);
		static readonly IntPtr selSetTag_Handle = Selector.GetHandle (selSetTag_);
		static readonly IntPtr class_ptr = Class.GetHandle ("TreeRowView");

		public override IntPtr ClassHandle {
			get { return class_ptr; }
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public TreeRowView () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
			IntPtr initSelector = Selector.GetHandle ("init");
			if (IsDirectBinding)
				InitializeHandle (ApiDefinitions.Messaging.IntPtr_objc_msgSend (Handle, initSelector), "init");
			else
				InitializeHandle (ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (SuperHandle, initSelector), "init");
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("initWithCoder:")]
		public TreeRowView (NSCoder coder) : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
			IntPtr initSelector = Selector.GetHandle ("initWithCoder:");
			if (IsDirectBinding)
				InitializeHandle (ApiDefinitions.Messaging.IntPtr_objc_msgSend_IntPtr (Handle, initSelector, coder.Handle), "initWithCoder:");
			else
				InitializeHandle (ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper_IntPtr (SuperHandle, initSelector, coder.Handle), "initWithCoder:");
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected TreeRowView (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal TreeRowView (IntPtr handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		public virtual int Tag {
			[Export ("Tag")]
			get {
				if (IsDirectBinding)
					return ApiDefinitions.Messaging.int_objc_msgSend (Handle, selTagHandle);
				return ApiDefinitions.Messaging.int_objc_msgSendSuper (SuperHandle, selTagHandle);
			}
			[Export ("setTag:")]
			set {
				if (IsDirectBinding)
					ApiDefinitions.Messaging.void_objc_msgSend_int (Handle, selSetTag_Handle, value);
				else
					ApiDefinitions.Messaging.void_objc_msgSendSuper_int (SuperHandle, selSetTag_Handle, value);
			}
		}
	}
}
