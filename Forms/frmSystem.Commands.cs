/*
 * Click handlers of the system form act on the bound system, Bind, and on the rows selected in its
 * site, user and channel grids. Most handlers return early when Bind is null or nothing is
 * selected, and they ask for confirmation when more than one row is affected. They then change the
 * system's collections through the one-line helpers at the end and scroll the matching grid to its
 * end. The export handlers write into the Personal folder and journal the path they get back
 * through Factory. The import handler loads a file into a temporary store and merges it into the
 * bound system's store.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Linq;
using Controls;
using Format;
using Persist;
namespace Forms {
	public partial class frmSystem : Form {
		/// <summary>
		/// New ids come from pre-incrementing the last key the users dictionary enumerates, or 0
		/// when it is empty. If that key is 7 and two users are selected, the copies get 8 and 9.
		/// </summary>
		void OnCopyUsersClick(object sender, EventArgs e) {
			List<Types.User> users = SelectedUsers();
			// An empty selection does nothing, and a single user is copied without a prompt.
			if ( users.Count <= 0 ) {
				return;
			}
			if ( users.Count > 1 ) {
				if ( ShowMessage(FormatText("{0} users will be added.\nContinue?", users.Count), "Add Users", MessageBoxButtons.OKCancel) == DialogResult.Cancel ) {
					return;
				}
			}
			uint key = GetUsers(Bind).Keys.LastOrDefault();
			foreach ( Types.User user in users ) {
				CopyUser(Bind, ++key, user);
			}
			GetCount(GetDataSource(userGrid));
			ScrollToEnd(userGrid);
		}
		/// <summary>
		/// Only raises each site's changed event with the reason "Edit"; no site data is altered
		/// here.
		/// </summary>
		void OnEditSitesClick(object sender, EventArgs e) {
			List<Types.Site> sites = SelectedSites();
			// Exactly one site gets a detailed prompt with the formatted site and system ids;
			// several sites get a prompt that only states the count.
			if ( sites.Count == 1 ) {
				IFormat format = GetFormat(GetProtocol(Bind), GetStore(Bind));
				DialogResult result = ShowMessage(FormatTextArgs(Texts.Log.EditSitePrompt, new object[] {
					FormatSiteID(format, GetSiteID(sites[0])),
					GetLabel(sites[0]),
					GetProtocol(Bind),
					FormatSystemID(format, GetSystemID(Bind)),
					GetLabel(Bind)
				}), "Edit Site", MessageBoxButtons.OKCancel);
				// Both OK and Yes count as consent, so either button style of the message box
				// works.
				if ( result == DialogResult.OK || result == DialogResult.Yes ) {
					FireSiteChanged(sites[0], "Edit");
				}
			} else if ( sites.Count > 1 ) {
				// The two-argument ShowMessage shows only an OK button.
				DialogResult result = ShowMessage(FormatText("{0} sites will be changed.\nContinue?", sites.Count), "Edit Sites");
				if ( result == DialogResult.OK || result == DialogResult.Yes ) {
					foreach ( Types.Site site in sites ) {
						FireSiteChanged(site, "Edit");
					}
				}
			}
		}
		void OnColorWordsClick(object sender, EventArgs e) {
			if ( Bind == null ) {
				GetStore(Multi[0]);
			} else {
				GetStore(Bind);
			}
			// The ColorWords dialog is built from the form's factory and owned by this form, so it
			// stays modal over it.
			ShowModal(new ColorWords(factory), this);
		}
		void OnDownloadClick(object sender, EventArgs e) {
			if ( Bind != null ) {
				// The download starts only after the credentials dialog returns OK.
				if ( ShowModal(new AskCreds(factory)) == DialogResult.OK ) {
					factory.Download(Bind);
				}
			}
		}
		void OnUploadClick(object sender, System.EventArgs e) {
			// No upload happens here; the handler only shows guidance.
			ShowMessage("To upload without running a session, first set up your favorite codeplug files and your CAT settings, and then open each codeplug, as convenient,\nand upload them with the Upload Menu Item it provides.", "Question");
		}
		void OnDelegateClick(object sender, System.EventArgs e) {
			if ( Bind != null ) {
				frmDelegate form = new frmDelegate(Bind);
				if ( ShowModal(form, this) == DialogResult.OK ) {
					// Execute runs only after the delegate dialog is confirmed with OK.
					form.Execute();
				}
			}
		}
		void OnConsolidateClick(object sender, System.EventArgs e) {
			if ( Bind != null ) {
				frmConsolidate form = new frmConsolidate(Bind);
				if ( ShowModal(form, this) == DialogResult.OK ) {
					// The tab text and the store are read before Execute, so the chosen system
					// opens on the tab that was showing here. With no selected tab the text is
					// empty.
					string tab = GetPageText(GetSelectedTab(tabControl1));
					Types.Store store = GetStore(Bind);
					form.Execute();
					// The container's factory of the captured store activates the system picked in
					// the consolidate dialog.
					ActivateSystem(GetFactory(GetContainer(store)), form.Choice, tab);
				}
			}
		}
		void OnDelegateLogClick(object sender, System.EventArgs e) {
			if ( Bind == null ) {
				return;
			}
			// Opens the delegate system of Bind on its "Log" tab.
			OpenSystem(this.Factory, GetDelegate(Bind), "Log");
		}
		void OnJournalMetadataClick(object sender, EventArgs e) {
			if ( Bind != null ) {
				// SameSystem returns Bind unchanged, so the metadata journal entry is written for
				// Bind itself.
				JournalSystem(this.Factory, SameSystem(Bind), Texts.Log.Metadata);
			}
		}
		void OnToggleSitesClick(object sender, EventArgs e) {
			// A visible grid shows the ReadOnly image and a hidden grid shows the Editable image;
			// the other toggles follow the same pattern.
			siteGrid.Visible = !siteGrid.Visible;
			toggleSitesButton.Image = siteGrid.Visible ? ToolbarImages.ReadOnly : ToolbarImages.Editable;
		}
		void OnToggleUsersClick(object sender, System.EventArgs e) {
			// Comparing with false inverts the flag just like the ! operator in the sibling
			// handlers.
			userGrid.Visible = false == userGrid.Visible;
			toggleUsersButton.Image = userGrid.Visible ? ToolbarImages.ReadOnly : ToolbarImages.Editable;
		}
		void OnToggleGroupsClick(object sender, System.EventArgs e) {
			groupGrid.Visible = !groupGrid.Visible;
			toggleGroupsButton.Image = groupGrid.Visible ? ToolbarImages.ReadOnly : ToolbarImages.Editable;
		}
		void OnToggleChannelsClick(object sender, System.EventArgs e) {
			channelGrid.Visible = !channelGrid.Visible;
			toggleChannelsButton.Image = channelGrid.Visible ? ToolbarImages.ReadOnly : ToolbarImages.Editable;
		}
		void OnResetClick(object sender, System.EventArgs e) {
			// Only shows a warning; nothing is reset.
			ShowMessage("Weird things will probably happen if you actually click this.", "Reset", MessageBoxButtons.OK);
		}
		void OnAboutClick(object sender, System.EventArgs e) {
			ShowModal(new About(), this);
		}
		/// <summary>
		/// Advances id by one. If that id is taken, it jumps to one past the key Keys.Last()
		/// yields, and it returns false when that id is also taken. Keys.Last() is reached only
		/// when the dictionary holds a key, so it is never empty there. The ushort cast wraps 65535
		/// + 1 to 0.
		/// </summary>
		bool NextFreeSiteID(ref ushort id) {
			id = (ushort)(id + 1);
			if ( GetSites(Bind).ContainsKey(id) ) {
				id = GetSites(Bind).Keys.Last();
				id = (ushort)(id + 1);
			}
			return !GetSites(Bind).ContainsKey(id);
		}
		void OnCopySiteClick(object sender, EventArgs e) {
			List<Types.Site> sites = SelectedSites();
			// Acts only when exactly one site is selected; the copy is built by CopySite with the
			// source site's own id.
			if ( sites.Count == 1 ) {
				Types.Site site = sites[0];
				CopySite(Bind, GetSiteID(site), site);
				ScrollToEnd(siteGrid);
			}
		}
		void OnNewSiteClick(object sender, System.EventArgs e) {
			// With no single selected site, the first candidate id tried is 2, because NextFreeSiteID always
			// increments before checking.
			ushort id = 1;
			// A single selected site sets the starting id, so the new site's id is searched for
			// right after it.
			List<Types.Site> sites = SelectedSites();
			if ( sites.Count == 1 ) {
				id = GetSiteID(sites[0]);
			}
			if ( NextFreeSiteID(ref id) ) {
				// The row count is taken before the site is added. With 5 sites and 1 fixed header
				// row, row becomes 6, which is the new last row.
				int count = GetCount(GetDataSource(siteGrid));
				// Passing true asks site() to add the site when the id is absent.
				FindOrAddSite(Bind, id, true);
				int row = count + GetFixedRows(siteGrid);
				// The old selection is cleared before the new row is selected, so only the new
				// site stays highlighted.
				ResetSelection(GetSelection(siteGrid), false);
				SelectRow(GetSelection(siteGrid), row, true);
				ScrollToEnd(siteGrid);
			}
		}
		void OnBrowseClick(object sender, System.EventArgs e) {
			if ( Bind != null ) {
				// A SID of 0 skips browsing.
				if ( GetSID(Bind) != 0 ) {
					factory.Browse(GetSID(Bind));
				}
			}
		}
		void OnImportClick(object sender, EventArgs e) {
			OpenFileDialog dialog = NewOpenFileDialog();
			SetTitle(dialog, "Load File");
			SetFilter(dialog, Texts.Import.Filter);
			SetRestoreDirectory(dialog, true);
			SetInitialDirectory(dialog, GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
			SetDefaultExt(dialog, ".icf");
			if ( ShowFileDialog(dialog, factory.Frame) == DialogResult.OK ) {
				// The file is read into a separate store with origin Import, merged into the bound
				// store and then cleared. If ImportXml returns false, nothing is merged.
				Types.Store store = NewStore(Types.Origins.Import);
				if ( ImportXml(GetFileName(dialog), store) ) {
					MergeStore(GetStore(Bind), store);
					ClearStore(store);
				}
			}
		}
		/// <summary>
		/// Selects the first page whose text equals tab exactly, case-sensitive. With no match the
		/// current tab stays selected.
		/// </summary>
		public void SetTab(string tab) {
			foreach ( TabPage page in GetTabPages(tabControl1) ) {
				if ( SameText(GetPageText(page), tab) ) {
					SelectTab(tabControl1, page);
					return;
				}
			}
		}
		void OnBindRemoved(Types.System system, string name) {
			// The handler unsubscribes itself before CloseForm runs, so the removed system no longer
			// holds a reference to this form.
			system.Removed -= OnBindRemoved;
			CloseForm(this);
		}
		void OnExportExcelClick(object sender, EventArgs e) {
			if ( Bind == null ) {
				return;
			}
			// Each export writes into the Personal folder and journals the path that the exporter
			// returns.
			string path = GetFolderPath(Environment.SpecialFolder.Personal);
			path = ExportExcel(path, Bind);
			JournalPath(Texts.Log.ExportedExcel, path);
		}
		void OnExportPdfClick(object sender, EventArgs e) {
			if ( Bind != null ) {
				string path = GetFolderPath(Environment.SpecialFolder.Personal);
				path = ExportPdf(path, Bind);
				JournalPath(Texts.Log.ExportedPdf, path);
			}
		}
		void OnExportXmlClick(object sender, EventArgs e) {
			if ( Bind != null ) {
				string path = GetFolderPath(Environment.SpecialFolder.Personal);
				path = ExportXml(path, Bind);
				// Path.Combine with an empty first part returns path as it is.
				JournalPath(Texts.Log.ExportedXml, CombinePath("", path));
			}
		}
		/// <summary>
		/// Restarts active radios whose signal VFO currently sits on a channel of this system or
		/// its delegate relation. The chain is current channel, then site, then system, and a null
		/// at any step skips that VFO.
		/// </summary>
		void RestartRadios() {
			foreach ( Types.Radio radio in GetRadios(GetStore(Bind)).Values ) {
				if ( !IsRadioActive(radio) ) {
					continue;
				}
				foreach ( Types.VFO vfo in GetVFOs(radio) ) {
					// Only VFOs with the Signal role are considered.
					if ( GetRole(vfo) != Types.Roles.Signal ) {
						continue;
					}
					Types.Channel channel = GetCurrentChannel(vfo);
					Types.Site site = channel == null ? null : GetChannelSite(channel);
					Types.System system = site == null ? null : GetSiteSystem(site);
					if ( system == null ) {
						continue;
					}
					// A radio matches when its selected VFO's system is this system or is related
					// to it through DelegateOf in either direction.
					if ( system == Bind || DelegateOf(system) == Bind || DelegateOf(Bind) == system ) {
						RestartRadio(radio);
						// One matching VFO is enough; the remaining VFOs of the radio are skipped
						// so RestartRadio runs at most once per radio.
						break;
					}
				}
			}
		}
		void OnUpdateOffsetsClick(object sender, EventArgs e) {
			if ( ShowMessage(FormatText("RadioStore2 will update all of {0}'s VFO-data offsets to agree with the new offsets.\nContinue?", GetLabel(Bind)), "Update offsets.", MessageBoxButtons.OKCancel) == DialogResult.OK ) {
				// Offsets on the radios are refreshed before ClosePrimary is called with the store's Past
				// and this system.
				RestartRadios();
				// GetPrimary looks up the entry for Bind in the store's Past, and that entry is
				// closed.
				ClosePrimary(GetStore(Bind).Past, Bind);
			}
		}
		void OnReindexClick(object sender, System.EventArgs e) {
			// The reindex form is shown non-modal but kept on top, so this form stays usable.
			Reindex reindex = new Reindex(Bind);
			SetTopMost(reindex, true);
			ShowForm(reindex);
		}
		void OnCopyChannelsClick(object sender, EventArgs e) {
			// With zero channels the loop does nothing, but the grid is still scrolled to its end.
			List<Types.Channel> channels = SelectedChannels();
			if ( channels.Count > 1 ) {
				if ( ShowMessage(FormatText("{0} channels will be copied from the clipboard to\nthe end of the channel list.\nContinue?", channels.Count), "Add Channels", MessageBoxButtons.OKCancel) == DialogResult.Cancel ) {
					return;
				}
			}
			foreach ( Types.Channel channel in channels ) {
				// The key is read again for each channel from that channel's own site. If the last
				// key is 12, the first copy gets 13, and the next copy to the same site reads 13
				// and gets 14.
				ushort key = GetChannels(SiteOf(channel)).Keys.LastOrDefault();
				CloneChannel(SiteOf(channel), ++key, channel);
			}
			GetCount(GetDataSource(channelGrid));
			ScrollToEnd(channelGrid);
		}
		List<Types.Channel> SelectedChannels() { return ConversionChannel(); }
		List<Types.Site> SelectedSites() { return ConversionSite(); }
		List<Types.User> SelectedUsers() { return ConversionUsers(); }
		Types.Protocols GetProtocol(Types.System system) { return system.Protocol; }
		Types.Store GetStore(Types.System system) { return system.Store; }
		IFormat GetFormat(Types.Protocols protocol, Types.Store store) { return Format.Factory.Format(protocol, store); }
		uint GetSystemID(Types.System system) { return system.ID; }
		string FormatSystemID(IFormat format, uint id) { return format.System(id); }
		string GetLabel(Types.Basic basic) { return basic.Label; }
		Types.IContainer GetContainer(Types.Store store) { return store.Container; }
		Types.IFactory GetFactory(Types.IContainer container) { return container.Factory; }
		TabControl.TabPageCollection GetTabPages(TabControl tabs) { return tabs.TabPages; }
		string FormatText(string format, object arg) { return string.Format(format, arg); }
		void ShowForm(Form form) { form.Show(); }
		/// <summary>
		/// Uses string ==, an ordinal, case-sensitive comparison.
		/// </summary>
		bool SameText(string left, string right) { return left == right; }
		void JournalSystem(Types.IFactory factory, Types.System system, string comment) { factory.Journal(system, comment); }
		DialogResult ShowMessage(string text, string caption) { return MessageBox.Show(text, caption); }
		DevAge.ComponentModel.IBoundList GetDataSource(SourceGrid.DataGrid grid) { return grid.DataSource; }
		int GetCount(DevAge.ComponentModel.IBoundList list) { return list.Count; }
		int GetFixedRows(SourceGrid.DataGrid grid) { return grid.FixedRows; }
		SourceGrid.Selection.IGridSelection GetSelection(SourceGrid.DataGrid grid) { return grid.Selection; }
		void ResetSelection(SourceGrid.Selection.IGridSelection selection, bool focus) { selection.ResetSelection(focus); }
		void SelectRow(SourceGrid.Selection.IGridSelection selection, int row, bool select) { selection.SelectRow(row, select); }
		void OpenSystem(Types.IFactory factory, Types.System system, string tab) { factory.Activate(system, tab); }
		DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(text, caption, buttons); }
		System.Collections.Concurrent.ConcurrentDictionary<uint, Types.User> GetUsers(Types.System system) { return system.Users; }
		Types.User CopyUser(Types.System system, uint id, Types.User user) { return system.CopyUser(id, user); }
		ushort GetSiteID(Types.Site site) { return site.ID; }
		string FormatSiteID(IFormat format, ushort id) { return format.Site(id); }
		string FormatTextArgs(string format, object[] args) { return string.Format(format, args); }
		/// <summary>
		/// Relays the reason string to the site's fireChanged method.
		/// </summary>
		void FireSiteChanged(Types.Site site, string reason) { site.fireChanged(reason); }
		DialogResult ShowModal(Form form, IWin32Window owner) { return form.ShowDialog(owner); }
		DialogResult ShowModal(Form form) { return form.ShowDialog(); }
		TabPage GetSelectedTab(TabControl tabs) { return tabs.SelectedTab; }
		/// <summary>
		/// A null page yields an empty string instead of throwing.
		/// </summary>
		string GetPageText(TabPage page) { return page?.Text ?? string.Empty; }
		void ActivateSystem(Types.IFactory factory, Types.System system, string tab) { factory.Activate(system, tab); }
		Types.System GetDelegate(Types.System system) { return system.Delegate; }
		Types.System SameSystem(Types.System system) { return system; }
		System.Collections.Concurrent.ConcurrentDictionary<ushort, Types.Site> GetSites(Types.System system) { return system.Sites; }
		/// <summary>	Adds a copy of the site under id and a new LogID, as the copying System constructor does.	</summary>
		Types.Site CopySite(Types.System system, ushort id, Types.Site copy) {
			// The store's LogID is pre-incremented, so each copy takes a LogID that no earlier
			// site of the store used.
			Types.Site site = new Types.Site(system, copy) { ID = id, LogID = ++system.Store.LogID };
			// The site is registered by LogID before it is added by id, so both lookups hold it
			// before SiteAdded fires.
			system.SitesByLogID[site.LogID] = site;
			system.Sites.TryAdd(id, site);
			// The event is raised with "New" only when a handler is attached.
			system.SiteAdded?.Invoke(site, "New");
			return site;
		}
		Types.Site FindOrAddSite(Types.System system, ushort id, bool add) { return system.site(id, add); }
		int GetSID(Types.System system) { return system.SID; }
		OpenFileDialog NewOpenFileDialog() { return new OpenFileDialog(); }
		void SetTitle(FileDialog dialog, string title) { dialog.Title = title; }
		void SetFilter(FileDialog dialog, string filter) { dialog.Filter = filter; }
		string GetFolderPath(Environment.SpecialFolder folder) { return Environment.GetFolderPath(folder); }
		void SetInitialDirectory(FileDialog dialog, string folder) { dialog.InitialDirectory = folder; }
		void SetRestoreDirectory(FileDialog dialog, bool restore) { dialog.RestoreDirectory = restore; }
		void SetDefaultExt(FileDialog dialog, string extension) { dialog.DefaultExt = extension; }
		DialogResult ShowFileDialog(CommonDialog dialog, IWin32Window owner) { return dialog.ShowDialog(owner); }
		Types.Store NewStore(Types.Origins origin) { return new Types.Store(origin); }
		string GetFileName(FileDialog dialog) { return dialog.FileName; }
		bool ImportXml(string path, Types.Store store) { return XML.Import(path, store); }
		void MergeStore(Types.Store store, Types.Store source) { store.Merge(source); }
		void ClearStore(Types.Store store) { store.Clear(); }
		void SelectTab(TabControl tabs, TabPage page) { tabs.SelectedTab = page; }
		void CloseForm(Form form) { form.Close(); }
		string ExportExcel(string path, Types.System system) { return Excel.Export(path, system); }
		/// <summary>
		/// Always journals against Bind through the Factory property, with the path substituted
		/// into the format's {0}.
		/// </summary>
		void JournalPath(string format, string path) { Factory.Journal(Bind, string.Format(format, path)); }
		string ExportPdf(string path, Types.System system) { return PDF.Export(path, system); }
		string ExportXml(string path, Types.System system) { return XML.Export(path, system); }
		string CombinePath(string folder, string path) { return Path.Combine(folder, path); }
		Dictionary<long, Types.Radio> GetRadios(Types.Store store) { return store.Radios; }
		bool IsRadioActive(Types.Radio radio) { return radio.Active; }
		IList<Types.VFO> GetVFOs(Types.Radio radio) { return radio.VFOs; }
		Types.Roles GetRole(Types.VFO vfo) { return vfo.Role; }
		Types.Channel GetCurrentChannel(Types.VFO vfo) { return vfo.Current; }
		Types.Site GetChannelSite(Types.Channel channel) { return channel.Site; }
		Types.System GetSiteSystem(Types.Site site) { return site.System; }
		Types.System DelegateOf(Types.System system) { return system.Delegate; }
		/// <summary>
		/// Stop runs before Start, so each radio goes through a full restart.
		/// </summary>
		void RestartRadio(Types.Radio radio) { radio.Stop(); radio.Start(); }
		void ClosePrimary(Types.Past past, Types.System system) { past.GetPrimary(system).Close(); }
		void SetTopMost(Form form, bool top) { form.TopMost = top; }
		Types.Site SiteOf(Types.Channel channel) { return channel.Site; }
		System.Collections.Concurrent.ConcurrentDictionary<ushort, Types.Channel> GetChannels(Types.Site site) { return site.Channels; }
		/// <summary>
		/// The new channel number is passed as lcn to the site's clone method.
		/// </summary>
		Types.Channel CloneChannel(Types.Site site, ushort lcn, Types.Channel channel) { return site.clone(lcn, channel); }
		/// <summary>	Texts of the prompts, the journal and the import dialog.	</summary>
		static class Texts {
			internal static class Log {
				/// <summary>
				/// The placeholders are site id, site label, protocol, system id and system label,
				/// in the order of the array built in OnEditSitesClick.
				/// </summary>
				internal const string EditSitePrompt = "Edit site {0} ({1}) of {2} system {3} ({4})?";
				internal const string Metadata = "Metadata";
				internal const string ExportedExcel = "Exported to Excel: {0}";
				internal const string ExportedPdf = "Exported to PDF: {0}";
				internal const string ExportedXml = "Exported to XML: {0}";
			}
			internal static class Import {
				/// <summary>
				/// Filter entries come in description|pattern pairs; the first pair matches both
				/// .icf and .xml files.
				/// </summary>
				internal const string Filter = "XML files (*.icf;*.xml)|*.icf;*.xml|All files (*.*)|*.*";
			}
		}
	}
}
