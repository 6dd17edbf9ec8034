/*
 * Drives the site window on the shared UI thread. One store, radio container and factory, joined
 * as the program joins them, serve every test. Each test makes a site under a fresh system ID,
 * opens its window through the factory and checks the model after its clicks or edits. A modal
 * dialog is answered by a timer started before the click that opens it. Private controls are
 * reached by reflection.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Types;
using Xunit;

/// <summary>
/// Forms, the site window: opened through Factory.Activate on a store, container and
/// factory joined as the start joins them, and driven through its toolbar captions. Needs a
/// display (xvfb-run -a).
/// </summary>
[Collection("Windows")]
public class SiteWindowTests : IDisposable
{
	/// <summary>
	/// Static initializers run in text order, so this call assigns factory through its out
	/// parameter, and factory keeps that value because it has no initializer of its own.
	/// </summary>
	static readonly Store store = Joined(out factory);
	static readonly Forms.Factory factory;
	/// <summary>
	/// System IDs start here and rise by one for each NewSite, so tests sharing the one store never
	/// reuse a system.
	/// </summary>
	static uint next = 0x5100;
	Forms.frmSite form;

	static Store Joined(out Forms.Factory made)
	{
		var joined = new Store(Origins.Local);
		var radios = new RadioContainer();
		radios.Store = joined;
		joined.Container = radios;
		// A fresh temp folder with a GUID in its name keeps this store's files apart from those of
		// other runs.
		joined.Work = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "site-" + Guid.NewGuid().ToString("N"))).FullName;
		// The factory keeps its log open in the working folder; this one gets a folder of its own.
		var previous = Environment.CurrentDirectory;
		Environment.CurrentDirectory = joined.Work;
		made = new Forms.Factory(radios);
		Environment.CurrentDirectory = previous;
		radios.Factory = made;
		return joined;
	}

	static Site NewSite(out Types.System system)
	{
		system = store.system(Protocols.APCOP25, next++, true);
		return system.site(1, true);
	}

	Forms.frmSite Open(Site site)
	{
		((IFactory)factory).Activate(site, "Channels");
		// The main window sets the store's context when it loads; events post through it.
		store.Context = SynchronizationContext.Current;
		// Single throws unless exactly one open site window is bound to this site, and the window
		// is kept in form so Dispose can close it.
		return form = Application.OpenForms.OfType<Forms.frmSite>().Single(f => f.Bind == site);
	}

	public void Dispose()
	{
		UiThread.Run(() =>
		{
			form?.Close();
			// The close finishes in the message queue; the next test's dialogs need it drained.
			Application.DoEvents();
		});
	}

	static TabPage Page(Form form, string caption)
	{
		var tabs = form.Controls.OfType<TabControl>().Single();
		return tabs.TabPages.Cast<TabPage>().Single(p => p.Text == caption);
	}

	static SourceGrid.DataGrid Grid(Form form, string page)
	{
		var tab = Page(form, page);
		// Some pages hold the grid directly and others hold it in the first panel of a split
		// container; the second lookup runs only when the first finds none.
		return tab.Controls.OfType<SourceGrid.DataGrid>().SingleOrDefault()
			?? tab.Controls.OfType<SplitContainer>().Single().Panel1.Controls.OfType<SourceGrid.DataGrid>().Single();
	}

	static void Click(Form form, string page, string caption)
	{
		var bar = Page(form, page).Controls.OfType<ToolStrip>().Single();
		var items = bar.Items.Cast<ToolStripItem>()
			.SelectMany(i => i is ToolStripDropDownItem d ? d.DropDownItems.Cast<ToolStripItem>() : new[] { i });
		items.Single(i => i.Text == caption).PerformClick();
	}

	/// <summary>
	/// Answers the next modal dialog of type T once it shows.
	/// </summary>
	static void Answer<T>(Action<T> answer) where T : Form
	{
		// A Windows Forms timer ticks on this thread inside the modal dialog's message loop, so it
		// reaches the dialog while the opening click still waits; start it before that click.
		var timer = new System.Windows.Forms.Timer { Interval = 100 };
		timer.Tick += (s, e) =>
		{
			var dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
			if (dialog == null) return;
			timer.Stop();
			answer(dialog);
		};
		timer.Start();
	}

	static V Field<V>(object owner, string name)
	{
		return (V)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
	}

	[Fact]
	public void OpensWithItsPagesTitleAndTables()
	{
		UiThread.Run(() =>
		{
		var site = NewSite(out var system);
		site.Label = "North";
		site.channel(7);
		var window = Open(site);

		Assert.Equal(new[] { "General", "Fields", "Channels", "Peers", "Bands", "History", "Patches" },
			window.Controls.OfType<TabControl>().Single().TabPages.Cast<TabPage>().Select(p => p.Text));
		Assert.EndsWith("North", window.Text);
		Assert.IsType<Table.ChannelP25>(Grid(window, "Channels").DataSource);
		Assert.Equal(1, Grid(window, "Channels").DataSource.Count);
		Assert.IsType<Table.PeerP25>(Grid(window, "Peers").DataSource);
		Assert.IsType<Table.Call>(Grid(window, "History").DataSource);
		});
	}

	[Fact]
	public void NewChannelTakesItsFrequencyFromTheBandPlan()
	{
		UiThread.Run(() =>
		{
		var site = NewSite(out var system);
		site.band(0, 1000, 851000000, 12500, 1, "Test");
		site.channel(0);
		var window = Open(site);
		// A closed wizard's grid no longer follows the site's channels.
		Answer<Forms.Wizard>(dialog => dialog.Close());
		Click(window, "Bands", "Band plan wizard");

		Click(window, "Channels", "New channel");

		// 851012500 is 851000000 plus one step of 12500, the figures given to site.band, for the
		// new channel numbered 1 after channel 0.
		Assert.Equal(851012500, site.Channels[1].Hertz);
		Assert.Equal(2, Grid(window, "Channels").DataSource.Count);

		// A debug radio whose signal VFO controls channel 0 dispatches a group grant on LCN 200,
		// and the site then holds channel 200 and marks it active.
		store.Container.Create(RadioTypes.Debug, 1, out Radio radio);
		radio.Start();
		radio.CreateVFO(out VFO vfo);
		vfo.Role = Roles.Signal;
		vfo.Control(site.Channels[0]);
		vfo.Dispatch(new History { Verb = Verbs.GrantGroup, LCN = 200, Source = 5, Target = 77, Stamp = DateTime.Now, Service = Services.P25P1 });
		Assert.True(site.Channels[200].Active);
		});
	}

	[Fact]
	public void BandPlanAddedThenDeleted()
	{
		UiThread.Run(() =>
		{
		var site = NewSite(out var system);
		var window = Open(site);

		Click(window, "Bands", "New band plan");
		Assert.Single(site.Bandplans);
		Assert.Equal(1, Grid(window, "Bands").DataSource.Count);

		Click(window, "Bands", "Delete the selected band plans");
		Assert.Empty(site.Bandplans);
		Assert.Equal(0, Grid(window, "Bands").DataSource.Count);
		});
	}

	[Fact]
	public void PeerMovedToADuplicateOfItsSite()
	{
		UiThread.Run(() =>
		{
		var site = NewSite(out var system);
		var neighbor = system.site(2, true);
		// A second site 2 under a new log ID, made with false, is the duplicate that the dialog's
		// first option picks.
		var duplicate = system.site(2, ++store.LogID, false);
		var peer = new Peer(site) { Neighbor = neighbor };
		site.Peers.Add(peer);
		var window = Open(site);
		var grid = Grid(window, "Peers");
		grid.Selection.SelectRow(grid.FixedRows, true);

		Answer<Forms.MovePeer>(dialog =>
		{
			Field<ComboBox>(dialog, "options").SelectedIndex = 0;
			Field<Button>(dialog, "OK_button").PerformClick();
		});
		Click(window, "Peers", "Move the selected peer to another site");

		Assert.Same(duplicate, peer.Neighbor);
		});
	}

	[Fact]
	public void DuplicateSiteMergedIntoTheSite()
	{
		UiThread.Run(() =>
		{
		var site = NewSite(out var system);
		// The duplicate shares site number 1, and its channel 9 is the only data it brings to the
		// merge.
		var duplicate = system.site(1, ++store.LogID, false);
		duplicate.channel(9).Hertz = 852000000;
		var first = new DateTime(2026, 1, 2);
		site.First = first;
		site.Last = first.AddDays(3);
		var window = Open(site);

		Answer<Forms.MergeDupe>(dialog =>
		{
			Field<ComboBox>(dialog, "siteComboBox").SelectedIndex = 0;
			Field<Button>(dialog, "okButton").PerformClick();
		});
		Click(window, "General", "Merge a duplicate site");

		Assert.Equal(852000000, site.Channels[9].Hertz);
		Assert.Same(site, site.Channels[9].Site);
		Assert.DoesNotContain(duplicate, system.SitesByLogID.Values);
		// The duplicate had no first date, so the site keeps its own.
		Assert.Equal(first, site.First);
		});
	}

	[Fact]
	public void DuplicateRenumberedInItsSheetLeavesTheSiteItDuplicated()
	{
		UiThread.Run(() =>
		{
		var site = NewSite(out var system);
		var duplicate = system.site(1, ++store.LogID, false);
		var window = Open(duplicate);
		object sheet = Field<PropertyGrid>(window, "siteGrid").SelectedObject;
		// Setting ID through the property sheet moves the duplicate to key 3 and leaves the site
		// it duplicated in key 1.
		System.ComponentModel.TypeDescriptor.GetProperties(sheet)["ID"].SetValue(sheet, "0-3");

		Assert.Same(site, system.Sites[1]);
		Assert.Same(duplicate, system.Sites[3]);
		});
	}

	[Fact]
	public void ExportWritesTheThreeFiles()
	{
		UiThread.Run(() =>
		{
		// The exports land in the working folder: this store's own.
		Environment.CurrentDirectory = store.Work;
		var site = NewSite(out var system);
		var window = Open(site);
		// Starting one second early allows for coarse file time stamps, and both the Personal and
		// working folders are searched, once each when they are the same.
		var started = DateTime.Now.AddSeconds(-1);
		var folders = new[] { Environment.GetFolderPath(Environment.SpecialFolder.Personal), Environment.CurrentDirectory };

		Click(window, "General", "Export XML");
		Click(window, "General", "Export Excel");
		Click(window, "General", "Export PDF");

		var written = folders.Distinct().SelectMany(d => new DirectoryInfo(d).GetFiles())
			.Where(f => f.LastWriteTime >= started && f.Length > 0)
			.Where(f => f.Extension == ".xlsx" || f.Extension == ".pdf" || File.ReadLines(f.FullName).FirstOrDefault()?.StartsWith("<?xml") == true)
			.ToList();
		try
		{
			Assert.Single(written, f => f.Extension == ".xlsx");
			Assert.Single(written, f => f.Extension == ".pdf");
			Assert.Equal(3, written.Count);
		}
		finally
		{
			// The files are deleted even when an assert fails, so later runs do not count them.
			written.ForEach(f => f.Delete());
		}
		});
	}
}
