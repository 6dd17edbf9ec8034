/*
 * Gives frmSite two toolbar click handlers and a large set of static helpers. Each helper forwards
 * a single member read or write, event subscription, constructor or call to a Windows Forms,
 * SourceGrid, Types, Format, Table, Persist or Controls.Theme object. The handlers stop when Bind
 * is null. Otherwise they resolve the bound site's system, take its prototype group or user, and
 * pass that to the factory's Activate overloads along with a text argument. The helpers keep no
 * state, and each returns exactly what the forwarded member returns. Some depend on library call
 * order, such as MoveNext before Current, or SuspendLayout and BeginInit paired with their closing
 * calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Controls;
using Forms;
using Format;
using Table;
using DevAge.ComponentModel;
using UI;
using Types;

namespace Forms
{
    public partial class frmSite : Form
    {
        #region Events
        /// <summary>
        /// Resolves Bind to its system through GetSiteSystem, takes that system's protoGroup, and
        /// hands it to the form's Factory through ActivateGroup.
        /// </summary>
        private void OpenProtoGroup_Click(object sender, EventArgs e)
        {
            #region implementation
            if (Bind == null)
            {
                return;
            }
            // Evaluated inside out: GetSiteSystem runs first, then GetProtoGroup, then
            // ActivateGroup. Nothing here checks the group it returns, so that value reaches the
            // factory as is.
            ActivateGroup(Factory, GetProtoGroup(GetSiteSystem(Bind)), Module.bm<string>(1431522459u));
            #endregion
        }
        /// <summary>
        /// This mirrors the handler above but opens a user view from the system's protoUser. It has
        /// the same null guard on Bind, and both handlers must keep it, because GetSiteSystem dereferences
        /// the site without a check.
        /// </summary>
        private void OpenProtoUser_Click(object sender, EventArgs e)
        {
            #region implementation
            if (Bind == null)
            {
                return;
            }
            // Same chain as the group handler, using GetProtoUser and ActivateUser. The text
            // argument comes from a different Module call than the group handler's.
            ActivateUser(Factory, GetProtoUser(GetSiteSystem(Bind)), Module.bq<string>(2400310942u));
            #endregion
        }
        #endregion
        #region Series 2
        /// <summary>
        /// GetSystem and GetSiteSystem have identical bodies, and both throw NullReferenceException when the site
        /// is null. Callers are expected to check Bind first.
        /// </summary>
        internal static Types.System GetSystem(Types.Site site)
        {
            return site.System;
        }

        internal static Types.System GetSiteSystem(Types.Site site)
        {
            return site.System;
        }

        /// <summary>
        /// StartPosition is only read when the form is first shown, so this must run before Show or
        /// ShowDialog to have any effect.
        /// </summary>
        internal static void SetStartPosition(Form form, FormStartPosition position)
        {
            form.StartPosition = position;
        }

        /// <summary>
        /// Delegate.Combine returns the other argument when one is null, and null when both are.
        /// Otherwise it returns a new delegate whose invocation list is source's followed by
        /// value's, so the caller must store the return value.
        /// </summary>
        internal static Delegate CombineDelegates(Delegate source, Delegate value)
        {
            return Delegate.Combine(source, value);
        }

        internal static UI.Frame GetFrame(Types.Site site)
        {
            return site.Frame;
        }

        /// <summary>
        /// Each call adds one more subscription. Subscribing the same handler twice makes it run
        /// twice per event.
        /// </summary>
        internal static void AddLocationChanged(Control control, EventHandler handler)
        {
            control.LocationChanged += handler;
        }

        internal static void AddSizeChanged(Control control, EventHandler handler)
        {
            // SizeChanged fires on every resize step while an edge is being dragged, not only once
            // resizing ends.
            control.SizeChanged += handler;
        }

        internal static void AddDoubleClick(Control control, EventHandler handler)
        {
            // DoubleClick supplies plain EventArgs with no button or position. AddMouseDoubleClick
            // subscribes to the event that carries MouseEventArgs instead.
            control.DoubleClick += handler;
        }

        /// <summary>
        /// Goes through Format.Factory.Site, while NewSiteFormat calls the Format.Site constructor
        /// directly. Both pass the site and the two booleans in the same order.
        /// </summary>
        internal static Format.Site CreateSiteFormat(Types.Site site, bool first, bool second)
        {
            return Format.Factory.Site(site, first, second);
        }

        internal static Type GetObjectType(object value)
        {
            // GetType returns the runtime type, so a value typed as object still yields its
            // concrete class. A null value throws NullReferenceException.
            return value.GetType();
        }

        internal static PropertyDescriptorCollection GetTypeProperties(Type type)
        {
            // Looks properties up by type rather than by instance, so any per-instance custom type
            // descriptor is not consulted.
            return TypeDescriptor.GetProperties(type);
        }

        internal static System.Collections.IEnumerator GetPropertyEnumerator(PropertyDescriptorCollection properties)
        {
            // The enumerator starts before the first item, so MoveNext must return true before
            // GetCurrent is read.
            return properties.GetEnumerator();
        }

        internal static object GetCurrent(System.Collections.IEnumerator enumerator)
        {
            // Current is only defined after MoveNext has returned true. The object must be cast by
            // the caller, for example to PropertyDescriptor, which is a MemberDescriptor, before
            // GetDescriptorName or GetDisplayName.
            return enumerator.Current;
        }

        internal static string GetDescriptorName(MemberDescriptor descriptor)
        {
            // Name is the programmatic member name. DisplayName comes from a DisplayNameAttribute
            // when one is present and otherwise equals Name, so comparing the two with
            // StringsDiffer shows whether a display name was set.
            return descriptor.Name;
        }

        internal static string GetDisplayName(MemberDescriptor descriptor)
        {
            return descriptor.DisplayName;
        }

        /// <summary>
        /// True for both null and the empty string, unlike StringsEqual and StringsDiffer, which
        /// treat null and empty as different values.
        /// </summary>
        internal static bool IsNullOrEmpty(string value)
        {
            return string.IsNullOrEmpty(value);
        }

        internal static bool StringsDiffer(string left, string right)
        {
            // String inequality compares characters by ordinal value: StringsDiffer("Site",
            // "site") is true and StringsDiffer(null, null) is false.
            return left != right;
        }

        internal static bool MoveNext(System.Collections.IEnumerator enumerator)
        {
            // Returns false once the items are exhausted, and from then on GetCurrent must not be
            // called.
            return enumerator.MoveNext();
        }

        internal static void DisposeOf(IDisposable disposable)
        {
            // Calling Dispose through a null reference throws NullReferenceException, so this must
            // only receive a non-null object.
            disposable.Dispose();
        }

        internal static Types.Protocols GetProtocol(Types.System system)
        {
            return system.Protocol;
        }

        internal static void SetEnabled(ToolStripItem item, bool value)
        {
            // A disabled item stays visible but ignores clicks, whereas SetVisible hides it
            // entirely.
            item.Enabled = value;
        }

        internal static void SetHistoryContainer(global::Controls.History history, Types.IContainer container)
        {
            // Only assigns the Container property. SetHistoryDataSource instead passes the site
            // and the container together to SetDataSource in one call.
            history.Container = container;
        }

        internal static void SetHistoryDataSource(global::Controls.History history, Types.Site site, Types.IContainer container)
        {
            history.SetDataSource(site, container);
        }

        internal static Types.Store GetStore(Types.System system)
        {
            return system.Store;
        }

        /// <summary>
        /// Combines a protocol and a store into one IFormat. That IFormat then turns numeric IDs
        /// into text through FormatSystemID and FormatSiteID.
        /// </summary>
        internal static Format.IFormat CreateFormat(Types.Protocols protocol, Types.Store store)
        {
            return Format.Factory.Format(protocol, store);
        }

        internal static uint GetSystemID(Types.System system)
        {
            return system.ID;
        }

        internal static string FormatSystemID(Format.IFormat format, uint id)
        {
            return format.System(id);
        }

        /// <summary>
        /// Site IDs are ushort, so they run from 0 to 65535, while system IDs are uint; each goes
        /// through its own IFormat method.
        /// </summary>
        internal static ushort GetSiteID(Types.Site site)
        {
            return site.ID;
        }

        internal static string FormatSiteID(Format.IFormat format, ushort id)
        {
            return format.Site(id);
        }

        internal static string GetLabel(Types.Basic item)
        {
            return item.Label;
        }

        /// <summary>
        /// string.Format throws FormatException if the format refers to an index above {2}. Null
        /// arguments render as empty text, so FormatText("{0}-{1}-{2}", "A", null, 7) gives "A--7".
        /// </summary>
        internal static string FormatText(string format, object arg0, object arg1, object arg2)
        {
            return string.Format(format, arg0, arg1, arg2);
        }

        internal static void SetText(Control control, string text)
        {
            control.Text = text;
        }

        /// <summary>
        /// Shows the properties of one object. SetSelectedObjects takes an array instead and shows
        /// only the properties the objects have in common.
        /// </summary>
        internal static void SetSelectedObject(PropertyGrid grid, object value)
        {
            grid.SelectedObject = value;
        }

        internal static Format.SiteInfo NewSiteInfo(Types.Site site)
        {
            return new Format.SiteInfo(site);
        }

        /// <summary>
        /// ReadOnly is declared on GridVirtual, the base of SourceGrid's DataGrid, so this helper
        /// and IsReadOnly accept any such grid.
        /// </summary>
        internal static void SetReadOnly(SourceGrid.GridVirtual grid, bool value)
        {
            grid.ReadOnly = value;
        }

        /// <summary>
        /// MouseClick carries MouseEventArgs, so a handler can read the button with GetButton and
        /// the point with GetMouseLocation.
        /// </summary>
        internal static void AddMouseClick(Control control, MouseEventHandler handler)
        {
            control.MouseClick += handler;
        }

        internal static void AddMouseDoubleClick(Control control, MouseEventHandler handler)
        {
            control.MouseDoubleClick += handler;
        }

        /// <summary>
        /// ChannelP25, ChannelMixed and ChannelAnalog are three table types, and each is built from
        /// the site alone.
        /// </summary>
        internal static Table.ChannelP25 NewChannelP25Table(Types.Site site)
        {
            return new Table.ChannelP25(site);
        }

        internal static void SetDataSource(SourceGrid.DataGrid grid, IBoundList list)
        {
            // Replaces the grid's bound list. GetDataSource reads the same property back, and
            // GetCount gives the number of items in it.
            grid.DataSource = list;
        }

        internal static Table.ChannelMixed NewChannelMixedTable(Types.Site site)
        {
            return new Table.ChannelMixed(site);
        }

        internal static Table.ChannelAnalog NewChannelAnalogTable(Types.Site site)
        {
            return new Table.ChannelAnalog(site);
        }
        #endregion
        #region Series 3
        /// <summary>
        /// Format.Site keeps the Types.Site it was built from in Bind, and this reads that link
        /// back.
        /// </summary>
        internal static Types.Site GetBoundSite(Format.Site site)
        {
            return site.Bind;
        }

        internal static UI.Grid GetChannelLayout(Types.Site site)
        {
            return site.uiChannels;
        }

        /// <summary>
        /// Applies a stored column layout, such as uiChannels, uiCalls, uiPeers, uiPatches or
        /// uiBandplans, to the grid through Controls.Theme.
        /// </summary>
        internal static void ApplyLayout(SourceGrid.DataGrid grid, UI.Grid layout)
        {
            global::Controls.Theme.Apply(grid, layout);
        }

        internal static bool IsReadOnly(SourceGrid.GridVirtual grid)
        {
            return grid.ReadOnly;
        }

        internal static void SetImage(ToolStripItem item, global::System.Drawing.Image image)
        {
            item.Image = image;
        }
        #endregion
        #region Series 4
        /// <summary>
        /// Like the channel, peer and band tables, the call table is built from the site, and its
        /// layout is read from the same site.
        /// </summary>
        internal static Table.Call NewCallTable(Types.Site site)
        {
            return new Table.Call(site);
        }

        internal static UI.Grid GetCallLayout(Types.Site site)
        {
            return site.uiCalls;
        }
        #endregion
        #region Series 5
        /// <summary>
        /// Split is the stored splitter position for this site. It is read back into the split
        /// container when the form is laid out, and SetSplit writes it back.
        /// </summary>
        internal static int GetSplit(Types.Site site)
        {
            return site.Split;
        }

        internal static SourceGrid.DataGridRows GetRows(SourceGrid.DataGrid grid)
        {
            return grid.Rows;
        }

        internal static int GetHeaderHeight(SourceGrid.DataGridRows rows)
        {
            return rows.HeaderHeight;
        }

        /// <summary>
        /// SplitterDistance is in pixels, measured from the left or the top edge depending on the
        /// container's orientation.
        /// </summary>
        internal static void SetSplitterDistance(SplitContainer container, int distance)
        {
            container.SplitterDistance = distance;
        }

        /// <summary>
        /// PeerP25 and PeerSite are two table types built from the same site.
        /// </summary>
        internal static Table.PeerP25 NewPeerP25Table(Types.Site site)
        {
            return new Table.PeerP25(site);
        }

        internal static Table.PeerSite NewPeerSiteTable(Types.Site site)
        {
            return new Table.PeerSite(site);
        }

        internal static UI.Grid GetPeerLayout(Types.Site site)
        {
            return site.uiPeers;
        }
        #endregion
        #region Series 6
        /// <summary>
        /// Returns the system's Delegate member, which is itself a Types.System.
        /// </summary>
        internal static Types.System GetDelegateSystem(Types.System system)
        {
            return system.Delegate;
        }

        internal static Table.Patch NewPatchTable(Types.System system)
        {
            return new Table.Patch(system);
        }

        /// <summary>
        /// The patch layout is read from the site, although NewPatchTable builds its table from a
        /// system.
        /// </summary>
        internal static UI.Grid GetPatchLayout(Types.Site site)
        {
            return site.uiPatches;
        }
        #endregion
        #region Series 7
        internal static Table.Band NewBandTable(Types.Site site)
        {
            return new Table.Band(site);
        }

        internal static UI.Grid GetBandplanLayout(Types.Site site)
        {
            return site.uiBandplans;
        }

        /// <summary>
        /// Band plans only apply to protocols this check accepts. When it fails, the band plans tab
        /// is removed from the tab pages with RemoveTabPage.
        /// </summary>
        internal static bool SupportsBands(Types.Protocols protocol)
        {
            return Types.Band.Supports(protocol);
        }
        #endregion
        #region Series 8
        internal static TabControl.TabPageCollection GetTabPages(TabControl tabs)
        {
            return tabs.TabPages;
        }

        internal static void RemoveTabPage(TabControl.TabPageCollection pages, TabPage page)
        {
            // Remove on a page that isn't in the collection does nothing. HasTabPage can test membership
            // before the page is added back.
            pages.Remove(page);
        }
        #endregion
        #region Series 9
        internal static UI.Info GetInfo(Types.Site site)
        {
            return site.Info;
        }

        internal static void ApplyInfo(PropertyGrid grid, UI.Info info)
        {
            global::Controls.Theme.Apply(grid, info);
        }

        internal static UI.Info NewInfo()
        {
            return new UI.Info();
        }
        #endregion
        #region Class 1
        /// <summary>
        /// Store, container and factory form a chain: GetContainer and then GetFactory yield the
        /// IFactory that JournalSite, CloseSite and the Activate helpers call.
        /// </summary>
        internal static Types.IContainer GetContainer(Types.Store store)
        {
            return store.Container;
        }

        internal static Types.IFactory GetFactory(Types.IContainer container)
        {
            return container.Factory;
        }

        /// <summary>
        /// Records the text against the site through the factory's Journal method.
        /// </summary>
        internal static void JournalSite(Types.IFactory factory, Types.Site site, string text)
        {
            factory.Journal(site, text);
        }

        /// <summary>
        /// Two-argument overload. An index above {1} in the format throws FormatException.
        /// </summary>
        internal static string FormatText(string format, object arg0, object arg1)
        {
            return string.Format(format, arg0, arg1);
        }
        #endregion
        #region Class 2
        internal static Format.Site NewSiteFormat(Types.Site site, bool first, bool second)
        {
            return new Format.Site(site, first, second);
        }
        #endregion
        #region Class 3
        /// <summary>
        /// An array that holds a null element makes the PropertyGrid throw ArgumentException.
        /// </summary>
        internal static void SetSelectedObjects(PropertyGrid grid, object[] values)
        {
            grid.SelectedObjects = values;
        }
        #endregion
        #region Class 4
        internal static void SetVisible(ToolStripItem item, bool value)
        {
            item.Visible = value;
        }
        #endregion
        #region Class 5
        internal static bool StringsEqual(string left, string right)
        {
            // Uses the same ordinal, null-aware comparison as StringsDiffer, with the opposite
            // result.
            return left == right;
        }
        #endregion
        #region Class 6
        internal static CloseReason GetCloseReason(FormClosingEventArgs args)
        {
            // The close reason tells a user close apart from shutdown and owner closes. Setting
            // Cancel with SetCancel only keeps the form open for reasons where Windows Forms honours the
            // cancel.
            return args.CloseReason;
        }

        /// <summary>
        /// FormClosingEventArgs derives from CancelEventArgs, so the args of a closing handler can
        /// be passed straight in; setting true stops the close.
        /// </summary>
        internal static void SetCancel(System.ComponentModel.CancelEventArgs args, bool value)
        {
            args.Cancel = value;
        }

        /// <summary>
        /// One-argument overload, so FormatText("Site {0}", 12) gives "Site 12".
        /// </summary>
        internal static string FormatText(string format, object arg0)
        {
            return string.Format(format, arg0);
        }

        /// <summary>
        /// Delegate.Remove takes out the last occurrence of value's invocation list and returns
        /// null when nothing is left. Removing a handler that was added twice therefore leaves one
        /// copy.
        /// </summary>
        internal static Delegate RemoveDelegate(Delegate source, Delegate value)
        {
            return Delegate.Remove(source, value);
        }

        /// <summary>
        /// While the window is minimized or maximized, GetLocation and GetSize do not give its
        /// normal bounds, so check the state before keeping those values.
        /// </summary>
        internal static FormWindowState GetWindowState(Form form)
        {
            return form.WindowState;
        }

        internal static global::System.Drawing.Point GetLocation(Form form)
        {
            return form.Location;
        }

        /// <summary>
        /// ApplyOptions has three overloads, for TabControl, PropertyGrid and DataGrid. C# picks
        /// one from the argument's declared type at compile time, so a control must be passed as
        /// its own type.
        /// </summary>
        internal static void ApplyOptions(TabControl tabs, Format.Options options)
        {
            global::Controls.Theme.Apply(tabs, options);
        }

        internal static void ApplyOptions(PropertyGrid grid, Format.Options options)
        {
            global::Controls.Theme.Apply(grid, options);
        }

        /// <summary>
        /// Contains matches by reference, so only the exact TabPage instance is found.
        /// </summary>
        internal static bool HasTabPage(TabControl.TabPageCollection pages, TabPage page)
        {
            return pages.Contains(page);
        }

        internal static void ApplyOptions(SourceGrid.DataGrid grid, Format.Options options)
        {
            global::Controls.Theme.Apply(grid, options);
        }

        internal static void UpdateHistory(global::Controls.History history, Format.Options options)
        {
            history.Update(options);
        }

        internal static object[] GetSelectedRows(SourceGrid.DataGrid grid)
        {
            // Returns the bound row objects of the current selection typed as object. Each must be
            // cast, for example to Format.Channel or Format.Band, before GetBoundChannel or
            // GetBoundBand.
            return grid.SelectedDataRows;
        }

        internal static Types.Channel GetBoundChannel(Format.Channel channel)
        {
            // Bind on a format row returns the model object it wraps. GetBoundBand, GetBoundPeer
            // and GetBoundPatch read the same kind of link.
            return channel.Bind;
        }

        internal static Types.Band GetBoundBand(Format.Band band)
        {
            return band.Bind;
        }

        internal static System.Collections.Concurrent.ConcurrentDictionary<ushort, Types.Channel> GetChannels(Types.Site site)
        {
            return site.Channels;
        }

        internal static IBoundList GetDataSource(SourceGrid.DataGrid grid)
        {
            return grid.DataSource;
        }

        internal static int GetCount(IBoundList list)
        {
            return list.Count;
        }

        /// <summary>
        /// The lookup is keyed by the logical channel number that GetOrAddChannel is called with.
        /// </summary>
        internal static Types.Channel GetOrAddChannel(Types.Site site, ushort lcn)
        {
            return site.channel(lcn);
        }

        internal static SourceGrid.Selection.IGridSelection GetSelection(SourceGrid.GridVirtual grid)
        {
            return grid.Selection;
        }

        internal static void ResetSelection(SourceGrid.Selection.IGridSelection selection, bool value)
        {
            // ResetSelection clears every selected cell before rows are reselected with SelectRow, so
            // each row is selected at most once.
            selection.ResetSelection(value);
        }

        /// <summary>
        /// Passing false deselects the row instead of selecting it.
        /// </summary>
        internal static void SelectRow(SourceGrid.Selection.IGridSelection selection, int row, bool value)
        {
            selection.SelectRow(row, value);
        }

        /// <summary>
        /// Each Remove helper, for channel, band, peer, patch and site, takes a reason string along
        /// with the object.
        /// </summary>
        internal static void RemoveChannel(Types.Channel channel, string reason)
        {
            channel.Remove(reason);
        }

        /// <summary>
        /// Blocks until the box is dismissed. With no buttons argument, only an OK button is shown.
        /// </summary>
        internal static global::System.Windows.Forms.DialogResult ShowMessage(string text, string caption)
        {
            return global::System.Windows.Forms.MessageBox.Show(text, caption);
        }

        internal static void RemoveBand(Types.Band band, string reason)
        {
            band.Remove(reason);
        }

        internal static void ActivateChannel(Types.IFactory factory, Types.Channel channel, string text)
        {
            factory.Activate(channel, text);
        }

        /// <summary>
        /// The list overload hands every channel to the factory in one call, instead of one
        /// ActivateChannel call per channel.
        /// </summary>
        internal static void ActivateChannels(Types.IFactory factory, System.Collections.Generic.List<Types.Channel> channels, string text)
        {
            factory.Activate(channels, text);
        }

        internal static ushort GetBandLo(Types.Band band)
        {
            return band.Lo;
        }

        internal static ushort GetBandHi(Types.Band band)
        {
            return band.Hi;
        }

        internal static long GetBandBase(Types.Band band)
        {
            return band.Base;
        }

        internal static int GetBandSpacing(Types.Band band)
        {
            return band.Spacing;
        }

        internal static byte GetBandSlots(Types.Band band)
        {
            return band.Slots;
        }

        /// <summary>
        /// Arguments reach site.band in the order lo, hi, baseHertz, spacing, slots, text. Lo and
        /// hi are both ushort, so swapping them still compiles.
        /// </summary>
        internal static Types.Band GetOrAddBand(Types.Site site, ushort lo, ushort hi, long baseHertz, int spacing, byte slots, string text)
        {
            return site.band(lo, hi, baseHertz, spacing, slots, text);
        }

        internal static ushort GetLCN(Types.Channel channel)
        {
            return channel.LCN;
        }

        internal static int GetBW(Types.Channel channel)
        {
            return channel.BW;
        }

        internal static void SetBW(Types.Channel channel, int value)
        {
            channel.BW = value;
        }

        internal static int GetColor(Types.Basic item)
        {
            return item.Color;
        }

        internal static void SetColor(Types.Basic item, int value)
        {
            item.Color = value;
        }

        internal static bool IsControl(Types.Channel channel)
        {
            return channel.Control;
        }

        internal static void SetControl(Types.Channel channel, bool value)
        {
            channel.Control = value;
        }

        internal static void SetFirst(Types.Basic item, DateTime value)
        {
            item.First = value;
        }

        internal static void SetLast(Types.Basic item, DateTime value)
        {
            item.Last = value;
        }

        internal static Types.Modulations GetModulation(Types.Channel channel)
        {
            return channel.Modulation;
        }

        internal static void SetModulation(Types.Channel channel, Types.Modulations value)
        {
            channel.Modulation = value;
        }

        internal static string GetNotes(Types.Basic item)
        {
            return item.Notes;
        }

        internal static void SetNotes(Types.Basic item, string value)
        {
            item.Notes = value;
        }

        internal static void SetHits(Types.Basic item, long value)
        {
            item.Hits = value;
        }

        internal static Types.Services GetItemService(Types.Basic item)
        {
            return item.Service;
        }

        internal static void SetItemService(Types.Basic item, Types.Services value)
        {
            item.Service = value;
        }

        internal static void FireChannelChanged(Types.Channel channel, string name)
        {
            channel.fireChanged(name);
        }

        /// <summary>
        /// Refresh invalidates the control and repaints it at once, unlike Invalidate, which waits
        /// for the next paint message.
        /// </summary>
        internal static void RefreshControl(Control control)
        {
            control.Refresh();
        }

        /// <summary>
        /// Follow may be unset. GetRole and GetHealth dereference the VFO they are given, so a null
        /// VFO throws in those helpers.
        /// </summary>
        internal static Types.VFO GetFollowingVFO(Types.Channel channel)
        {
            return channel.Follow;
        }

        internal static Types.Roles GetRole(Types.VFO vfo)
        {
            return vfo.Role;
        }

        internal static float GetHealth(Types.VFO vfo)
        {
            return vfo.Health;
        }

        /// <summary>
        /// ToolStripProgressBar.Value throws ArgumentOutOfRangeException outside Minimum to
        /// Maximum, which is 0 to 100 by default.
        /// </summary>
        internal static void SetProgressValue(ToolStripProgressBar bar, int value)
        {
            bar.Value = value;
        }

        internal static void SetForeColor(ToolStripItem item, global::System.Drawing.Color color)
        {
            item.ForeColor = color;
        }

        internal static void CloseSite(Types.IFactory factory, Types.Site site, string text)
        {
            factory.Close(site, text);
        }
        #endregion
        #region Class 7
        internal static global::System.Windows.Forms.MouseButtons GetButton(MouseEventArgs args)
        {
            return args.Button;
        }

        internal static global::Controls.Columns NewColumns(SourceGrid.DataGrid grid, UI.Grid layout)
        {
            return new global::Controls.Columns(grid, layout);
        }

        internal static void ShowControl(Control control)
        {
            control.Show();
        }

        internal static global::System.Drawing.Point GetMouseLocation(MouseEventArgs args)
        {
            // Location is relative to the control's client area, not the screen.
            return args.Location;
        }

        /// <summary>
        /// PointToScreen adds the control's client origin on screen. A point (10, 20) in a control
        /// whose client area starts at screen (300, 150) becomes (310, 170).
        /// </summary>
        internal static global::System.Drawing.Point ToScreen(Control control, global::System.Drawing.Point point)
        {
            return control.PointToScreen(point);
        }

        /// <summary>
        /// DesktopLocation is relative to the working area, which excludes the taskbar, while
        /// ToScreen gives screen coordinates. With the taskbar at the top or left, the form lands
        /// offset by the taskbar's size.
        /// </summary>
        internal static void SetDesktopPoint(Form form, global::System.Drawing.Point point)
        {
            form.DesktopLocation = point;
        }

        internal static SourceGrid.Position GetMouseCell(SourceGrid.GridVirtual grid)
        {
            return grid.MouseCellPosition;
        }

        /// <summary>
        /// A form shown with ShowDialog is hidden rather than disposed when it closes, so the
        /// caller must dispose it. ShowModal behaves the same without an owner.
        /// </summary>
        internal static global::System.Windows.Forms.DialogResult ShowDialogOver(Form form, global::System.Windows.Forms.IWin32Window owner)
        {
            return form.ShowDialog(owner);
        }

        internal static void ActivateSystem(Types.IFactory factory, Types.System system, string text)
        {
            factory.Activate(system, text);
        }

        internal static int GetSID(Types.System system)
        {
            return system.SID;
        }

        internal static System.Collections.Concurrent.ConcurrentDictionary<uint, Types.Site> GetSitesByLogID(Types.System system)
        {
            return system.SitesByLogID;
        }

        internal static System.Collections.Generic.SynchronizedCollection<Types.Band> GetBandplans(Types.Site site)
        {
            // Bandplans is a SynchronizedCollection, whose members lock individually. Enumerating
            // it is not covered by that lock, so lock its SyncRoot while iterating.
            return site.Bandplans;
        }

        internal static Types.Band NewBand(Types.Site site, Types.Band band)
        {
            return new Types.Band(site, band);
        }

        /// <summary>
        /// Band.Eval fills hertz as an out argument, so the value the caller passes by ref is never
        /// read and is overwritten whatever Eval returns.
        /// </summary>
        internal static bool EvalBand(Types.Band band, ushort lcn, ref long hertz)
        {
            return band.Eval(lcn, out hertz);
        }

        internal static long GetHertz(Types.Channel channel)
        {
            return channel.Hertz;
        }

        internal static void SetHertz(Types.Channel channel, long value)
        {
            channel.Hertz = value;
        }

        internal static DialogResult ShowModal(Form form)
        {
            return form.ShowDialog();
        }

        internal static void ActivateVFO(Types.IFactory factory, Types.VFO vfo)
        {
            factory.Activate(vfo);
        }

        /// <summary>
        /// SelectedTab is null when the control has no pages.
        /// </summary>
        internal static TabPage GetSelectedTab(TabControl tabs)
        {
            return tabs.SelectedTab;
        }

        internal static string GetText(Control control)
        {
            return control.Text;
        }

        internal static System.Collections.Concurrent.ConcurrentDictionary<ushort, Types.Site> GetSites(Types.System system)
        {
            return system.Sites;
        }

        internal static void ActivateSite(Types.IFactory factory, Types.Site site, string text)
        {
            factory.Activate(site, text);
        }

        internal static System.Collections.IEnumerator GetTabPageEnumerator(TabControl.TabPageCollection pages)
        {
            // Pages are enumerated in the order of the TabPages collection.
            return pages.GetEnumerator();
        }

        internal static void SelectTab(TabControl tabs, TabPage page)
        {
            tabs.SelectedTab = page;
        }

        internal static global::System.Drawing.Size GetSize(Form form)
        {
            return form.Size;
        }

        internal static UI.Grid NewLayout(string name)
        {
            return new UI.Grid(name);
        }

        internal static int GetRowHeight(SourceGrid.RowsSimpleBase rows)
        {
            return rows.RowHeight;
        }

        internal static void SetSplit(Types.Site site, int value)
        {
            site.Split = value;
        }

        internal static Types.Group GetProtoGroup(Types.System system)
        {
            return system.protoGroup;
        }

        internal static void ActivateGroup(Types.IFactory factory, Types.Group group, string text)
        {
            factory.Activate(group, text);
        }

        internal static Types.User GetProtoUser(Types.System system)
        {
            return system.protoUser;
        }

        internal static void ActivateUser(Types.IFactory factory, Types.User user, string text)
        {
            factory.Activate(user, text);
        }

        internal static Types.Peer GetBoundPeer(Format.Peer peer)
        {
            return peer.Bind;
        }

        internal static Types.Site GetNeighbor(Types.Peer peer)
        {
            return peer.Neighbor;
        }

        internal static void SetNeighbor(Types.Peer peer, Types.Site site)
        {
            peer.Neighbor = site;
        }

        internal static void RemovePeer(Types.Peer peer, string reason)
        {
            peer.Remove(reason);
        }

        internal static void MergeSite(Types.Site site, Types.Site other)
        {
            site.Merge(other);
        }

        internal static System.Collections.Generic.SynchronizedCollection<Types.System> GetZones(Types.System system)
        {
            return system.Zones;
        }

        internal static System.Collections.Generic.SynchronizedCollection<Types.Peer> GetPeers(Types.Site site)
        {
            return site.Peers;
        }

        internal static void RemoveSite(Types.Site site, string reason)
        {
            site.Remove(reason);
        }
        #endregion
        #region File 1
        internal static OpenFileDialog NewOpenFileDialog()
        {
            // OpenFileDialog is a component and therefore IDisposable, so DisposeOf can release it
            // after use.
            return new OpenFileDialog();
        }

        internal static void SetDefaultExt(FileDialog dialog, string value)
        {
            // DefaultExt is given without the leading dot.
            dialog.DefaultExt = value;
        }

        internal static void SetFilter(FileDialog dialog, string value)
        {
            // Filter must be description|pattern pairs separated by |, such as "XML
            // files|*.xml|All files|*.*". An odd number of parts throws ArgumentException.
            dialog.Filter = value;
        }

        internal static string GetFolderPath(Environment.SpecialFolder folder)
        {
            return Environment.GetFolderPath(folder);
        }

        internal static void SetInitialDirectory(FileDialog dialog, string value)
        {
            dialog.InitialDirectory = value;
        }

        internal static void SetRestoreDirectory(FileDialog dialog, bool value)
        {
            // RestoreDirectory puts the process's current directory back after the dialog closes,
            // so browsing does not change relative paths used elsewhere.
            dialog.RestoreDirectory = value;
        }

        internal static void SetTitle(FileDialog dialog, string value)
        {
            dialog.Title = value;
        }

        /// <summary>
        /// Returns DialogResult.OK only when a file is confirmed. GetFileName is meaningful after
        /// that.
        /// </summary>
        internal static DialogResult ShowFileDialog(CommonDialog dialog, IWin32Window owner)
        {
            return dialog.ShowDialog(owner);
        }

        internal static Types.Store NewStore(Types.Origins origin)
        {
            return new Types.Store(origin);
        }

        internal static string GetFileName(FileDialog dialog)
        {
            // Holds the full path of the chosen file once ShowFileDialog has returned OK.
            return dialog.FileName;
        }

        /// <summary>
        /// The import fills a fresh Store created with NewStore rather than the container's store. The
        /// result can then be merged with MergeStore, and the temporary store cleared with ClearStore.
        /// </summary>
        internal static bool ImportXml(string path, Types.Store store)
        {
            return Persist.XML.Import(path, store);
        }

        internal static Types.Store GetContainerStore(Types.IContainer container)
        {
            return container.Store;
        }

        /// <summary>
        /// Merges the other store into this one. Clearing the other store is a separate call to
        /// ClearStore, so it must come after the merge.
        /// </summary>
        internal static void MergeStore(Types.Store store, Types.Store other)
        {
            store.Merge(other);
        }

        internal static void ClearStore(Types.Store store)
        {
            store.Clear();
        }

        /// <summary>
        /// The Excel, PDF and XML exports each take a path and a whole system, and each returns the
        /// exporter's string unchanged.
        /// </summary>
        internal static string ExportExcel(string path, Types.System system)
        {
            return Persist.Excel.Export(path, system);
        }

        internal static global::System.Diagnostics.Process StartProcess(string fileName, string arguments)
        {
            // Process.Start can return null when no new process is started, for example when an
            // existing process handles the request.
            return global::System.Diagnostics.Process.Start(fileName, arguments);
        }

        internal static string ExportPdf(string path, Types.System system)
        {
            return Persist.PDF.Export(path, system);
        }

        internal static string ExportXml(string path, Types.System system)
        {
            return Persist.XML.Export(path, system);
        }

        internal static string Concat(string left, string right)
        {
            // A null operand counts as empty, so Concat(null, ".xml") gives ".xml".
            return left + right;
        }
        #endregion
        #region File 2
        internal static Types.Patch GetBoundPatch(Format.Patch patch)
        {
            return patch.Bind;
        }

        internal static Types.Group GetSuper(Types.Patch patch)
        {
            // Super and Subord are the two group ends of a patch. SetSuper acts on a group, not on
            // a patch.
            return patch.Super;
        }

        internal static System.Collections.Generic.SynchronizedCollection<Types.Patch> GetPatches(Types.Group group)
        {
            // Patches is a SynchronizedCollection, so iterating it needs its SyncRoot locked, as
            // with Bandplans.
            return group.Patches;
        }

        internal static Types.Group GetSubord(Types.Patch patch)
        {
            return patch.Subord;
        }

        internal static void SetSuper(Types.Group group, Types.Group super)
        {
            group.Super = super;
        }

        internal static void RemovePatch(Types.Patch patch, string reason)
        {
            patch.Remove(reason);
        }
        #endregion
        #region Class 8
        internal static global::System.Windows.Forms.VScrollBar GetVScrollBar(SourceGrid.CustomScrollControl control)
        {
            // VScrollBar is the grid's own vertical bar and a Windows Forms ScrollBar, so
            // SetMaximum, GetMaximum and SetScrollValue apply to it.
            return control.VScrollBar;
        }

        internal static int GetVisibleRows(SourceGrid.GridVirtual grid)
        {
            return grid.VisibleRows;
        }

        internal static void SetMaximum(global::System.Windows.Forms.ScrollBar bar, int value)
        {
            // By scrolling, a user can only reach Maximum minus LargeChange plus one. For example,
            // Maximum 100 with LargeChange 10 stops at 91.
            bar.Maximum = value;
        }

        internal static int GetMaximum(global::System.Windows.Forms.ScrollBar bar)
        {
            return bar.Maximum;
        }

        /// <summary>
        /// ScrollBar.Value also throws outside Minimum..Maximum. When the maximum is lowered with
        /// SetMaximum, set it before the value, so that the value is checked against the new range.
        /// </summary>
        internal static void SetScrollValue(global::System.Windows.Forms.ScrollBar bar, int value)
        {
            bar.Value = value;
        }

        internal static void CloseForm(Form form)
        {
            // Close raises FormClosing, where a handler can cancel through SetCancel. A modeless
            // form is disposed once it has closed.
            form.Close();
        }
        #endregion
        #region Form 7
        /// <summary>
        /// This turns a type handle into the Type whose resources are loaded by NewResourceManager for the
        /// designer-built controls.
        /// </summary>
        internal static global::System.Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        internal static System.ComponentModel.ComponentResourceManager NewResourceManager(global::System.Type type)
        {
            // ComponentResourceManager reads the resources embedded for that type. Its
            // ApplyResources method copies values onto a component by name.
            return new System.ComponentModel.ComponentResourceManager(type);
        }

        /// <summary>
        /// Each New helper returns a control with default properties. None has a parent until
        /// AddControl adds it to a ControlCollection.
        /// </summary>
        internal static TabControl NewTabControl()
        {
            return new TabControl();
        }

        internal static TabPage NewTabPage()
        {
            return new TabPage();
        }

        internal static ToolStrip NewToolStrip()
        {
            return new ToolStrip();
        }

        internal static global::System.Windows.Forms.ToolStripButton NewToolStripButton()
        {
            return new global::System.Windows.Forms.ToolStripButton();
        }

        internal static ToolStripMenuItem NewToolStripMenuItem()
        {
            return new ToolStripMenuItem();
        }

        internal static ToolStripDropDownButton NewToolStripDropDownButton()
        {
            return new ToolStripDropDownButton();
        }

        internal static ToolStripSeparator NewToolStripSeparator()
        {
            return new ToolStripSeparator();
        }

        internal static ToolStripLabel NewToolStripLabel()
        {
            return new ToolStripLabel();
        }

        internal static PropertyGrid NewPropertyGrid()
        {
            // Both grids start empty, and content arrives later through SetSelectedObject or
            // SetSelectedObjects and SetDataSource.
            return new PropertyGrid();
        }

        internal static SourceGrid.DataGrid NewDataGrid()
        {
            return new SourceGrid.DataGrid();
        }

        internal static ToolStripProgressBar NewToolStripProgressBar()
        {
            return new ToolStripProgressBar();
        }

        internal static SplitContainer NewSplitContainer()
        {
            return new SplitContainer();
        }

        internal static global::Controls.History NewHistory()
        {
            return new global::Controls.History();
        }

        internal static void SuspendControlLayout(Control control)
        {
            // SuspendLayout calls nest, and each needs a matching ResumeLayout, or the control
            // stays unable to lay out its children.
            control.SuspendLayout();
        }

        internal static void BeginInit(global::System.ComponentModel.ISupportInitialize component)
        {
            // BeginInit must be followed by EndInit on the same component. Until then, components
            // that implement ISupportInitialize defer their initialization work.
            component.BeginInit();
        }

        internal static SplitterPanel GetPanel1(SplitContainer container)
        {
            // Panel1 is the left or top panel and Panel2 the right or bottom one. Child controls
            // go into a panel's Controls, not into the SplitContainer's.
            return container.Panel1;
        }

        internal static SplitterPanel GetPanel2(SplitContainer container)
        {
            return container.Panel2;
        }

        internal static void SuspendLayoutOf(Control control)
        {
            // Performs the same Control.SuspendLayout call as SuspendControlLayout, so the same
            // pairing rule applies.
            control.SuspendLayout();
        }

        internal static void SetAlignment(TabControl tabs, TabAlignment alignment)
        {
            // Setting Alignment to Left or Right makes Windows Forms switch Multiline on.
            tabs.Alignment = alignment;
        }

        internal static Control.ControlCollection GetControls(Control control)
        {
            return control.Controls;
        }

        internal static void AddControl(Control.ControlCollection controls, Control control)
        {
            // A control has one parent at a time, so adding one that already has a parent moves
            // it.
            controls.Add(control);
        }

        internal static void SetDock(Control control, DockStyle dock)
        {
            // Docking is applied in reverse order of the Controls collection, so the order of
            // AddControl calls decides which docked control takes edge space first.
            control.Dock = dock;
        }
        #endregion
    }
}
