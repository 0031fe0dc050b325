// Stand-in for the Objective-C side of macOS and of the app's native library (KNTreeItem, TreeRowView,
// MacUtils, NSScreenUtils): what answers the messages that libobjc.so (objc.c) forwards.
// Class and object handles are GCHandles of the objects below.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using AppKit;
using CoreGraphics;
using Foundation;

namespace ObjCRuntime
{
	static unsafe class ObjC
	{
		internal static readonly Obj Application = new Obj ("activationPolicy");

		/// <summary>
		/// Two fixed screen frames, unlike AppKit, where the screens are the displays attached.
		/// </summary>
		static readonly Screen [] screens = {
			new Screen (new CGRect (0, 0, 1440, 900)),
			new Screen (new CGRect (1440, 0, 1920, 1080)),
		};

		static readonly Dictionary<string, Obj> classes = new Dictionary<string, Obj> {
			["NSCoder"] = new ClassObj (() => new Obj ()),
			["NSMutableArray"] = new ClassObj (() => new MutableArray ()),
			["NSWindow"] = new ClassObj (() => new Window ()),
			["KNTreeItem"] = new ClassObj (() => new TreeItem ()),
			["TreeRowView"] = new ClassObj (() => new RowView ()),
			["MacUtils"] = new MacUtilsClass (),
			["NSScreenUtils"] = new ScreenUtilsClass (),
		};

		internal static IntPtr GetClass (string name)
		{
			return classes.TryGetValue (name, out var cls) ? cls.Self : IntPtr.Zero;
		}

		internal static Obj Get (IntPtr handle)
		{
			return (Obj) GCHandle.FromIntPtr (handle).Target;
		}

		internal static IntPtr Send (IntPtr self, string sel, IntPtr arg = default)
		{
			return Get (self).Send (sel, arg, default);
		}

		[UnmanagedCallersOnly]
		static IntPtr Dispatch (IntPtr self, IntPtr sel, IntPtr arg, double x, double y)
		{
			return Get (self).Send (Marshal.PtrToStringAnsi (sel), arg, new CGPoint (x, y));
		}

		[UnmanagedCallersOnly]
		static void DispatchStret (CGRect* rect, IntPtr self, IntPtr sel)
		{
			*rect = Get (self).SendStret (Marshal.PtrToStringAnsi (sel));
		}

		internal static void RegisterDispatchers (IntPtr library)
		{
			var register = (delegate* unmanaged<delegate* unmanaged<IntPtr, IntPtr, IntPtr, double, double, IntPtr>, delegate* unmanaged<CGRect*, IntPtr, IntPtr, void>, void>) NativeLibrary.GetExport (library, "objc_set_dispatchers");
			register (&Dispatch, &DispatchStret);
		}

		// An object; a property keeps the value its setter was given.
		internal class Obj
		{
			internal readonly IntPtr Self;
			internal NSObject Peer;
			/// <summary>
			/// Selectors that match a property name are compared ignoring case, unlike Objective-C,
			/// where selectors are case-sensitive.
			/// </summary>
			protected readonly Dictionary<string, IntPtr> Properties = new Dictionary<string, IntPtr> (StringComparer.OrdinalIgnoreCase);
			int references = 1;

			internal Obj (params string [] properties)
			{
				Self = GCHandle.ToIntPtr (GCHandle.Alloc (this));
				foreach (var name in properties)
					Properties [name] = IntPtr.Zero;
			}

			internal virtual IntPtr Send (string sel, IntPtr arg, CGPoint point)
			{
				if (Properties.TryGetValue (sel, out var value))
					return value;
				if (sel.StartsWith ("set") && sel.EndsWith (":") && Properties.ContainsKey (sel [3..^1])) {
					Properties [sel [3..^1]] = arg;
					return IntPtr.Zero;
				}
				switch (sel) {
				case "init":
					return Self;
				case "retain":
					references++;
					return Self;
				case "release":
					if (--references == 0)
						GCHandle.FromIntPtr (Self).Free ();
					return IntPtr.Zero;
				}
				// An unknown selector throws InvalidOperationException here, where the Objective-C
				// runtime raises NSInvalidArgumentException.
				throw Unrecognized (sel);
			}

			internal virtual CGRect SendStret (string sel)
			{
				throw Unrecognized (sel);
			}

			Exception Unrecognized (string sel)
			{
				return new InvalidOperationException ($"-[{GetType ().Name} {sel}]: unrecognized selector sent to instance 0x{Self:x}");
			}
		}

		internal class Str : Obj
		{
			internal readonly string Value;

			internal Str (string value)
			{
				Value = value;
			}
		}

