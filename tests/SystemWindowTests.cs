using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Types;
using Xunit;

/// <summary>
/// The system window (frmSystem) opened through Forms.Factory.Activate, as the main window opens
/// it, with its toolbar buttons and menu items clicked by caption. Needs a display (xvfb-run -a).
/// Window tests share the "Windows" collection, so they never run beside each other.
/// </summary>
[Collection("Windows")]
public class SystemWindowTests
{
	// One program for the class, as the start joins it, on one UI thread: the factory owns the log
	// and the windows, so it is made once.
	static readonly string work = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "sysw-" + Guid.NewGuid().ToString("N"))).FullName;
	static Store store;
	static IFactory factory;
	static readonly Lazy<bool> joined = new Lazy<bool>(() =>
	{
		UiThread.Run(() =>
		{
			// Store and radio container both ways, then the factory, whose log is opened in the
			// working folder.
			Environment.CurrentDirectory = work;
			var container = new RadioContainer();
			store = new Store(Origins.Local) { Container = container };
			store.Work = work;
			container.Store = store;
			factory = new Forms.Factory(container);
			container.Factory = factory;
			// The store posts to the UI thread's context, which the main window sets when it loads.
			store.Context = SynchronizationContext.Current;
		});
		return true;
	});

	/// <summary>Runs the body on the program's UI thread and closes the windows it opened.</summary>
	static void Ui(Action body)
	{
		_ = joined.Value;
		UiThread.Run(() =>
		{
			List<Form> before = Application.OpenForms.Cast<Form>().ToList();
			try { body(); }
			finally
			{
				foreach (Form form in Application.OpenForms.Cast<Form>().Except(before).ToList()) form.Close();
			}
		});
	}

	static Types.System NewSystem(uint id)
	{
		Types.System system = store.system(Protocols.APCOP25, id, true);
		system.Label = "System " + id;
		return system;
	}

	static Forms.frmSystem Open(Types.System system)
	{
		factory.Activate(system, string.Empty);
		Application.DoEvents();
		return Application.OpenForms.OfType<Forms.frmSystem>().Single(x => x.Bind == system);
	}

	static T Field<T>(Forms.frmSystem form, string name)
	{
		return (T)typeof(Forms.frmSystem).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
	}

	/// <summary>Clicks the first toolbar button or menu item whose caption is text.</summary>
	static void Click(Forms.frmSystem form, string text)
	{
		ToolStripItem item = typeof(Forms.frmSystem).GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
			.Where(x => typeof(ToolStripItem).IsAssignableFrom(x.FieldType))
			.Select(x => (ToolStripItem)x.GetValue(form))
			.First(x => x.Text == text && x.Enabled);
		item.PerformClick();
		Application.DoEvents();
	}

	[Fact]
	public void NewGroupAddsAGroupAndARow()
	{
		Ui(() =>
		{
			Types.System system = NewSystem(0x123);
			system.NewGroup(1);
			system.NewGroup(2);
			system.NewGroup(5);
			Forms.frmSystem form = Open(system);
			var grid = Field<SourceGrid.DataGrid>(form, "dataGrid2");
			Assert.Equal(3, grid.DataSource.Count);

			Click(form, "New group");

			Assert.Equal(new uint[] { 1, 2, 5, 6 }, system.Groups.Keys.OrderBy(x => x).ToArray());
			Assert.Equal(4, grid.DataSource.Count);
		});
	}

	[Fact]
	public void DeletePatchRemovesIt()
	{
		Ui(() =>
		{
			Types.System system = NewSystem(0x124);
			Group super = system.NewGroup(10), subord = system.NewGroup(11);
			super.Adds(DateTime.Now, subord);
			Patch patch = super.Patches[0];
			Forms.frmSystem form = Open(system);
			var grid = Field<SourceGrid.DataGrid>(form, "dataGrid5");
			Assert.Equal(1, grid.DataSource.Count);
			grid.Selection.SelectRow(grid.FixedRows, true);

			Click(form, "Delete patches");

			Assert.Empty(super.Patches);
			Assert.True(patch.Deleted);
			Assert.Null(subord.Super);
			Assert.Equal(0, grid.DataSource.Count);
		});
	}

	[Fact]
	public void ResetCountersZeroesThem()
	{
		Ui(() =>
		{
			Types.System system = NewSystem(0x125);
			Site site = system.site(1, true);
			Channel channel = site.channel(7);
			Group group = system.NewGroup(20);
			User user = system.NewUser(30);
			foreach (Basic x in new Basic[] { site, channel, group, user }) x.Hits = 9;
			Forms.frmSystem form = Open(system);

			Click(form, "Reset channel hit counters");
			Click(form, "Reset group hit counters");
			Click(form, "Reset user hit counters");
			Click(form, "Reset site hit counters");

			Assert.Equal(new long[] { 0, 0, 0, 0 }, new long[] { site.Hits, channel.Hits, group.Hits, user.Hits });
		});
	}

	[Fact]
	public void ExportWritesTheThreeFiles()
	{
		string before = Environment.CurrentDirectory;
		string here = Directory.CreateDirectory(Path.Combine(work, "export")).FullName;
		string personal = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
		Func<string[]> files = () => Directory.GetFiles(here).Concat(Directory.Exists(personal) ? Directory.GetFiles(personal) : new string[0]).ToArray();
		string[] written = null;
		try
		{
			Environment.CurrentDirectory = here;
			Ui(() =>
			{
				Types.System system = NewSystem(0x126);
				system.NewGroup(1);
				Forms.frmSystem form = Open(system);
				string[] old = files();

				Click(form, "Export XML");
				Click(form, "Export Excel");
				Click(form, "Export PDF");

				written = files().Except(old).ToArray();
			});
			long[] sizes = written.Select(x => new FileInfo(x).Length).ToArray();
			foreach (string path in written.Where(x => !x.StartsWith(here))) File.Delete(path);
			Assert.Equal(3, written.Length);
			Assert.All(sizes, x => Assert.True(x > 0));
		}
		finally
		{
			Environment.CurrentDirectory = before;
		}
	}

	[Fact]
	public void ConsolidateMovesTheGroupsIntoTheChosenSystem()
	{
		Ui(() =>
		{
			Types.System source = NewSystem(0x127), choice = NewSystem(0x128);
			source.NewGroup(1);
			source.NewGroup(2);
			choice.NewGroup(3);
			Forms.frmSystem form = Open(source);
			// The dialog is modal: a timer on this thread picks the chosen system and presses OK.
			var timer = new System.Windows.Forms.Timer { Interval = 100 };
			timer.Tick += delegate
			{
				Form dialog = Application.OpenForms.OfType<Forms.frmConsolidate>().FirstOrDefault();
				if (dialog == null) return;
				timer.Stop();
				FieldInfo[] fields = typeof(Forms.frmConsolidate).GetFields(BindingFlags.NonPublic | BindingFlags.Instance);
				ComboBox systems = fields.Select(x => x.GetValue(dialog)).OfType<ComboBox>().Single();
				systems.SelectedItem = systems.Items.Cast<Forms.SystemItem>().Single(x => x.Bind == choice);
				fields.Select(x => x.GetValue(dialog)).OfType<CheckBox>().Single().Checked = false;
				fields.Select(x => x.GetValue(dialog)).OfType<Button>().Single(x => x.Name == "btnOK").PerformClick();
			};
			timer.Start();

			Click(form, "Consolidate into another system");

			Assert.Equal(new uint[] { 1, 2, 3 }, choice.Groups.Keys.OrderBy(x => x).ToArray());
			Assert.Empty(source.Groups);
			Assert.True(source.Deleted);
		});
	}
}
