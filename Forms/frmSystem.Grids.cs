/*
 * Event handlers and paint callbacks for the system form's grids: peer, patch, channel, group,
 * user and site. Click handlers map selected grid rows back to their bound model objects through
 * the small wrapper methods at the end, then act on those objects. Model objects are removed, hit
 * counters reset or related sites and groups opened through the form's Factory. Paint callbacks
 * turn each row's stored 24-bit color into an opaque text color. Every row lookup subtracts the
 * grid's FixedRows, so header rows give a negative index and are skipped.
 */
using DevAge.ComponentModel;
using DevAge.Drawing;
using Format;
using RRSOAP;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.Windows.Forms;
using Types;

namespace Forms
{
    public partial class frmSystem : Form
    {
        /// <summary>
        /// Opens the group behind a clicked patch cell: one kind of column leads to the patch's
        /// Super group, the other to its Subord group, both on the same tab. Clicks on fixed header
        /// columns or rows, and on any other column, do nothing.
        /// </summary>
        private void OnPatchGridMouseClick(object sender, System.EventArgs e)
        {
            int column;
            string propertyName;
            Format.Patch patch = null;
            int row;
            SourceGrid.Position position = this.GetMouseCellPosition(this.patchGrid);
            // Converts the grid row to a DataSource index; a click on a header row gives a
            // negative value and is ignored below.
            row = position.Row - this.patchGrid.FixedRows;
            position = this.patchGrid.MouseCellPosition;
            column = position.Column;
            propertyName = this.patchGrid.Columns[column].PropertyName;
            if (column >= this.patchGrid.FixedColumns)
            {
                if (row >= 0)
                {
                    patch = this.patchGrid.DataSource[row] as Format.Patch;
                    // The column's PropertyName decides which side of the patch is opened; the
                    // first match returns, so the second test only runs when the first fails.
                    if (propertyName.Contains(Module.bp<string>(1200053188u)))
                    {
                        this.Factory.Activate(patch.Bind.Super, Module.bp<string>(1243465696u));
                        return;
                    }
                    if (propertyName.Contains(Module.bo<string>(1011592371u)))
                    {
                        this.Factory.Activate(patch.Bind.Subord, Module.bp<string>(1243465696u));
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Deletes every selected peer, passing the same reason string to each removal.
        /// </summary>
        private void OnDeletePeersClick(object sender, System.EventArgs e)
        {
            object[] selection = this.GetSelectedRows(this.peerGrid);
            int index;
            Types.Peer peer = null;
            List<Types.Peer> peers = new List<Types.Peer>();
            // All bound peers are resolved before any is removed, so the removals cannot disturb
            // resolving the rest of the selection.
            for (index = 0; index < selection.Length; index++)
            {
                peer = this.GetBoundPeer(selection[index] as Format.Peer);
                peers.Add(peer);
            }
            foreach (Types.Peer item in peers)
            {
                this.RemovePeer(item, Module.bo<string>(2249411053u));
            }
        }

        /// <summary>
        /// With exactly one selected peer its site is opened alone; with several, each distinct
        /// site is opened once in a single call; with no selection nothing happens.
        /// </summary>
        private void OnOpenPeerSitesClick(object sender, System.EventArgs e)
        {
            Types.Peer peer;
            List<Types.Site> sites;
            object[] selection;
            int index;
            Types.Peer current;
            if (this.GetSelectedRows(this.peerGrid).Length == 1)
            {
                peer = this.GetBoundPeer(this.GetSelectedRows(this.peerGrid)[0] as Format.Peer);
                this.ActivateSite(this.Factory, this.GetPeerSite(peer), Module.bp<string>(432963114u));
            }
            else
            {
                if (this.GetSelectedRows(this.peerGrid).Length != 0)
                {
                    sites = new List<Types.Site>();
                    selection = this.GetSelectedRows(this.peerGrid);
                    for (index = 0; index < selection.Length; index++)
                    {
                        current = this.GetBoundPeer(selection[index] as Format.Peer);
                        // Peers that share a site would otherwise add it twice, for example three
                        // peers on two sites give a list of two.
                        if (!sites.Contains(this.GetPeerSite(current)))
                        {
                            sites.Add(this.GetPeerSite(current));
                        }
                    }
                    this.ActivateSites(this.Factory, sites, Module.bn<string>(674823664u));
                }
            }
        }

        /// <summary>
        /// Deletes the selected patches and unlinks each from both groups it joins.
        /// </summary>
        private void OnDeletePatchesClick(object sender, System.EventArgs e)
        {
            object[] selection = this.GetSelectedRows(this.patchGrid);
            int index;
            Types.Patch patch = null;
            Types.Group target;
            List<Types.Patch> patches = new List<Types.Patch>();
            for (index = 0; index < selection.Length; index++)
            {
                patch = this.GetBoundPatch(selection[index] as Format.Patch);
                patches.Add(patch);
            }
            // For each patch the Super group's patch list drops it and the Subord group's Super
            // link is cleared before the patch itself is removed with the given reason.
            foreach (Types.Patch item in patches)
            {
                this.GetPatches(this.GetSuper(item)).Remove(item);
                target = this.GetSubord(item);
                this.SetSuper(target, null);
                this.RemovePatch(item, Module.bq<string>(4235404861u));
            }
        }

        /// <summary>
        /// Shows the SmartX dialog for the bound system and, only on OK, runs the chosen action on
        /// it; if the dialog's Backup flag is set the frame is saved after the action has run.
        /// </summary>
        private void OnSmartXClick(object sender, System.EventArgs e)
        {
            if (this.Bind != null)
            {
                frmSmartX dialog = new frmSmartX(this.Bind);
                if (this.ShowModal(dialog, this) == DialogResult.OK)
                {
                    this.ApplyChoice(dialog.Choice, this.Bind);
                    if (dialog.Backup)
                    {
                        this.factory.Frame.Save();
                    }
                }
            }
        }

        /// <summary>
        /// Sets the hit count of every channel of every site in the bound system to zero, then
        /// repaints the channel grid; nothing happens when no system is bound.
        /// </summary>
        private void OnResetChannelHitsClick(object sender, System.EventArgs e)
        {
            if (this.Bind != null)
            {
                foreach (Types.Site site in this.GetSites(this.Bind).Values)
                {
                    foreach (Types.Channel channel in this.GetChannels(site).Values)
                    {
                        this.SetHits(channel, 0L);
                    }
                }
                this.RefreshGrid(this.channelGrid);
            }
        }

        /// <summary>
        /// Zeroes the hit count of each group in the bound system and repaints the group grid.
        /// </summary>
        private void OnResetGroupHitsClick(object sender, System.EventArgs e)
        {
            if (this.Bind != null)
            {
                foreach (Types.Group group in this.GetGroups(this.Bind).Values)
                {
                    this.SetHits(group, 0L);
                }
                this.RefreshGrid(this.groupGrid);
            }
        }

        /// <summary>
        /// Zeroes the hit count of each user in the bound system and repaints the user grid.
        /// </summary>
        private void OnResetUserHitsClick(object sender, System.EventArgs e)
        {
            if (this.Bind != null)
            {
                foreach (Types.User user in this.GetUsers(this.Bind).Values)
                {
                    this.SetHits(user, 0L);
                }
                this.RefreshGrid(this.userGrid);
            }
        }

        /// <summary>
        /// Zeroes the hit count of each site in the bound system and repaints the site grid.
        /// </summary>
        private void OnResetSiteHitsClick(object sender, System.EventArgs e)
        {
            if (this.Bind != null)
            {
                foreach (Types.Site site in this.GetSites(this.Bind).Values)
                {
                    this.SetHits(site, 0L);
                }
                this.RefreshGrid(this.siteGrid);
            }
        }

        /// <summary>
        /// Moves the vertical scroll bar to its last position based on the row count and the number
        /// of visible rows.
        /// </summary>
        private void ScrollToEnd(SourceGrid.DataGrid grid)
        {
            IBoundList boundList = this.GetDataSource(grid);
            // For example 100 bound rows with 20 visible rows give a maximum of 100 - 20 + 1 = 81,
            // and the value is then set to 81.
            this.SetMaximum(this.GetVScrollBar(grid), this.GetCount(boundList) - this.GetVisibleRows(grid) + 1);
            this.SetValue(this.GetVScrollBar(grid), this.GetMaximum(this.GetVScrollBar(grid)));
        }

        private void OnChannelGridCellPainting(SourceGrid.CellContext context)
        {
            int row;
            // This value is 0xFF000000; adding a 24-bit RGB color sets the alpha byte to 255, so
            // 0x00FF00 becomes opaque green 0xFF00FF00.
            int alpha = -16777216;
            Format.Channel channel;
            row = context.Position.Row - this.channelGrid.FixedRows;
            if (row >= 0)
            {
                channel = this.channelGrid.DataSource[row] as Format.Channel;
                // The text color comes from the channel's bound model object, cast to Types.Basic
                // to read its Color.
                context.Cell.View.ForeColor = System.Drawing.Color.FromArgb(alpha + ((Types.Basic)channel.Bind).Color);
                return;
            }
        }

        /// <summary>
        /// Colors each data row's text with its group's stored color, made opaque; header rows keep
        /// their default look.
        /// </summary>
        private void OnGroupGridCellPainting(SourceGrid.CellContext context)
        {
            int alpha = -16777216;
            int row = context.Position.Row - this.groupGrid.FixedRows;
            Format.Group group;
            if (row >= 0)
            {
                group = this.groupGrid.DataSource[row] as Format.Group;
                context.Cell.View.ForeColor = System.Drawing.Color.FromArgb(alpha + ((Types.Basic)group.Bind).Color);
                return;
            }
        }

        /// <summary>
        /// Colors a single-column user cell, preferring a color specific to that column's property
        /// and falling back to the user's own color.
        /// </summary>
        private void OnUserGridCellPainting(SourceGrid.CellContext context)
        {
            int alpha = -16777216;
            int row = context.Position.Row - this.userGrid.FixedRows;
            Format.User user;
            string propertyName;
            int foreColor = 0;
            int backColor = 0;
            if (row < 0)
            {
                return;
            }
            // Only cell ranges one column wide are colored, since the column's PropertyName is
            // needed to look up the per-property color.
            if (context.CellRange.ColumnsCount == 1)
            {
                user = this.userGrid.DataSource[row] as Format.User;
                propertyName = this.userGrid.Columns[context.CellRange.Start.Column].PropertyName;
                // When GetColors reports a color for this property its foreground value is used
                // and the method returns before the fallback.
                if (user.GetColors(propertyName, out foreColor, out backColor))
                {
                    context.Cell.View.ForeColor = System.Drawing.Color.FromArgb(alpha + foreColor);
                    return;
                }
                context.Cell.View.ForeColor = System.Drawing.Color.FromArgb(alpha + ((Types.Basic)user.Bind).Color);
                return;
            }
        }

        /// <summary>
        /// Colors a single-column patch cell like the user grid, but the fallback color is that of
        /// the patch's Super group rather than the patch itself.
        /// </summary>
        private void OnPatchGridCellPainting(SourceGrid.CellContext context)
        {
            int alpha = -16777216;
            int row = context.Position.Row - this.patchGrid.FixedRows;
            Format.Patch patch;
            string propertyName;
            int foreColor = 0;
            int backColor = 0;
            if (row < 0)
            {
                return;
            }
            if (context.CellRange.ColumnsCount == 1)
            {
                patch = this.patchGrid.DataSource[row] as Format.Patch;
                propertyName = this.patchGrid.Columns[context.CellRange.Start.Column].PropertyName;
                if (patch.GetColors(propertyName, out foreColor, out backColor))
                {
                    context.Cell.View.ForeColor = System.Drawing.Color.FromArgb(alpha + foreColor);
                    return;
                }
                context.Cell.View.ForeColor = System.Drawing.Color.FromArgb(alpha + ((Types.Basic)patch.Bind.Super).Color);
                return;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Release components only on explicit disposal, before the base form is disposed.
                if (this.components != null)
                {
                    // Disposing the container also disposes each component it holds.
                    this.DisposeComponents(this.components);
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Position of the cell under the mouse, in grid coordinates that include fixed rows and
        /// columns.
        /// </summary>
        private SourceGrid.Position GetMouseCellPosition(SourceGrid.DataGrid grid) { return grid.MouseCellPosition; }
        /// <summary>
        /// The data objects of the selected rows, read fresh on each call.
        /// </summary>
        private object[] GetSelectedRows(SourceGrid.DataGrid grid) { return grid.SelectedDataRows; }
        private Types.Peer GetBoundPeer(Format.Peer peer) { return peer.Bind; }
        private void RemovePeer(Types.Peer peer, string reason) { peer.Remove(reason); }
        private void ActivateSite(IFactory factory, Types.Site site, string tab) { factory.Activate(site, tab); }
        private Types.Site GetPeerSite(Types.Peer peer) { return peer.Site; }
        private void ActivateSites(IFactory factory, List<Types.Site> sites, string tab) { factory.Activate(sites, tab); }
        private Types.Patch GetBoundPatch(Format.Patch patch) { return patch.Bind; }
        private Types.Group GetSuper(Types.Patch patch) { return patch.Super; }
        private SynchronizedCollection<Types.Patch> GetPatches(Types.Group group) { return group.Patches; }
        private Types.Group GetSubord(Types.Patch patch) { return patch.Subord; }
        /// <summary>
        /// Setting null detaches the group from its super group, as done when a patch between them
        /// is deleted.
        /// </summary>
        private void SetSuper(Types.Group group, Types.Group super) { group.Super = super; }
        private void RemovePatch(Types.Patch patch, string reason) { patch.Remove(reason); }
        /// <summary>
        /// Runs on the system what the SmartX dialog chose.
        /// </summary>
        private void ApplyChoice(Action<Types.System> choice, Types.System system) { choice(system); }
        private void RefreshGrid(SourceGrid.DataGrid grid) { grid.Refresh(); }
        /// <summary>
        /// Groups of the system keyed by an unsigned id; the reset handler reads only the values.
        /// </summary>
        private System.Collections.Concurrent.ConcurrentDictionary<uint, Types.Group> GetGroups(Types.System system) { return system.Groups; }
        /// <summary>
        /// Works for any Types.Basic, which is how channels, groups, users and sites are all reset
        /// by the same call.
        /// </summary>
        private void SetHits(Types.Basic basic, long hits) { basic.Hits = hits; }
        private ScrollBar GetVScrollBar(SourceGrid.DataGrid grid) { return grid.VScrollBar; }
        private int GetVisibleRows(SourceGrid.DataGrid grid) { return grid.VisibleRows; }
        /// <summary>
        /// Sets the top of the scroll range used by ScrollToEnd before the value is moved there.
        /// </summary>
        private void SetMaximum(ScrollBar bar, int maximum) { bar.Maximum = maximum; }
        private int GetMaximum(ScrollBar bar) { return bar.Maximum; }
        /// <summary>
        /// Scrolls the grid by setting the bar's current position.
        /// </summary>
        private void SetValue(ScrollBar bar, int value) { bar.Value = value; }
        private void DisposeComponents(System.ComponentModel.IContainer components) { components.Dispose(); }
    }
}
