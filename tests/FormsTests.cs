/*
 * Runs the whole WinForms program from start to end on one UI thread and drives its windows as a
 * user would. Started joins Store, RadioContainer and Forms.Factory as Main does, in a fresh temp
 * working folder, and saves everything in Dispose. A second Started on the same folder then
 * reopens what the first saved, which the restart tests rely on. Answer and Press handle modal
 * dialogs: a timer started before the click that opens a dialog fires inside that dialog's loop
 * and clicks its buttons. The Windows collection keeps these tests from running in parallel with
 * other classes in that collection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Types;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The program as Main joins it (Store, RadioContainer, Forms.Factory, the saved state loaded,
	/// the main window shown), run on one UI thread in a working folder of its own; a second
	/// start in the same folder is a restart.
	/// </summary>
	sealed class Started : IDisposable
	{
		/// <summary>
		/// The working folder. Journal.log and the saved state land here, so passing it to a new
		/// Started restarts the program on what was saved.
		/// </summary>
		public readonly string Work;
		public Store Store;
		public Forms.Factory Factory;
		public Forms.frmStore Frame;

		public Started(string work = null)
		{
			// With no folder given, a unique temp folder is created. The "N" format writes the
			// Guid as 32 hex digits with no dashes.
			Work = work ?? Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "forms-" + Guid.NewGuid().ToString("N"))).FullName;
			Run(() =>
			{
				// The current directory is set before the Store is built, because the tests below
				// find the journal and archive files relative to this folder.
				Environment.CurrentDirectory = Work;
				Store = new Store(Origins.Local);
				var radios = new RadioContainer { Store = Store };
				// Container and Factory refer to each other, so both links are set before Start
				// loads the saved state. The frame is then shown, and DoEvents lets its load
				// handlers run before the test body.
				Store.Container = radios;
				Factory = new Forms.Factory(radios);
				radios.Factory = Factory;
				Forms.Program.Start(Store);
				Frame = Factory.Frame;
				Frame.Show();
				Application.DoEvents();
			});
		}

		public void Run(Action body)
		{
			UiThread.Run(body);
		}

		/// <summary>
		/// Ends as Main ends: the configuration saved, the windows closed, the log closed.
		/// </summary>
		public void Dispose()
		{
			Run(() =>
			{
				Store.Container.SaveConfig(Store);
				// SaveFolder may return null, which becomes a completed task. Wait blocks until
				// the save ends, so the next Started on this folder reads finished files.
				System.Threading.Tasks.Task.Run(() => Store.Container.SaveFolder(Store) ?? System.Threading.Tasks.Task.CompletedTask).Wait();
				((IFactory)Factory).Close();
				Frame.Dispose();
				Factory.CloseLog();
			});
		}

		public T Find<T>(string name) where T : Control
		{
			return (T)Frame.Controls.Find(name, true).Single();
		}

		public void Click(string strip, string item)
		{
			Find<ToolStrip>(strip).Items[item].PerformClick();
		}

		/// <summary>
		/// Answers the next modal window the UI opens (a dialog or a message box) from inside its
		/// loop.
		/// </summary>
		public static void Answer(Action<Form> act)
		{
			// The open forms are recorded before the click that shows the dialog. The dialog is
			// then the first visible form not in this list.
			var known = Application.OpenForms.Cast<Form>().ToList();
			var timer = new System.Windows.Forms.Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				Form modal = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !known.Contains(f) && f.Visible);
				if (modal == null) return;
				// The WinForms timer ticks on the UI message loop, so it also ticks inside a modal
				// dialog's loop. It is stopped before act so act runs only once.
				timer.Stop();
				act(modal);
			};
			timer.Start();
		}

		public static void Press(Form form, string text)
		{
			foreach (Button button in All(form).OfType<Button>())
				if (button.Text.Replace("&", "") == text) { button.PerformClick(); return; }
			throw new InvalidOperationException(text + " not on " + form.Text);
		}

		static IEnumerable<Control> All(Control parent)
		{
			// Walks the tree depth first, each control before its children, so buttons nested in
			// panels are found too.
			foreach (Control child in parent.Controls)
			{
				yield return child;
				foreach (Control grandchild in All(child)) yield return grandchild;
			}
		}
	}

	[Collection("Windows")]
	public class FormsTests
	{
		[Fact]
		public void StartOpensTheMainWindowWithItsTabsAndTheJournalGetsTheEvents()
		{
			using (var app = new Started())
				app.Run(() =>
				{
					var tabs = app.Find<TabControl>("tabControl").TabPages.Cast<TabPage>().Select(p => p.Text);
					Assert.Equal(new[] { "Options", "Systems", "Archive", "Radios", "VFOs", "Journal" }, tabs);
					// The radios the rescan found were journaled while the window was not yet there.
					Assert.Equal(3, app.Store.Radios.Count);
					var journal = app.Find<SourceGrid.DataGrid>("gridJournal").DataSource;
					// The count is taken first, so the assertion measures only the one row that
					// Journal adds. The same entry must also reach Journal.log in the working
					// folder.
					int count = journal.Count;
					((IFactory)app.Factory).Journal(app.Store.Radios.Values.First(), "Tuned");
					Assert.Equal(count + 1, journal.Count);
					Assert.Contains("Tuned", File.ReadAllText(Path.Combine(app.Work, "Journal.log")));
				});
		}

		[Fact]
		public void AnEditedOptionAndTheSystemsOfThreeSavesAreKeptAcrossARestartAndARestoreShowsOnlyItsOwn()
		{
			string work = null;
			// Three runs share one folder, and each adds an LTR system with its own id. Each
			// Dispose saves, so the fourth start must see ids 12, 13 and 14, with the label from
			// the last run.
			foreach (uint id in new uint[] { 12, 13, 14 })
				using (var app = new Started(work))
				{
					work = app.Work;
					app.Run(() =>
					{
						app.Factory.Options.DataBack = Color.Navy;
						// Colors are compared by ToArgb, because Color equality also compares
						// whether a colour is named, and Navy is named while the sheet's colour
						// may not be.
						Assert.Equal(Color.Navy.ToArgb(), app.Find<PropertyGrid>("propertyOptions").BackColor.ToArgb());
						app.Factory.Options.SOAP = "http://127.0.0.1:8080/soap";
						app.Store.system(Protocols.LTR, id, true).Label = "Dispatch";
					});
				}
			using (var again = new Started(work))
				again.Run(() =>
				{
					Assert.Equal("http://127.0.0.1:8080/soap", again.Factory.Options.SOAP);
					Assert.Equal(new uint[] { 12, 13, 14 }, again.Store.Systems[Protocols.LTR].Keys.OrderBy(id => id));
					Assert.Equal("Dispatch", again.Store.Systems[Protocols.LTR][14].Label);
					var systems = again.Find<SourceGrid.DataGrid>("gridSystems");
					Assert.Equal(3, systems.DataSource.Count);

					// The archive tab lists what is in Satellite/Culture; restoring one replaces the systems.
					Directory.CreateDirectory("Satellite/Culture");
					// The current archive is copied as backup ".1". System 15 is added after the
					// copy, so restoring the backup must drop it and leave three systems in both
					// the store and the grid.
					File.Copy(CurrentArchive(), "Satellite/Culture/state.zip.1");
					again.Store.system(Protocols.LTR, 15, true);
					again.Click("toolArchive", "archiveRefresh");
					var archives = again.Find<SourceGrid.DataGrid>("gridArchive");
					// FixedRows is the number of header rows, which is also the index of the first
					// data row.
					archives.Selection.SelectRow(archives.FixedRows, true);
					Started.Answer(box => Started.Press(box, "Yes"));
					again.Click("toolArchive", "archiveRestore");
					Assert.Equal(3, again.Store.Systems[Protocols.LTR].Count);
					Assert.Equal(3, systems.DataSource.Count);
				});
		}

		[Fact]
		public void SystemsTabCreatesClonesAndDeletesSystems()
		{
			using (var app = new Started())
				app.Run(() =>
				{
					var grid = app.Find<SourceGrid.DataGrid>("gridSystems");
					// Answer is set up before the click because the dialog is modal: the click
					// does not return until the dialog closes.
					Started.Answer(dialog =>
					{
						dialog.Controls.Find("protocolBox", true).OfType<ComboBox>().Single().SelectedItem = Protocols.Motorola;
						dialog.Controls.Find("idBox", true).Single().Text = "1234";
						Started.Press(dialog, "OK");
					});
					app.Click("toolSystems", "systemsCreate");
					Types.System created = app.Store.Systems[Protocols.Motorola].Values.Single();
					Channel original = created.site(1, true).channel(100);
					original.Label = "Dispatch";
					Assert.Equal(1, grid.DataSource.Count);

					grid.Selection.SelectRow(grid.FixedRows, true);
					app.Click("toolSystems", "systemsClone");
					Assert.Equal(2, app.Store.Systems[Protocols.Motorola].Count);
					Assert.Equal(2, grid.DataSource.Count);
					// The clone's site holds a channel of its own, listed in the clone's channels.
					Types.System clone = app.Store.Systems[Protocols.Motorola].Values.Single(x => x != created);
					Channel copied = clone.Sites[1].Channels[100];
					Assert.Same(clone.Sites[1], copied.Site);
					Assert.Same(copied, clone.Channels[copied.LogID]);
					copied.Label = "Fire";
					Assert.Equal("Dispatch", original.Label);

					// The selection is cleared so that exactly one row is selected when Delete
					// runs. The OK answer confirms the deletion.
					grid.Selection.ResetSelection(false);
					grid.Selection.SelectRow(grid.FixedRows, true);
					Started.Answer(box => Started.Press(box, "OK"));
					app.Click("toolSystems", "systemsDelete");
					Assert.Single(app.Store.Systems[Protocols.Motorola]);
					Assert.Equal(1, grid.DataSource.Count);
				});
		}

		[Fact]
		public void VFOsTabListsTheVFOsAndHoldTogglesTheCallsTarget()
		{
			using (var app = new Started())
				app.Run(() =>
				{
					Radio radio = app.Store.Radios.Values.First();
					radio.setVFOs(1);
					radio.Start();
					VFO vfo = radio.VFOs[0];
					vfo.Role = Roles.Voice;
					Site site = app.Store.system(Protocols.APCOP25, 0xBEE00, true).site(1, true);
					Channel call = site.channel(5);
					call.Hertz = 851012500;
					call.Service = Services.P25P1;
					call.Active = true;
					call.Source = site.System.userByPrototype(42);
					call.Targets.Add(site.System.groupByPrototype(7));
					vfo.Listen(call);
					Assert.Same(call, vfo.Current);
					var grid = app.Find<SourceGrid.DataGrid>("gridVFOs");
					Assert.Equal(1, grid.DataSource.Count);

					grid.Selection.SelectRow(grid.FixedRows, true);
					// Hold toggles the flag on the current call's first target: the first click
					// sets it and the second clears it.
					app.Click("toolVFOs", "vfosHold");
					Assert.True(call.Targets[0].Hold);
					app.Click("toolVFOs", "vfosHold");
					Assert.False(call.Targets[0].Hold);

					// The VFO's own window shows its information sheet, not the empty tabs behind it.
					var window = new Forms.frmVFO(app.Factory, vfo);
					window.Show();
					// The child control at the centre of the window must be the one named
					// Information.
					Assert.Equal("Information", window.GetChildAtPoint(new Point(window.ClientSize.Width / 2, window.ClientSize.Height / 2)).Name);
					window.Close();
				});
		}

		[Fact]
		public void ColorWordsAddsASetAndAWordThatSurviveARestart()
		{
			string work;
			using (var app = new Started())
			{
				work = app.Work;
				app.Run(() =>
				{
					Started.Answer(dialog =>
					{
						var strip = dialog.Controls.Find("ToolStrip", true).OfType<ToolStrip>().Single();
						// New adds a set and Add adds a word to it. Duplicate makes a second set,
						// Sets[1], and the copy's first word is then selected and deleted.
						strip.Items["ToolStripButton_New"].PerformClick();
						strip.Items["ToolStripButton_Add"].PerformClick();
						// A duplicated set's words are its own: deleting one leaves the first set's.
						strip.Items["ToolStripButton_Duplicate"].PerformClick();
						var copy = dialog.Controls.Find("TabControl", true).OfType<TabControl>().Single().SelectedTab.Controls.OfType<SourceGrid.DataGrid>().Single();
						copy.Selection.SelectRow(copy.FixedRows, true);
						strip.Items["ToolStripButton_Delete"].PerformClick();
						Assert.Empty(app.Store.Sets[1].Words);
						Assert.Equal("Word", app.Store.Sets[0].Words.Single().Word);
						dialog.Close();
					});
					app.Click("toolSystems", "systemsColors");
				});
			}
			using (var again = new Started(work))
				again.Run(() =>
				{
					ColorSet set = again.Store.Sets[0];
					// After the restart, the first set keeps its label and its word, and the
					// duplicate stays empty, so each set's words are saved apart.
					Assert.Equal("Untitled", set.Label);
					Assert.Empty(again.Store.Sets[1].Words);
					Assert.Equal("Word", set.Words.Single().Word);
				});
		}

		[Fact]
		public void LicenseShowsItsText()
		{
			using (var app = new Started())
				app.Run(() =>
				{
					// The text is read from next to the running program, here the test host.
					string beside = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "License.rtf");
					// License.rtf is copied from the test output folder to beside the executable
					// only when it is not already there.
					if (!File.Exists(beside))
						File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "License.rtf"), beside);
					var license = new Forms.License();
					license.Show();
					Application.DoEvents();
					Assert.Contains("License", license.Controls.OfType<RichTextBox>().Single().Text);
					license.Close();
				});
		}

		[Fact]
		public void TheTimerAutosavesWhenAnHourHasPassed()
		{
			using (var app = new Started())
				app.Run(() =>
				{
					app.Store.system(Protocols.APCOP25, 0xBEE00, true).Label = "County";
					app.Store.AutoSave = true;
					// AutoSave is on and Last is two hours back, so Tick's hourly check passes.
					// The loop polls LoadFolder up to 100 times at 50 ms, about five seconds,
					// because the save may end after Tick returns.
					app.Store.Last = DateTime.Now - TimeSpan.FromHours(2);
					Forms.Program.Tick(app.Factory, app.Store);
					var saved = new Store(Origins.Local);
					for (int i = 0; i < 100 && !app.Store.Container.LoadFolder(CurrentArchive(), saved); i++)
						Thread.Sleep(50);
					Assert.Equal("County", saved.Systems[Protocols.APCOP25].Values.Single().Label);
				});
		}

		static T Field<T>(object form, string name)
		{
			// Reads a private instance field of the form by reflection, by its exact field name.
			return (T)form.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
		}

		static string CurrentArchive()
		{
			// Joins the absolute form of a folder name with a file name, both taken from Module.
			// The tests use the result as the archive that saves write and LoadFolder reads.
			return new DirectoryInfo(global::Module.aw<string>(3349114141u)).FullName + global::Module.az<string>(326215915u);
		}

		[Fact]
		public void MergeDialogKeepsTheLocalGroupOrTakesTheImportedOne()
		{
			using (var app = new Started())
				app.Run(() =>
				{
					var local = app.Store.system(Protocols.APCOP25, 0xBEE00, true);
					local.groupByPrototype(5).Label = "Fire";
					local.groupByPrototype(6).Label = "EMS";
					var imported = new Store(Origins.Import);
					var other = imported.system(Protocols.APCOP25, 0xBEE00, true);
					other.groupByPrototype(5).Label = "Police";
					other.groupByPrototype(6).Label = "Rescue";

					// The buttons' captions are hidden strings: they are found by their fields.
					Started.Answer(dialog =>
					{
						// The dialog is answered once, with linkButton and then resetButton. Merge
						// must then keep group 5's local label and take group 6's imported one, as
						// the assertions check.
						Field<Button>(dialog, "linkButton").PerformClick();
						Field<Button>(dialog, "resetButton").PerformClick();
					});
					app.Store.Merge(imported);

					Assert.Equal("Fire", local.Groups[5].Label);
					Assert.Equal("Rescue", local.Groups[6].Label);
				});
		}
	}
}
