/*
 * Drives the program's windows and dialogs through one DialogHost shared by the class, which
 * builds a Store, a RadioContainer and a Forms.Factory on the UI thread and points the store's
 * context there. Each test runs its whole body inside host.Run, so forms are created, clicked and
 * read on that one thread. Modal performs a dialog's clicks from inside its own modal loop, and
 * Until pumps messages so that work the store posts reaches the windows. All tests share one
 * store, so systems and radios created by one test are still there for the next.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Types;
using Xunit;

/// <summary>
/// The program joined as its start joins it (Store, RadioContainer, Forms.Factory), on the UI
/// thread, in a working folder of its own: the history files' names are placeholders relative to
/// it. The store posts to the UI thread, as it posts to the main window's thread in the program.
/// </summary>
public sealed class DialogHost : IDisposable
{
	/// <summary>
	/// The folder in use before the host moves into its own; Dispose goes back to it.
	/// </summary>
	readonly string folder = Environment.CurrentDirectory;
	readonly string work = Path.Combine(Path.GetTempPath(), "dialogs-" + Guid.NewGuid().ToString("N"));
	public Store Store;
	public Forms.Factory Factory;

	public DialogHost()
	{
		Run(() =>
		{
			Directory.CreateDirectory(work);
			Environment.CurrentDirectory = work;
			Store = new Store(Origins.Local);
			Store.Work = work;
			// The container, store and factory each hold the others, so all three are created
			// before the context is set and any test runs.
			var container = new RadioContainer();
			container.Store = Store;
			Store.Container = container;
			Factory = new Forms.Factory(container);
			container.Factory = Factory;
			// This is read inside Run, so it is the context of the thread that runs the body, the
			// one the windows live on.
			Store.Context = SynchronizationContext.Current;
		});
	}

	public void Run(Action body)
	{
		UiThread.Run(body);
	}

	public void Dispose()
	{
		// The factory's windows and log are closed on their own thread before the working folder
		// is restored.
		Run(() => { ((IFactory)Factory).Close(); Factory.CloseLog(); });
		Environment.CurrentDirectory = folder;
	}
}

[Collection("Windows")]
public class DialogTests : IClassFixture<DialogHost>
{
	readonly DialogHost host;
	IFactory factory => host.Factory;

	public DialogTests(DialogHost host)
	{
		this.host = host;
	}

	static T Find<T>(Control form, string name) where T : Control
	{
		// Controls.Find searches child controls too; Single fails the test when a control is
		// missing or its name is found twice.
		return (T)form.Controls.Find(name, true).Single();
	}

	static T Open<T>(Func<T, bool> match) where T : Form
	{
		// Single fails when no open form matches, or when more than one does.
		return Application.OpenForms.OfType<T>().Single(match);
	}

	void Until(Func<bool> done)
	{
		// Waits at most 400 rounds of 25 ms, about ten seconds, pumping messages each round. A
		// timeout returns quietly, so each caller asserts its condition again afterwards.
		for (int i = 0; i < 400 && !done(); i++)
		{
			Application.DoEvents();
			Thread.Sleep(25);
		}
	}

	/// <summary>
	/// Shows the dialog modally and runs the given clicks from inside its loop.
	/// </summary>
	static DialogResult Modal(Form form, Action<Form> clicks)
	{
		// Shown fires once the modal loop is running. If the clicks leave DialogResult at None,
		// the form is closed so that ShowDialog returns instead of blocking the test.
		form.Shown += (s, e) => { clicks(form); if (form.DialogResult == DialogResult.None) form.Close(); };
		return form.ShowDialog();
	}

	[Fact]
	public void Channel_window_shows_its_row_and_history_and_closes_when_the_channel_goes()
	{
		host.Run(() =>
		{
			Site site = host.Store.system(Protocols.APCOP25, 0xBEE01, true).site(1, true);
			Channel channel = site.channel(100), other = site.channel(101);

			// The second argument names the tab that the window opens on.
			factory.Activate(channel, "History");

			var form = Open<Forms.frmChannel>(f => f.Bind == channel);
			Assert.Same(channel, ((Format.Channel)Find<PropertyGrid>(form, "property").SelectedObject).Bind);
			Assert.Equal("History", Find<TabControl>(form, "tab").SelectedTab.Text);

			factory.Activate(new List<Channel> { channel, other }, "Property");
			// The window opened for a list of channels is bound to no single channel, so a null
			// Bind picks it out.
			var multi = Open<Forms.frmChannel>(f => f.Bind == null);
			Assert.Equal(2, Find<PropertyGrid>(multi, "property").SelectedObjects.Length);
			Assert.Single(Find<TabControl>(multi, "tab").TabPages);

			// The removal reaches the windows through the store's context.
			channel.Remove("test");
			// Removal reaches the window only through posted work, so messages are pumped until it
			// is closed or hidden.
			Until(() => form.IsDisposed || !form.Visible);
			Assert.True(form.IsDisposed || !form.Visible);
			other.Remove("test");
			Until(() => multi.IsDisposed || !multi.Visible);
			Assert.True(multi.IsDisposed || !multi.Visible);
		});
	}

	[Fact]
	public void Radio_window_has_a_page_per_VFO_and_a_role_change_reaches_the_VFO()
	{
		host.Run(() =>
		{
			Radio radio;
			VFO first, second;
			host.Store.Container.Create(RadioTypes.RTL2832U, 41, out radio);
			radio.CreateVFO(out first);
			radio.CreateVFO(out second);

			// Activating the second VFO opens its radio's window with that VFO's page selected.
			// There are three pages: the radio's own page first, then one per VFO.
			factory.Activate(second);

			var form = Open<Forms.frmRadio>(f => f.Bind == radio);
			Assert.Same(radio, ((Format.Radio)Find<PropertyGrid>(form, "property").SelectedObject).Bind);
			TabControl tab = Find<TabControl>(form, "tab");
			Assert.Equal(3, tab.TabPages.Count);
			Assert.Equal(new[] { first, second }, tab.TabPages.OfType<Forms.TabVFO>().Select(p => p.VFO).ToArray());
			var page = (Forms.TabVFO)tab.SelectedTab;
			Assert.Same(second, page.VFO);

			// The page's sheet edits its VFO; the page then sets the window's tools.
			object row = page.Controls.OfType<PropertyGrid>().Single().SelectedObject;
			// The Role is set through its property descriptor, as the page's property grid would
			// set it.
			TypeDescriptor.GetProperties(row)["Role"].SetValue(row, Roles.Signal);
			Assert.Equal(Roles.Signal, second.Role);
			form.SetToolsForTabPage(page);
			ToolStripItem pick = Find<ToolStrip>(form, "tools").Items["pick"];
			Assert.True(pick.Enabled);

			// With the radio stopped and no stored channel or site, the picker still lists the systems.
			host.Store.system(Protocols.APCOP25, 0xBEE02, true).site(1, true);
			pick.PerformClick();
			var picker = Application.OpenForms.OfType<Forms.PickSite>().Single();
			Assert.Contains(Find<TreeView>(picker, "treeView1").Nodes.Cast<TreeNode>(), n => n.Tag is Types.System s && s.ID == 0xBEE02);
			picker.Close();

			// The radio's own page is selected, so the pick tool is disabled.
			tab.SelectedIndex = 0;
			Assert.False(pick.Enabled);

			// The VFO count set on the Radio page while the window is open: the pages follow it.
			object sheet = Find<PropertyGrid>(form, "property").SelectedObject;
			PropertyDescriptor vfos = TypeDescriptor.GetProperties(sheet)["VFOs"];
			// VFOs is a byte property. The pages change only after posted work runs, so the test
			// waits for the page count.
			vfos.SetValue(sheet, (byte)1);
			Until(() => tab.TabPages.Count == 2);
			Assert.Equal(new[] { first }, tab.TabPages.OfType<Forms.TabVFO>().Select(p => p.VFO).ToArray());
			vfos.SetValue(sheet, (byte)2);
			Until(() => tab.TabPages.Count == 3);
			Assert.Equal(radio.VFOs.ToArray(), tab.TabPages.OfType<Forms.TabVFO>().Select(p => p.VFO).ToArray());
			form.Close();
		});
	}

	[Fact]
	public void AskCreds_stays_open_while_the_user_name_is_empty()
	{
		host.Run(() =>
		{
			// An empty user name makes OK keep the dialog open. first records the result while the
			// dialog is still visible, which should be None.
			host.Store.Username = "";
			DialogResult? first = null;

			var result = Modal(new Forms.AskCreds(host.Factory), form =>
			{
				Find<Button>(form, "okButton").PerformClick();
				first = form.Visible ? form.DialogResult : (DialogResult?)null;
				host.Store.Username = "listener";
				Find<Button>(form, "okButton").PerformClick();
			});

			Assert.Equal(DialogResult.None, first);
			Assert.Equal(DialogResult.OK, result);
		});
	}

	[Fact]
	public void CreateSystem_adds_the_system_and_refuses_an_id_it_cannot_read()
	{
		host.Run(() =>
		{
			// The systems are counted across all protocols, once before the dialog and once after
			// the unreadable ID is refused.
			int before = host.Store.Systems.Values.Sum(s => s.Count), refused = -1;

			var result = Modal(new Forms.CreateSystem(host.Store), form =>
			{
				Find<ComboBox>(form, "protocolBox").SelectedItem = Protocols.LTR;
				Find<TextBox>(form, "idBox").Text = "zz";
				Find<Button>(form, "okButton").PerformClick();
				refused = host.Store.Systems.Values.Sum(s => s.Count);
				// The text "2A" must create system 0x2A, so the box reads the ID as hexadecimal.
				Find<TextBox>(form, "idBox").Text = "2A";
				Find<Button>(form, "okButton").PerformClick();
			});

			Assert.Equal(before, refused);
			Assert.Equal(DialogResult.OK, result);
			Assert.NotNull(host.Store.system(Protocols.LTR, 0x2A, false));
		});
	}

	[Fact]
	public void Delegate_makes_the_system_a_zone_of_the_chosen_one()
	{
		host.Run(() =>
		{
			Types.System zone = host.Store.system(Protocols.EDACS48, 0x11, true);
			Types.System lead = host.Store.system(Protocols.EDACS48, 0x12, true);
			// With this LTR system and the zone itself excluded, exactly one entry is offered: the
			// other EDACS48 system.
			host.Store.system(Protocols.LTR, 0x13, true);

			var dialog = new Forms.frmDelegate(zone);
			int offered = 0;
			var result = Modal(dialog, form =>
			{
				ComboBox systems = Find<ComboBox>(form, "cmbSystems");
				offered = systems.Items.Count;
				systems.SelectedIndex = 0;
				Find<Button>(form, "btnOK").PerformClick();
			});
			Assert.Equal(1, offered);
			Assert.Equal(DialogResult.OK, result);
			// The delegation is applied by Execute, after the dialog returns OK, and not by the OK
			// click itself.
			dialog.Execute();

			Assert.Same(lead, zone.Delegate);
			Assert.Contains(zone, lead.Zones);
		});
	}

	[Fact]
	public void Reindex_replays_the_system_history_and_reports_completion()
	{
		host.Run(() =>
		{
			var radio = new Radio(host.Store.Container, RadioTypes.Debug, 42);
			host.Store.Radios[42] = radio;
			radio.Start();
			VFO vfo;
			radio.CreateVFO(out vfo);
			vfo.Role = Roles.Signal;
			Types.System system = host.Store.system(Protocols.APCOP25, 0xBEE02, true);
			vfo.Control(system.site(1, true).channel(100));
			DateTime start = new DateTime(2020, 1, 1);
			// Five grants to group 77, one minute apart and each from a different source.
			for (uint i = 0; i < 5; i++)
				vfo.Dispatch(new History { Verb = Verbs.GrantGroup, LCN = 200, Source = 1000 + i, Target = 77, Stamp = start.AddMinutes(i), Service = Services.P25P1 });
			Group group = system.Groups[77];
			// Waits until the dispatched grants reach the group's view.
			Until(() => group.View.Count(group.Span) >= 5);
			// Last is cleared so that only the reindex can set it again, to start plus four
			// minutes, the time of the last grant.
			group.Last = DateTime.MinValue;

			var form = new Forms.Reindex(system);
			form.Show();
			Button close = Find<Button>(form, "closeButton");
			// The close button is enabled once the reindex has finished.
			Until(() => close.Enabled);

			Assert.True(close.Enabled);
			Assert.NotEmpty(Find<ListBox>(form, "progressList").Items);
			Assert.Equal(start.AddMinutes(4), group.Last);
			// The views are rebuilt from the history once, not added to.
			Assert.Equal(5, group.View.Count(group.Span));
			Assert.Equal(5, system.Sites[1].View.Count(system.Sites[1].Span));
			close.PerformClick();
		});
	}

	[Fact]
	public void About_shows_the_program_name_and_version()
	{
		host.Run(() =>
		{
			// Version.ToString(4) gives all four parts, so the label must show the full version.
			var name = typeof(Forms.Factory).Assembly.GetName();
			string shown = null;

			Modal(new Forms.About(), form =>
				shown = Find<Label>(form, "nameLabel").Text + " " + Find<Label>(form, "versionLabel").Text);

			Assert.Contains(name.Name, shown);
			Assert.Contains(name.Version.ToString(4), shown);
		});
	}
}
