// Stand-in for Xamarin.Mac's Foundation: the members that the bindings, the example and the tests use.
// A managed peer holds the handle of an object of the Objective-C side (ObjC.cs).
using System;
using ObjCRuntime;

namespace Foundation
{
	public sealed class NSObjectFlag
	{
		public static readonly NSObjectFlag Empty = new NSObjectFlag ();

		NSObjectFlag ()
		{
		}
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name, bool isWrapper)
		{
		}
	}

	[AttributeUsage (AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property)]
	public sealed class ExportAttribute : Attribute
	{
		public ExportAttribute (string selector)
		{
		}

		public ExportAttribute (string selector, ArgumentSemantic semantic)
		{
		}
	}

	public class NSObject : INativeObject, IDisposable
	{
		public IntPtr Handle { get; private set; }

		public virtual IntPtr ClassHandle {
			get { return Class.GetHandle ("NSObject"); }
		}

		protected internal bool IsDirectBinding { get; set; }

		// The stand-in keeps no class tree: a message to super goes to the object itself.
		protected IntPtr SuperHandle {
			get { return Handle; }
		}

		protected NSObject (NSObjectFlag x)
		{
			Handle = ObjC.Send (ClassHandle, "alloc");
		}

		public NSObject (IntPtr handle)
		{
			InitializeHandle (ObjC.Send (handle, "retain"), null);
		}

		/// <summary>
		/// The init selector is ignored and a zero handle is not checked here, while Xamarin.Mac's
		/// version throws on a zero handle and names the selector.
		/// </summary>
		protected void InitializeHandle (IntPtr handle, string initSelector)
		{
			Handle = handle;
			ObjC.Get (handle).Peer = this;
		}

		protected void MarkDirty ()
		{
		}

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing)
		{
			if (Handle == IntPtr.Zero)
				return;
			ObjC.Get (Handle).Peer = null;
			ObjC.Send (Handle, "release");
			Handle = IntPtr.Zero;
		}
	}

	public class NSCoder : NSObject
	{
		public NSCoder () : base (NSObjectFlag.Empty)
		{
			InitializeHandle (ObjC.Send (Handle, "init"), "init");
		}

		public override IntPtr ClassHandle {
			get { return Class.GetHandle ("NSCoder"); }
		}
	}

	public class NSMutableArray<T> : NSObject where T : NSObject
	{
		public NSMutableArray (params T [] values) : base (NSObjectFlag.Empty)
		{
			InitializeHandle (ObjC.Send (Handle, "init"), "init");
			foreach (var value in values)
				Add (value);
		}

		public NSMutableArray (IntPtr handle) : base (handle)
		{
		}

		public override IntPtr ClassHandle {
			get { return Class.GetHandle ("NSMutableArray"); }
		}

		public nuint Count {
			get { return (nuint) ObjC.Send (Handle, "count"); }
		}

		public T this [nuint index] {
			get { return Runtime.GetNSObject<T> (ObjC.Send (Handle, "objectAtIndex:", (IntPtr) index)); }
		}

		public void Add (T obj)
		{
			ObjC.Send (Handle, "addObject:", obj.GetNonNullHandle ("obj"));
		}
	}
}
