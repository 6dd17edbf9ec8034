/*
 * Round-trips a store through the Persist classes and checks what comes back. Each test builds a
 * store on a Rig host, fills it, then writes it as configuration and word files, a state folder,
 * or XML, Excel or PDF exports. For the formats that can be read back, the test loads them into a
 * second, empty store and compares the two. Every test instance moves the working folder into a
 * new temporary folder and moves it back in Dispose.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using ClosedXML.Excel;
using Persist;
using Types;
using Xunit;

// The program names its configuration, word list and state files relative to the working folder,
// which these tests move; no other test may run meanwhile.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>The host, whose Create registers the radio in the store as the radio container does.</summary>
	class Rig : Host, IContainer
	{
		/// <summary>
		/// Rig lists IContainer again in its base list, so this explicit implementation replaces
		/// Host's public Create for calls made through the interface. Calls made directly on a Rig
		/// reference still reach Host.Create, which does not record the radio.
		/// </summary>
		bool IContainer.Create(RadioTypes type, uint logid, out Radio radio)
		{
			radio = new Radio(this, type, logid);
			// Radios are keyed by log id, so a later Create with the same id overwrites the entry.
			// The configuration test finds its radio through loaded.Radios[3] because of this
			// line.
			Store.Radios[logid] = radio;
			return true;
		}
	}

	/// <summary>
	/// Persist.XML as the container calls it. The configuration, word list and state files are
	/// named relative to the working folder, so each test runs in a folder of its own.
	/// </summary>
	public class PersistTests : IDisposable
	{
		readonly string folder;
		/// <summary>
		/// This is captured when the field is initialised, which happens before the constructor
		/// moves the working folder, so it holds the folder that was current before the test.
		/// </summary>
		readonly string previous = Environment.CurrentDirectory;

		public PersistTests()
		{
			// xUnit builds a new class instance for each test, so every test gets its own folder.
			// The 32 hex digits of the Guid keep parallel or repeated runs apart.
			folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "persist-" + Guid.NewGuid().ToString("N"))).FullName;
			Environment.CurrentDirectory = folder;
		}

		public void Dispose()
		{
			Environment.CurrentDirectory = previous;
		}

		/// <summary>
		/// Host.NewStore sets the store's Container to the rig, points rig.Store back at the store,
		/// and gives it its own temporary Work folder. Saved and loaded stores therefore never
		/// share a host.
		/// </summary>
		static Store NewStore(out Rig rig)
		{
			rig = new Rig();
			return Host.NewStore(rig);
		}

		/// <summary>A P25 system with one site and channel, one group and one user, and an EDACS system.</summary>
		static Types.System Fill(Store store)
		{
			// Only the P25 system is returned. The EDACS system added below lets the export test
			// check that other systems stay out of the file.
			Types.System system = store.system(Protocols.APCOP25, 0xBEE00, true);
			system.Label = "County";
			Site site = system.site(1, true);
			site.Label = "North";
			site.Notes = "hill top";
			Channel channel = site.channel(100);
			channel.Label = "Control";
			channel.Callsign = "WQX123";
			Group group = system.group(5, true);
			group.Label = "Fire";
			group.Tag = "Fire Dispatch";
			group.Notes = "main";
			User user = system.user(9, true);
			user.Label = "Engine 9";
			// The time has non-zero seconds, so a round trip that dropped or rounded seconds would
			// fail the comparison in Same or in the import test.
			user.First = new DateTime(2024, 3, 5, 9, 7, 3);
			Types.System other = store.system(Protocols.EDACS96, 0x2A, true);
			other.Label = "City";
			other.group(7, true).Label = "Police";
			return system;
		}

		/// <summary>
		/// Systems are matched by protocol and ID, so a system missing from actual throws a
		/// KeyNotFoundException instead of failing an assertion. Each item's fields are joined into
		/// one string and the lists are sorted, so load order does not matter. For example, the
		/// channel becomes "ControlWQX123".
		/// </summary>
		static void Same(Store expected, Store actual)
		{
			foreach (Types.System system in expected.Systems.Values.SelectMany(x => x.Values))
			{
				Types.System copy = actual.Systems[system.Protocol][system.ID];
				Assert.Equal(system.Label, copy.Label);
				Assert.Equal(system.Sites.Values.Select(x => x.Label).OrderBy(x => x), copy.Sites.Values.Select(x => x.Label).OrderBy(x => x));
				Assert.Equal(system.Sites.Values.SelectMany(x => x.Channels.Values).Select(x => x.Label + x.Callsign).OrderBy(x => x),
					copy.Sites.Values.SelectMany(x => x.Channels.Values).Select(x => x.Label + x.Callsign).OrderBy(x => x));
				Assert.Equal(system.Groups.Values.Select(x => x.Label + x.Tag + x.Notes).OrderBy(x => x), copy.Groups.Values.Select(x => x.Label + x.Tag + x.Notes).OrderBy(x => x));
				Assert.Equal(system.Users.Values.Select(x => x.Label + x.First).OrderBy(x => x), copy.Users.Values.Select(x => x.Label + x.First).OrderBy(x => x));
			}
			// Same compares only site labels, so the site's notes are checked here on their own.
			Assert.Equal("hill top", actual.Systems[Protocols.APCOP25][0xBEE00].Sites.Values.Single().Notes);
		}

		[Fact]
		public void Configuration_saved_and_loaded_keeps_options_theme_radios_and_words()
		{
			Rig rig;
			Store store = NewStore(out rig);
			store.Mute = true;
			store.AutoSave = true;
			store.Tags = true;
			store.Username = "scanner";
			store.SOAP = "http://localhost:8080/soap";
			store.URL = "http://localhost/feed";
			store.Theme.FontFamily = "Courier New";
			store.Theme.CustomColors.Add(255);
			store.Theme.CustomColors.Add(65280);
			store.uiSystems.Columns.Add(new UI.Column { Label = "Label", Width = 120, Hide = true });
			// The cast is needed because rig.Create without it would bind to Host.Create, and the
			// radio would never reach store.Radios.
			Radio radio;
			((IContainer)rig).Create(RadioTypes.AirSpy, 3, out radio);
			radio.Label = "Roof";
			radio.AutoStart = true;
			radio.SampleRates.Add(2500000);
			VFO vfo;
			// Each CreateVFO call appends a new VFO. Reusing the vfo variable leaves the first one
			// set up as the signal VFO and the second as the voice VFO.
			radio.CreateVFO(out vfo);
			vfo.Label = "Control";
			vfo.Role = Roles.Signal;
			vfo.APCOP25 = true;
			vfo.SiteRef = 4;
			vfo.Chase = true;
			vfo.Discover = false;
			radio.CreateVFO(out vfo);
			vfo.Label = "Voice";
			vfo.Role = Roles.Voice;
			ColorSet set = new ColorSet(store) { Label = "Fire", Color = 0x336699 };
			set.Words.Add(new ColorWord(set) { Word = "Engine", CaseMatch = true });
			store.Sets.Add(set);

			// RadioContainer saves the word lists before the configuration, and loads them the same way.
			Assert.True(XML.SaveWords(store));
			// The pair is written a second time, so saving must also succeed when the files
			// already exist.
			Assert.True(XML.SaveConfig(store));
			Assert.True(XML.SaveWords(store));
			Assert.True(XML.SaveConfig(store));

			Rig rig2;
			Store loaded = NewStore(out rig2);
			Assert.True(XML.LoadWords(loaded));
			// LoadConfig is given the container rather than the store. It reaches the store
			// through rig2.Store, which NewStore set to loaded.
			Assert.True(XML.LoadConfig(rig2));

			Assert.True(loaded.Mute && loaded.AutoSave && loaded.Tags);
			Assert.Equal("scanner", loaded.Username);
			Assert.Equal(store.SOAP, loaded.SOAP);
			Assert.Equal(store.URL, loaded.URL);
			Assert.Equal("Courier New", loaded.Theme.FontFamily);
			// Assert.Equal compares the two sequences element by element, so both the order and
			// the values of the custom colours must survive.
			Assert.Equal(new[] { 255, 65280 }, loaded.Theme.CustomColors);
			Assert.Equal("Label", loaded.uiSystems.Columns.Single().Label);
			Assert.Equal(120, loaded.uiSystems.Columns.Single().Width);
			Assert.True(loaded.uiSystems.Columns.Single().Hide);

			Radio copy = loaded.Radios[3];
			Assert.Equal(RadioTypes.AirSpy, copy.Type);
			Assert.Equal("Roof", copy.Label);
			Assert.True(copy.AutoStart);
			Assert.Equal(new[] { 2500000 }, copy.SampleRates);
			// The VFOs must come back in creation order, because the indexes used below rely on
			// Control being first.
			Assert.Equal(new[] { "Control", "Voice" }, copy.VFOs.Select(x => x.Label));
			VFO control = copy.VFOs[0];
			Assert.Equal(Roles.Signal, control.Role);
			Assert.True(control.APCOP25);
			Assert.Equal(4u, control.SiteRef);
			Assert.True(control.Chase);
			Assert.False(control.Discover);
			Assert.Equal(Roles.Voice, copy.VFOs[1].Role);

			ColorSet words = loaded.Sets.Single();
			Assert.Equal("Fire", words.Label);
			Assert.Equal(0x336699, words.Color);
			Assert.Equal("Engine", words.Words.Single().Word);
			Assert.True(words.Words.Single().CaseMatch);
		}

		[Fact]
		public void State_saved_with_SaveFolder_loads_into_a_new_store()
		{
			Rig rig;
			Store store = NewStore(out rig);
			Fill(store);

			// SaveFolder runs asynchronously. The task is awaited so the files are complete before
			// LoadFolder reads them.
			Task save = XML.SaveFolder(store);
			Assert.NotNull(save);
			save.Wait();
			string path = new DirectoryInfo(Module.aw<string>(3349114141u)).FullName + Module.az<string>(326215915u);

			Rig rig2;
			Store loaded = NewStore(out rig2);
			Assert.True(XML.LoadFolder(path, loaded));
			Same(store, loaded);
		}

		[Fact]
		public void System_exported_to_XML_imports_into_a_new_store()
		{
			Rig rig;
			Store store = NewStore(out rig);
			Types.System system = Fill(store);

			// Export writes into the folder it is given and returns the full path of the file it
			// created.
			string path = XML.Export(folder, system);
			Assert.True(File.Exists(path));

			Rig rig2;
			Store imported = NewStore(out rig2);
			Assert.True(XML.Import(path, imported));
			Types.System copy = imported.Systems[Protocols.APCOP25][0xBEE00];
			Assert.Equal("County", copy.Label);
			Assert.Equal("North", copy.Sites.Values.Single().Label);
			Assert.Equal("WQX123", copy.Sites.Values.Single().Channels.Values.Single().Callsign);
			Assert.Equal("Fire Dispatch", copy.Groups.Values.Single().Tag);
			Assert.Equal(new DateTime(2024, 3, 5, 9, 7, 3), copy.Users.Values.Single().First);
			// The import passes whether the EDACS protocol key is absent or present with no
			// systems.
			Assert.False(imported.Systems.ContainsKey(Protocols.EDACS96) && imported.Systems[Protocols.EDACS96].Count > 0);
		}

		[Fact]
		public void Damaged_file_is_refused_and_the_store_kept()
		{
			Rig rig;
			Store store = NewStore(out rig);
			string path = XML.Export(folder, Fill(store));
			string text = File.ReadAllText(path);
			// Keeping only the first half of the text, for example 1001 characters cut to 500,
			// leaves elements unclosed, so the XML can no longer be parsed.
			File.WriteAllText(path, text.Substring(0, text.Length / 2));

			Rig rig2;
			Store target = NewStore(out rig2);
			// A system that already exists in the target shows whether a failed import disturbs
			// what the store held before.
			target.system(Protocols.LTR, 12, true).Label = "Kept";
			Assert.False(XML.Import(path, target));
			// A path that does not exist must also return false rather than throw.
			Assert.False(XML.Import(Path.Combine(folder, "missing.xml"), target));
			Assert.Equal("Kept", target.Systems[Protocols.LTR][12].Label);
		}

		[Fact]
		public void Excel_export_lists_the_systems_groups()
		{
			Rig rig;
			Store store = NewStore(out rig);
			Types.System system = Fill(store);
			system.group(6, true).Label = "EMS";

			string path = Excel.Export(folder, system);
			using (XLWorkbook book = new XLWorkbook(path))
			{
				IXLWorksheet groups = book.Worksheet("Groups");
				// Skip(1) passes over the header row, and column 2 holds each group's label. The
				// groups are expected in ID order, 5 then 6, which is also the order they were
				// added.
				Assert.Equal(new[] { "Fire", "EMS" }, groups.RowsUsed().Skip(1).Select(x => x.Cell(2).GetString()));
				Assert.Equal("North", book.Worksheet("Sites").Cell(2, 2).GetString());
			}
		}

		[Fact]
		public void PDF_export_writes_a_PDF_that_names_the_system()
		{
			Rig rig;
			Store store = NewStore(out rig);
			string path = PDF.Export(folder, Fill(store));

			byte[] bytes = File.ReadAllBytes(path);
			// Every PDF file begins with the ASCII bytes %PDF.
			Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString(bytes, 0, 4));
			// Import mode is enough to read the document information, which holds the system's
			// label as its title.
			using (var document = PdfSharp.Pdf.IO.PdfReader.Open(path, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import))
				Assert.Equal("County", document.Info.Title);
		}
	}
}
