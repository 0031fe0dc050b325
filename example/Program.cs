/*
 * Calls each binding once and prints what it returns: tree sorting, a row view built from a coder,
 * the login item, the Dock icon, machine and CPU names, the front-most window and the screen under
 * two points.
 */
using System;
using AppKit;
using aText.Mac;
using CoreGraphics;
using Foundation;

var root = new KNTreeItem ();
root.Items.Add (new KNTreeItem { Order = 3 });
root.Items.Add (new KNTreeItem { Order = 1 });
// The children were added with Order 3 and then 1, and the tests expect Sort to leave them
// ascending, so this prints 1, 3.
root.Sort ();
Console.WriteLine ($"Tree item: children ordered {root.Items [0].Order}, {root.Items [1].Order}; expanded: {root.IsExpanded ()}");

var row = new TreeRowView (new NSCoder ()) { Tag = 42 };
Console.WriteLine ($"Row view tag: {row.Tag}");

MacUtils.SetStartAtLogin (true);
Console.WriteLine ($"Start at login on, login item exists: {MacUtils.LoginItemExists}");
MacUtils.DeleteAppFromLoginItem ();
Console.WriteLine ($"Login item deleted, login item exists: {MacUtils.LoginItemExists}");

MacUtils.HideIconInDock ();
Console.WriteLine ($"Dock icon hidden, activation policy: {NSApplication.SharedApplication.ActivationPolicy}");
MacUtils.ShowIconInDock ();
Console.WriteLine ($"Dock icon shown, activation policy: {NSApplication.SharedApplication.ActivationPolicy}");

Console.WriteLine ($"Computer id: {MacUtils.ComputerId ()}");
Console.WriteLine ($"CPU: {MacUtils.CpuBrandString ()}");

var window = new NSWindow (new CGRect (100, 100, 640, 480), NSWindowStyle.Titled, NSBackingStore.Buffered, false);
window.Title = "Snippets";
window.MakeKeyAndOrderFront (null);
Console.WriteLine ($"Front-most window: {MacUtils.FrontMostWindow ()} at {MacUtils.FrontMostWindowFrame ()}");

Console.WriteLine ($"Screen for (2000, 500): {NSScreenUtils.ScreenForPoint (new CGPoint (2000, 500))?.Frame}");
// ScreenForPoint gives null for a point on no screen, so ?. and ?? print none instead of throwing.
Console.WriteLine ($"Screen for (-50, -50): {NSScreenUtils.ScreenForPoint (new CGPoint (-50, -50))?.Frame.ToString () ?? "none"}");