		internal class Screen : Obj
		{
			internal readonly CGRect Frame;

			internal Screen (CGRect frame)
			{
				Frame = frame;
			}
		}

		internal class Window : Obj
		{
			internal static Window Front;
			internal string Title = "";
			internal CGRect Frame;
		}

		class MutableArray : Obj
		{
			internal readonly List<IntPtr> Items = new List<IntPtr> ();

			internal override IntPtr Send (string sel, IntPtr arg, CGPoint point)
			{
				switch (sel) {
				case "count":
					return Items.Count;
				case "objectAtIndex:":
					// An index past the end throws ArgumentOutOfRangeException here, where
					// NSMutableArray raises NSRangeException.
					return Items [(int) arg];
				case "addObject:":
					Items.Add (ObjC.Send (arg, "retain"));
					return IntPtr.Zero;
				}
				return base.Send (sel, arg, point);
			}
		}

		class TreeItem : Obj
		{
			internal TreeItem () : base ("Items", "Order")
			{
			}

			internal override IntPtr Send (string sel, IntPtr arg, CGPoint point)
			{
				switch (sel) {
				case "init":
					Properties ["Items"] = new MutableArray ().Self;
					return Self;
				case "isExpanded":
					return IntPtr.Zero;
				case "sort":
					var items = ((MutableArray) Get (Properties ["Items"])).Items;
					var sorted = items.OrderBy (item => (int) ObjC.Send (item, "Order")).ToList ();
					items.Clear ();
					items.AddRange (sorted);
					foreach (var item in items)
						ObjC.Send (item, "sort");
					return IntPtr.Zero;
				}
				return base.Send (sel, arg, point);
			}
		}

		class RowView : Obj
		{
			internal RowView () : base ("Tag")
			{
			}

			internal override IntPtr Send (string sel, IntPtr arg, CGPoint point)
			{
				return sel == "initWithCoder:" ? Self : base.Send (sel, arg, point);
			}
		}

		class ClassObj : Obj
		{
			readonly Func<Obj> alloc;

			internal ClassObj (Func<Obj> alloc)
			{
				this.alloc = alloc;
			}

			internal override IntPtr Send (string sel, IntPtr arg, CGPoint point)
			{
				return sel == "alloc" ? alloc ().Self : base.Send (sel, arg, point);
			}
		}

		class MacUtilsClass : ClassObj
		{
			bool loginItem;

			internal MacUtilsClass () : base (() => new Obj ())
			{
			}

			internal override IntPtr Send (string sel, IntPtr arg, CGPoint point)
			{
				switch (sel) {
				case "addAppAsLoginItem":
					loginItem = true;
					return IntPtr.Zero;
				case "deleteAppFromLoginItem":
					loginItem = false;
					return IntPtr.Zero;
				case "setStartAtLogin:":
					loginItem = (byte) arg != 0;
					return IntPtr.Zero;
				case "loginItemExists":
					return loginItem ? 1 : 0;
				case "hideIconInDock":
					return ObjC.Send (Application.Self, "setActivationPolicy:", (IntPtr) NSApplicationActivationPolicy.Accessory);
				case "showIconInDock":
					return ObjC.Send (Application.Self, "setActivationPolicy:", (IntPtr) NSApplicationActivationPolicy.Regular);
				case "computerId":
					return new Str (File.ReadAllText ("/etc/machine-id").Trim ()).Self;
				case "cpuBrandString":
					var model = File.ReadLines ("/proc/cpuinfo").FirstOrDefault (line => line.StartsWith ("model name"));
					return new Str (model?.Split (':', 2) [1].Trim () ?? RuntimeInformation.ProcessArchitecture.ToString ()).Self;
				case "frontMostWindow":
					return new Str (Window.Front?.Title ?? "").Self;
				}
				return base.Send (sel, arg, point);
			}

			internal override CGRect SendStret (string sel)
			{
				return sel == "frontMostWindowFrame" ? Window.Front?.Frame ?? default : base.SendStret (sel);
			}
		}

		class ScreenUtilsClass : ClassObj
		{
			internal ScreenUtilsClass () : base (() => new Obj ())
			{
			}

			internal override IntPtr Send (string sel, IntPtr arg, CGPoint point)
			{
				if (sel != "screenForPoint:")
					return base.Send (sel, arg, point);
				var screen = screens.FirstOrDefault (s => point.X >= s.Frame.X && point.X < s.Frame.X + s.Frame.Width
					&& point.Y >= s.Frame.Y && point.Y < s.Frame.Y + s.Frame.Height);
				return screen?.Self ?? IntPtr.Zero;
			}
		}
	}
}
