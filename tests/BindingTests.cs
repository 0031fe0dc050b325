/*
 * xUnit tests that call each binding and check its answers: tree sorting, a row view from a coder,
 * login items, the Dock icon, machine and CPU names, the front-most window and screen lookup.
 * Login-item state, the activation policy and the front window are shared static state, and xUnit
 * runs one class's tests one at a time, so each test sets what it checks first.
 */
using System;
using System.IO;
using System.Linq;
using AppKit;
using aText.Mac;
using CoreGraphics;
using Foundation;
using Xunit;

namespace aText.Mac.Tests
{
	public class BindingTests
	{
		/// <summary>
		/// Adds the children in the order given, so Sort has something to reorder.
		/// </summary>
		static KNTreeItem Item (int order, params KNTreeItem [] children)
		{
			var item = new KNTreeItem { Order = order };
			foreach (var child in children)
				item.Items.Add (child);
			return item;
		}

		/// <summary>
		/// Reads each child's Order by index; Count and the indexer take nuint, hence the casts.
		/// </summary>
		static int [] Orders (KNTreeItem item)
		{
			return Enumerable.Range (0, (int) item.Items.Count).Select (i => item.Items [(nuint) i].Order).ToArray ();
		}

		[Fact]
		public void TreeItemsSortByOrderAtEveryLevel ()
		{
			var child = Item (2, Item (9), Item (-1));
			// Root children are 2 (child), -5, 2; sorted ascending they become -5, 2, 2.
			var root = Item (0, child, Item (-5), Item (2));
			root.Sort ();
			Assert.Equal (new [] { -5, 2, 2 }, Orders (root));
			// Only a stable sort keeps child, the first 2, ahead of the later 2, and Same also
			// needs the peer already held to come back, not a new wrapper.
			Assert.Same (child, root.Items [1]);
			// child's own children 9, -1 become -1, 9, so Sort reaches every level.
			Assert.Equal (new [] { -1, 9 }, Orders (child));
			Assert.False (root.IsExpanded ());
			// The Items setter refuses null with ArgumentNullException.
			Assert.Throws<ArgumentNullException> (() => root.Items = null);
		}

		[Fact]
		public void RowViewFromCoderKeepsItsTag ()
		{
			var row = new TreeRowView (new NSCoder ()) { Tag = 7 };
			Assert.Equal (7, row.Tag);
		}

		[Fact]
		public void StartAtLoginAddsTheLoginItemAndDeleteRemovesIt ()
		{
			MacUtils.SetStartAtLogin (true);
			Assert.True (MacUtils.LoginItemExists);
			MacUtils.DeleteAppFromLoginItem ();
			Assert.False (MacUtils.LoginItemExists);
		}

		[Fact]
		public void DockIconHidesAndShows ()
		{
			MacUtils.HideIconInDock ();
			Assert.Equal (NSApplicationActivationPolicy.Accessory, NSApplication.SharedApplication.ActivationPolicy);
			MacUtils.ShowIconInDock ();
			Assert.Equal (NSApplicationActivationPolicy.Regular, NSApplication.SharedApplication.ActivationPolicy);
		}

		[Fact]
		public void ComputerIdAndCpuName ()
		{
			// Passes only where /etc/machine-id exists; trailing whitespace is trimmed on both
			// sides.
			Assert.Equal (File.ReadAllText ("/etc/machine-id").Trim (), MacUtils.ComputerId ());
			Assert.NotEmpty (MacUtils.CpuBrandString ());
		}

		[Fact]
		public void FrontMostWindowIsTheLastOrderedFront ()
		{
			var window = new NSWindow (new CGRect (10, 20, 300, 200), NSWindowStyle.Titled, NSBackingStore.Buffered, false) { Title = "Snippets" };
			window.MakeKeyAndOrderFront (null);
			Assert.Equal ("Snippets", MacUtils.FrontMostWindow ());
			// CGRect has no Equals of its own, so this compares all four fields by the struct
			// default.
			Assert.Equal (new CGRect (10, 20, 300, 200), MacUtils.FrontMostWindowFrame ());
		}

		[Fact]
		public void ScreenForPointFindsTheScreenHoldingIt ()
		{
			// (2000, 1000) lies within x 1440 to 3360 and y 0 to 1080, the second screen.
			Assert.Equal (new CGRect (1440, 0, 1920, 1080), NSScreenUtils.ScreenForPoint (new CGPoint (2000, 1000)).Frame);
			// x 100 is on the first screen, but y 950 is past its height of 900, and x is left of
			// the second screen, so no screen holds it.
			Assert.Null (NSScreenUtils.ScreenForPoint (new CGPoint (100, 950)));
		}
	}
}
