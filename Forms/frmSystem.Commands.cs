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
		void cuh(object sender, EventArgs e) {
			List<Types.User> users = ctv();
			if ( users.Count <= 0 ) {
				return;
			}
			// Only a multi-user add asks for confirmation; a single user is added straight away.
			if ( users.Count > 1 ) {
				if ( czz(cyh("{0} users will be added.\nContinue?", users.Count), "Add Users", MessageBoxButtons.OKCancel) == DialogResult.Cancel ) {
					return;
				}
			}
			// Channel keys are assumed to be kept in ascending order, so the last key is the
			// highest; with no entries LastOrDefault gives 0 and the first new key becomes 1.
			uint key = dab(Bind).Keys.LastOrDefault();
			foreach ( Types.User user in users ) {
				// Pre-increment gives each user the next free key, so users selected as 5, 6, 7
				// after a last key of 12 get keys 13, 14 and 15.
				dae(Bind, ++key, user);
			}
			czq(czp(ckx));
			cvs(ckx);
		}
		void cui(object sender, EventArgs e) {
			List<Types.Site> sites = ctu();
			if ( sites.Count == 1 ) {
				IFormat format = cwr(cwo(Bind), cwq(Bind));
				DialogResult result = czz(dah(Ds.Log.reSite, new object[] {
					dag(format, daf(sites[0])),
					cwu(sites[0]),
					cwo(Bind),
					cwt(format, cws(Bind)),
					cwu(Bind)
				}), "Edit Site", MessageBoxButtons.OKCancel);
				if ( result == DialogResult.OK || result == DialogResult.Yes ) {
					dai(sites[0], "Edit");
				}
			} else if ( sites.Count > 1 ) {
				DialogResult result = czm(cyh("{0} sites will be changed.\nContinue?", sites.Count), "Edit Sites");
				if ( result == DialogResult.OK || result == DialogResult.Yes ) {
					foreach ( Types.Site site in sites ) {
						dai(site, "Edit");
					}
				}
			}
		}
		void cuj(object sender, EventArgs e) {
			if ( Bind == null ) {
				// With no bound system, the first entry of Multi is used instead.
				cwq(Multi[0]);
			} else {
				cwq(Bind);
			}
			daj(new ColorWords(cku), this);
		}
		void cuk(object sender, EventArgs e) {
			if ( Bind != null ) {
				if ( dak(new AskCreds(cku)) == DialogResult.OK ) {
					cku.Download(Bind);
				}
			}
		}
		void cul(object sender, System.EventArgs e) {
			czm("To upload without running a session, first set up your favorite codeplug files and your CAT settings, and then open each codeplug, as convenient,\nand upload them with the Upload Menu Item it provides.", "Question");
		}
		void cum(object sender, System.EventArgs e) {
			if ( Bind != null ) {
				frmDelegate form = new frmDelegate(Bind);
				if ( daj(form, this) == DialogResult.OK ) {
					form.Execute();
				}
			}
		}
		void cun(object sender, System.EventArgs e) {
			if ( Bind != null ) {
				frmConsolidate form = new frmConsolidate(Bind);
				if ( daj(form, this) == DialogResult.OK ) {
					// The current tab name is captured before Execute runs, so the same tab can be
					// passed on after consolidation.
					string tab = dam(dal(clc));
					// The store is fetched before Execute for the same reason.
					Types.Store store = cwq(Bind);
					form.Execute();
					dan(cyb(cya(store)), form.Choice, tab);
				}
			}
		}
		void cuo(object sender, System.EventArgs e) {
			if ( Bind == null ) {
				return;
			}
			czx(this.Factory, dao(Bind), "Log");
		}
		void cup(object sender, EventArgs e) {
			if ( Bind != null ) {
				czh(this.Factory, dap(Bind), Ds.Log.reMetadata);
			}
		}
		void cuq(object sender, EventArgs e) {
			cle.Visible = !cle.Visible;
			com.Image = cle.Visible ? af.drd : af.drr;
		}
		void cur(object sender, System.EventArgs e) {
			ckx.Visible = false == ckx.Visible;
			cmw.Image = ckx.Visible ? af.drd : af.drr;
		}
		void cus(object sender, System.EventArgs e) {
			ckz.Visible = !ckz.Visible;
			cnv.Image = ckz.Visible ? af.drd : af.drr;
		}
		void cut(object sender, System.EventArgs e) {
			clg.Visible = !clg.Visible;
			cpd.Image = clg.Visible ? af.drd : af.drr;
		}
		void cuu(object sender, System.EventArgs e) {
			czz("Weird things will probably happen if you actually click this.", "Reset", MessageBoxButtons.OK);
		}
		void cuv(object sender, System.EventArgs e) {
			daj(new About(), this);
		}
		bool cuw(ref ushort id) {
			// The ushort cast wraps, so an id of 65535 becomes 0.
			id = (ushort)(id + 1);
			// When the id just after the selected site is taken, the search jumps past the last
			// existing key instead of probing one by one; this relies on the keys being in
			// ascending order.
			if ( daq(Bind).ContainsKey(id) ) {
				id = daq(Bind).Keys.Last();
				id = (ushort)(id + 1);
			}
			// The caller adds a site only when this returns true, so an id that is still taken,
			// including one that wrapped around, adds nothing.
			return !daq(Bind).ContainsKey(id);
		}
		void cux(object sender, EventArgs e) {
			List<Types.Site> sites = ctu();
			if ( sites.Count == 1 ) {
				Types.Site site = sites[0];
				dar(Bind, daf(site), site);
				cvs(cle);
			}
		}
		void cuy(object sender, System.EventArgs e) {
			// With no single selected site, the first candidate id tried is 2, because cuw always
			// increments before checking.
			ushort id = (ushort)1;
			List<Types.Site> sites = ctu();
			if ( sites.Count == 1 ) {
				id = daf(sites[0]);
			}
			if ( cuw(ref id) ) {
				// The row count is read before the site is added, so that the new site's row can
				// be selected afterwards.
				int count = czq(czp(cle));
				das(Bind, id, true);
				int row = count + czs(cle);
				czu(czt(cle), false);
				czv(czt(cle), row, true);
				cvs(cle);
			}
		}
		void cuz(object sender, System.EventArgs e) {
			if ( Bind != null ) {
				if ( dat(Bind) != 0 ) {
					cku.Browse(dat(Bind));
				}
			}
		}
		void cva(object sender, EventArgs e) {
			OpenFileDialog dialog = dau();
			dav(dialog, "Load File");
			daw(dialog, Ds.Restore.reFilter);
			daz(dialog, true);
			day(dialog, dax(Environment.SpecialFolder.DesktopDirectory));
			dba(dialog, ".icf");
			if ( dbb(dialog, cku.Frame) == DialogResult.OK ) {
				Types.Store store = dbc(Types.Origins.Import);
				if ( dbe(dbd(dialog), store) ) {
					dbf(cwq(Bind), store);
					dbg(store);
				}
			}
		}
		public void SetTab(string tab) {
			foreach ( TabPage page in cyf(clc) ) {
				if ( cyu(dam(page), tab) ) {
					dbi(clc, page);
					return;
				}
			}
		}
		void cvb(Types.System system, string name) {
			// The handler unsubscribes itself before dbk runs, so the removed system no longer
			// holds a reference to this form.
			system.Removed -= cvb;
			dbk(this);
		}
		void cvc(object sender, EventArgs e) {
			if ( Bind == null ) {
				return;
			}
			string path = dax(Environment.SpecialFolder.Personal);
			path = dbl(path, Bind);
			dbm(Ds.Log.reCwd, path);
		}
		void cvd(object sender, EventArgs e) {
			if ( Bind != null ) {
				string path = dax(Environment.SpecialFolder.Personal);
				path = dbn(path, Bind);
				dbm(Ds.Log.reBackup, path);
			}
		}
		void cve(object sender, EventArgs e) {
			if ( Bind != null ) {
				string path = dax(Environment.SpecialFolder.Personal);
				path = dbo(path, Bind);
				dbm(Ds.Log.reUndo, dbp("", path));
			}
		}
		void cvf() {
			foreach ( Types.Radio radio in dbq(cwq(Bind)).Values ) {
				if ( !dbr(radio) ) {
					continue;
				}
				foreach ( Types.VFO vfo in dbs(radio) ) {
					if ( dbt(vfo) != Types.Roles.Signal ) {
						continue;
					}
					Types.Channel channel = dbu(vfo);
					Types.Site site = channel == null ? null : dbv(channel);
					Types.System system = site == null ? null : dbw(site);
					if ( system == null ) {
						continue;
					}
					// A radio matches when its selected VFO's system is this system or is related
					// to it through dbx in either direction.
					if ( system == Bind || dbx(system) == Bind || dbx(Bind) == system ) {
						dby(radio);
						// One matching VFO is enough; the remaining VFOs of the radio are skipped
						// so dby runs at most once per radio.
						break;
					}
				}
			}
		}
		void cvg(object sender, EventArgs e) {
			if ( czz(cyh("RadioStore2 will update all of {0}'s VFO-data offsets to agree with the new offsets.\nContinue?", cwu(Bind)), "Update offsets.", MessageBoxButtons.OKCancel) == DialogResult.OK ) {
				// Offsets on the radios are refreshed before dbz is called with the store's Past
				// and this system.
				cvf();
				dbz(cwq(Bind).Past, Bind);
			}
		}
		void cvh(object sender, System.EventArgs e) {
			Reindex reindex = new Reindex(Bind);
			dca(reindex, true);
			cyn(reindex);
		}
		void cvi(object sender, EventArgs e) {
			List<Types.Channel> channels = ctt();
			if ( channels.Count > 1 ) {
				if ( czz(cyh("{0} channels will be copied from the clipboard to\nthe end of the channel list.\nContinue?", channels.Count), "Add Channels", MessageBoxButtons.OKCancel) == DialogResult.Cancel ) {
					return;
				}
			}
			foreach ( Types.Channel channel in channels ) {
				// The key is looked up again for every channel because each one may belong to a
				// different list, and each is appended after that list's current last key.
				ushort key = dcc(dcb(channel)).Keys.LastOrDefault();
				dcd(dcb(channel), ++key, channel);
			}
			czq(czp(clg));
			cvs(clg);
		}
		List<Types.Channel> ctt() { return ConversionChannel(); }
		List<Types.Site> ctu() { return ConversionSite(); }
		List<Types.User> ctv() { return ConversionUsers(); }
		Types.Protocols cwo(Types.System system) { return system.Protocol; }
		Types.Store cwq(Types.System system) { return system.Store; }
		IFormat cwr(Types.Protocols protocol, Types.Store store) { return Format.Factory.Format(protocol, store); }
		uint cws(Types.System system) { return system.ID; }
		string cwt(IFormat format, uint id) { return format.System(id); }
		string cwu(Types.Basic basic) { return basic.Label; }
		Types.IContainer cya(Types.Store store) { return store.Container; }
		Types.IFactory cyb(Types.IContainer container) { return container.Factory; }
		TabControl.TabPageCollection cyf(TabControl tabs) { return tabs.TabPages; }
		string cyh(string format, object arg) { return string.Format(format, arg); }
		void cyn(Form form) { form.Show(); }
		bool cyu(string left, string right) { return left == right; }
		void czh(Types.IFactory factory, Types.System system, string comment) { factory.Journal(system, comment); }
		DialogResult czm(string text, string caption) { return MessageBox.Show(text, caption); }
		DevAge.ComponentModel.IBoundList czp(SourceGrid.DataGrid grid) { return grid.DataSource; }
		int czq(DevAge.ComponentModel.IBoundList list) { return list.Count; }
		int czs(SourceGrid.DataGrid grid) { return grid.FixedRows; }
		SourceGrid.Selection.IGridSelection czt(SourceGrid.DataGrid grid) { return grid.Selection; }
		void czu(SourceGrid.Selection.IGridSelection selection, bool focus) { selection.ResetSelection(focus); }
		void czv(SourceGrid.Selection.IGridSelection selection, int row, bool select) { selection.SelectRow(row, select); }
		void czx(Types.IFactory factory, Types.System system, string tab) { factory.Activate(system, tab); }
		DialogResult czz(string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(text, caption, buttons); }
		System.Collections.Concurrent.ConcurrentDictionary<uint, Types.User> dab(Types.System system) { return system.Users; }
		Types.User dae(Types.System system, uint id, Types.User user) { return system.CopyUser(id, user); }
		ushort daf(Types.Site site) { return site.ID; }
		string dag(IFormat format, ushort id) { return format.Site(id); }
		string dah(string format, object[] args) { return string.Format(format, args); }
		void dai(Types.Site site, string reason) { site.fireChanged(reason); }
		DialogResult daj(Form form, IWin32Window owner) { return form.ShowDialog(owner); }
		DialogResult dak(Form form) { return form.ShowDialog(); }
		TabPage dal(TabControl tabs) { return tabs.SelectedTab; }
		string dam(TabPage page) { return page?.Text ?? string.Empty; }
		void dan(Types.IFactory factory, Types.System system, string tab) { factory.Activate(system, tab); }
		Types.System dao(Types.System system) { return system.Delegate; }
		Types.System dap(Types.System system) { return system; }
		System.Collections.Concurrent.ConcurrentDictionary<ushort, Types.Site> daq(Types.System system) { return system.Sites; }
		/// <summary>	Adds a copy of the site under id and a new LogID, as the copying System constructor does.	</summary>
		Types.Site dar(Types.System system, ushort id, Types.Site copy) {
			Types.Site site = new Types.Site(system, copy) { ID = id, LogID = ++system.Store.LogID };
			system.SitesByLogID[site.LogID] = site;
			system.Sites.TryAdd(id, site);
			system.SiteAdded?.Invoke(site, "New");
			return site;
		}
		Types.Site das(Types.System system, ushort id, bool add) { return system.site(id, add); }
		int dat(Types.System system) { return system.SID; }
		OpenFileDialog dau() { return new OpenFileDialog(); }
		void dav(FileDialog dialog, string title) { dialog.Title = title; }
		void daw(FileDialog dialog, string filter) { dialog.Filter = filter; }
		string dax(Environment.SpecialFolder folder) { return Environment.GetFolderPath(folder); }
		void day(FileDialog dialog, string folder) { dialog.InitialDirectory = folder; }
		void daz(FileDialog dialog, bool restore) { dialog.RestoreDirectory = restore; }
		void dba(FileDialog dialog, string extension) { dialog.DefaultExt = extension; }
		DialogResult dbb(CommonDialog dialog, IWin32Window owner) { return dialog.ShowDialog(owner); }
		Types.Store dbc(Types.Origins origin) { return new Types.Store(origin); }
		string dbd(FileDialog dialog) { return dialog.FileName; }
		bool dbe(string path, Types.Store store) { return XML.Import(path, store); }
		void dbf(Types.Store store, Types.Store source) { store.Merge(source); }
		void dbg(Types.Store store) { store.Clear(); }
		void dbi(TabControl tabs, TabPage page) { tabs.SelectedTab = page; }
		void dbk(Form form) { form.Close(); }
		string dbl(string path, Types.System system) { return Excel.Export(path, system); }
		void dbm(string format, string path) { Factory.Journal(Bind, string.Format(format, path)); }
		string dbn(string path, Types.System system) { return PDF.Export(path, system); }
		string dbo(string path, Types.System system) { return XML.Export(path, system); }
		string dbp(string folder, string path) { return Path.Combine(folder, path); }
		Dictionary<long, Types.Radio> dbq(Types.Store store) { return store.Radios; }
		bool dbr(Types.Radio radio) { return radio.Active; }
		IList<Types.VFO> dbs(Types.Radio radio) { return radio.VFOs; }
		Types.Roles dbt(Types.VFO vfo) { return vfo.Role; }
		Types.Channel dbu(Types.VFO vfo) { return vfo.Current; }
		Types.Site dbv(Types.Channel channel) { return channel.Site; }
		Types.System dbw(Types.Site site) { return site.System; }
		Types.System dbx(Types.System system) { return system.Delegate; }
		void dby(Types.Radio radio) { radio.Stop(); radio.Start(); }
		void dbz(Types.Past past, Types.System system) { past.GetPrimary(system).Close(); }
		void dca(Form form, bool top) { form.TopMost = top; }
		Types.Site dcb(Types.Channel channel) { return channel.Site; }
		System.Collections.Concurrent.ConcurrentDictionary<ushort, Types.Channel> dcc(Types.Site site) { return site.Channels; }
		Types.Channel dcd(Types.Site site, ushort lcn, Types.Channel channel) { return site.clone(lcn, channel); }
		/// <summary>	Texts of the prompts, the journal and the import dialog.	</summary>
		static class Ds {
			internal static class Log {
				internal const string reSite = "Edit site {0} ({1}) of {2} system {3} ({4})?";
				internal const string reMetadata = "Metadata";
				internal const string reCwd = "Exported to Excel: {0}";
				internal const string reBackup = "Exported to PDF: {0}";
				internal const string reUndo = "Exported to XML: {0}";
			}
			internal static class Restore {
				internal const string reFilter = "XML files (*.icf;*.xml)|*.icf;*.xml|All files (*.*)|*.*";
			}
		}
	}
}
