// Tests of Table and Controls: the bound lists the grids show and the History panel.
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Types;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The history paths of the hidden-string stand-in are relative (the hidden format strings
	/// drop the folder), so each history test writes in its own store's folder.
	/// </summary>
	[Collection("Windows")]
	public class TableTests : IDisposable
	{
		readonly string folder = Directory.GetCurrentDirectory();

		public void Dispose()
		{
			Directory.SetCurrentDirectory(folder);
		}

		/// <summary>
		/// User 5 of a P25 system with history written through a signal VFO: group calls to group
		/// 77 on LCN 200.., one call to user 6 and one join to group 77, in that order.
		/// </summary>
		internal static User Heard(Host host, int groupCalls)
		{
			var store = Host.NewStore(host);
			store.Context = null;
			Directory.SetCurrentDirectory(store.Work);
			Radio radio;
			host.Create(RadioTypes.Debug, 1, out radio);
			store.Radios[1] = radio;
			radio.Start();
			VFO vfo;
			radio.CreateVFO(out vfo);
			vfo.Role = Roles.Signal;
			var system = store.system(Protocols.APCOP25, 0xBEE00, true);
			vfo.Control(system.site(1, true).channel(100));
			for (int i = 0; i < groupCalls; i++)
				vfo.Dispatch(new History { Verb = Verbs.GrantGroup, LCN = (ushort)(200 + i), Source = 5, Target = 77, Stamp = DateTime.Now, Service = Services.P25P1 });
			vfo.Dispatch(new History { Verb = Verbs.GrantUser, LCN = 250, Source = 5, Target = 6, Stamp = DateTime.Now, Service = Services.P25P1 });
			vfo.Dispatch(new History { Verb = Verbs.Joins, Source = 5, Target = 77, Stamp = DateTime.Now, Service = Services.P25P1 });
			var user = system.Users[5];
			Pump(() => user.View.Count(user.Span) == groupCalls + 2);
			// From here on the model posts to the window thread, as under the program's forms.
			store.Context = SynchronizationContext.Current;
			return user;
		}

		static void Pump(Func<bool> done)
		{
			for (int i = 0; i < 200 && !done(); i++)
			{
				Application.DoEvents();
				Thread.Sleep(25);
			}
		}

		[Fact]
		public void GroupListFollowsTheSystemAndSortsByColumn()
		{
			var store = Host.NewStore(new Host());
			store.Context = null;
			var system = store.system(Protocols.APCOP25, 0xBEE00, true);
			system.groupByPrototype(20);
			var groups = (Table.GroupP25)Table.Factory.Group(system);
			int added = -1;
			groups.ListChanged += (s, e) => { if (e.ListChangedType == ListChangedType.ItemAdded) added = e.NewIndex; };

			system.groupByPrototype(10);
			system.groupByPrototype(30);
			Assert.Equal(3, groups.Count);
			Assert.Equal(2, added);
			Assert.Equal(30u, ((Format.GroupP25)groups[2]).Bind.ID);

			system.Groups[20].Remove("test");
			Assert.Equal(new uint[] { 10, 30 }, Enumerable.Range(0, groups.Count).Select(i => ((Format.GroupP25)groups[i]).Bind.ID).OrderBy(x => x));

			groups.ApplySort("ID", false);
			Assert.Equal(new uint[] { 30, 10 }, Enumerable.Range(0, groups.Count).Select(i => ((Format.GroupP25)groups[i]).Bind.ID));
			groups.ApplySort("ID", true);
			Assert.Equal(new uint[] { 10, 30 }, Enumerable.Range(0, groups.Count).Select(i => ((Format.GroupP25)groups[i]).Bind.ID));

			groups.Close();
			system.groupByPrototype(40);
			Assert.Equal(0, groups.Count);
		}

		[Fact]
		public void WizardListReportsAChannelAddedToTheSite()
		{
			var store = Host.NewStore(new Host());
			store.Context = null;
			var site = store.system(Protocols.APCOP25, 0xBEE00, true).site(1, true);
			site.channel(1);
			var wizard = new Table.Wizard(site);
			int added = -1;
			wizard.ListChanged += (s, e) => { if (e.ListChangedType == ListChangedType.ItemAdded) added = e.NewIndex; };

			site.channel(2);
			Assert.Equal(2, wizard.Count);
			Assert.Equal(1, added);
		}

		[Fact]
		public void HistoryListPagesThroughTheUserHistory()
		{
			UiThread.Run(() =>
			{
			var host = new Host();
			var user = Heard(host, 4);
			var history = new Table.History(user, host);
			int changed = -1;
			history.ListChanged += (s, e) => { if (e.ListChangedType == ListChangedType.ItemChanged) changed = e.NewIndex; };
			Func<int, Format.History> row = i => (Format.History)history[i];

			Assert.Equal(6, history.Count);
			Assert.True(history.Refresh(0, 2));
			Pump(() => history.IndexOf(row(1)) == 1);
			var first = row(1);
			Assert.Equal(201, first.Bind.LCN);

			// Row 4 lies past the loaded page: it is served blank while the page around it loads,
			// then reported changed.
			Assert.Equal(Verbs.Null, row(4).Bind.Verb);
			Pump(() => changed == 4);
			Assert.Equal(4, changed);
			Assert.Equal(Verbs.GrantUser, row(4).Bind.Verb);
			Assert.Equal(-1, history.IndexOf(first));
			Assert.Null(history.EditedObject);

			bool cleared = false;
			history.ListCleared += (s, e) => cleared = true;
			history.Close();
			Assert.True(cleared);
			});
		}

		[Fact]
		public void HistoryPanelFiltersHideAndShowTheVerbsTheyName()
		{
			UiThread.Run(() =>
			{
			var host = new Host();
			var user = Heard(host, 3);
			var panel = new Controls.History();
			panel.SetDataSource(user, host);
			host.Theme = new Theme(user.System.Store);
			var form = new Form();
			form.Controls.Add(panel);
			form.Show();
			var grid = panel.Controls.OfType<SourceGrid.DataGrid>().Single();
			var buttons = panel.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().ToDictionary(b => b.Text);
			// The verbs of the rows the grid shows, once every row has loaded.
			Func<Verbs[]> shown = () =>
			{
				Verbs[] verbs = null;
				Pump(() => !(verbs = Enumerable.Range(0, grid.DataSource.Count).Select(i => ((Format.History)grid.DataSource[i]).Bind.Verb).ToArray()).Contains(Verbs.Null));
				return verbs.Distinct().OrderBy(v => v).ToArray();
			};

			Assert.Equal(new[] { Verbs.GrantGroup, Verbs.GrantUser, Verbs.Joins }, shown());

			buttons["Groups"].PerformClick();
			Assert.False(user.Span.Group);
			Assert.Equal(new[] { Verbs.GrantUser, Verbs.Joins }, shown());

			buttons["Joins"].PerformClick();
			Assert.Equal(new[] { Verbs.GrantUser }, shown());

			buttons["Groups"].PerformClick();
			buttons["Joins"].PerformClick();
			Assert.Equal(new[] { Verbs.GrantGroup, Verbs.GrantUser, Verbs.Joins }, shown());

			panel.Close();
			form.Close();
			Assert.True(user.Span.Group && user.Span.Joins);
			});
		}
	}
}
