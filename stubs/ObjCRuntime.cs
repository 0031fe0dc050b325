// Stand-in for Xamarin.Mac's ObjCRuntime: selectors, classes and peers of the Objective-C side (ObjC.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Loader;
using Foundation;

namespace ObjCRuntime
{
	public enum ArgumentSemantic
	{
		Assign = 0,
	}

	public interface INativeObject
	{
		IntPtr Handle { get; }
	}

	public static class NativeObjectExtensions
	{
		public static IntPtr GetNonNullHandle (this INativeObject self, string argumentName)
		{
			if (self == null)
				throw new ArgumentNullException (argumentName);
			return self.Handle;
		}
	}

	public static class Selector
	{
		static readonly Dictionary<string, IntPtr> selectors = new Dictionary<string, IntPtr> ();

		// A SEL is a C string of the selector's name.
		public static IntPtr GetHandle (string name)
		{
			if (!selectors.TryGetValue (name, out var handle))
				selectors [name] = handle = Marshal.StringToHGlobalAnsi (name);
			return handle;
		}
	}

	public static class Class
	{
		const string LibObjC = "/usr/lib/libobjc.dylib";

		// Points the bindings' libobjc at the stand-in's libobjc.so, and registers the Objective-C side there.
		static Class ()
		{
			var library = NativeLibrary.Load (Path.Combine (Path.GetDirectoryName (typeof (Class).Assembly.Location), "libobjc.so"));
			AssemblyLoadContext.Default.ResolvingUnmanagedDll += (assembly, name) => name == LibObjC ? library : IntPtr.Zero;
			ObjC.RegisterDispatchers (library);
		}

		public static IntPtr GetHandle (string name)
		{
			// Knows only the classes in ObjC.cs's table, where Xamarin.Mac asks the Objective-C
			// runtime.
			return ObjC.GetClass (name);
		}
	}

	public static class Runtime
	{
		/// <summary>
		/// Fixed at false here, while Xamarin.Mac sets it true in ARM64 processes.
		/// </summary>
		public static readonly bool IsARM64CallingConvention = false;

		public static T GetNSObject<T> (IntPtr handle) where T : NSObject
		{
			if (handle == IntPtr.Zero)
				return null;
			if (ObjC.Get (handle).Peer is T peer)
				return peer;
			return (T) Activator.CreateInstance (typeof (T), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object [] { handle }, null);
		}
	}
}
