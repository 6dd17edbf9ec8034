/*
 * Saves the store as XML in two ways and keeps numbered archive copies of earlier saves.
 * WriteStoreFile streams the store's settings, theme values, grids, frame, info and custom colours
 * straight into a file and reports success as a bool. CrunchAsync first runs Crunch on the state
 * folder. Crunch deletes archives older than the keep period and renumbers the rest into an
 * unbroken sequence; CrunchAsync then moves any current store file to the next free number and
 * calls SaveStoreAsync. SaveStoreAsync renders the systems into an in-memory buffer in sorted
 * order, and StartWriteAsync writes that buffer to the path.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Types;

namespace Persist
{
	public partial class XML
	{
		/// <summary>
		/// Writes the whole store to the given file synchronously. Returns true once the document
		/// is ended. An IOException while opening or writing is swallowed and gives false, and any
		/// other exception reaches the caller. Each child element follows its own
		/// WriteWhitespaceText call, so the sequence of calls below fixes the element order in the
		/// file.
		/// </summary>
		static bool WriteStoreFile(FileInfo file, Store store)
		{
			try
			{
				using (FileStream stream = OpenForWriting(file))
				using (AttributeXmlWriter writer = new AttributeXmlWriter(stream, GetUtf8Encoding()))
				{
					WriteStartDocumentNode(writer);
					WriteWhitespaceText(writer, Module.aw<string>(587833280u));
					BeginElement(writer, Module.ay<string>(1074183463u));
					WriteAttribute(writer, Module.ay<string>(2306897744u), Module.aw<string>(1082106083u));
					writer.SetAttribute(Module.ax<string>(3284924639u), (long)GetStoreLogId(store), Module.ax<string>(3501478342u));
					writer.SetAttribute(Module.az<string>(872642682u), GetUpgrade(store), Module.ax<string>(3501478342u));
					writer.SetAttribute(Module.ay<string>(1554314398u), GetMute(store));
					writer.SetAttribute(Module.ay<string>(2735109048u), GetAutoSave(store));
					writer.SetAttribute(Module.ay<string>(749811421u), GetKeep(store), Module.ba<string>(1790240690u));
					writer.SetAttribute(Module.aw<string>(1706929852u), GetFade(store), Module.aw<string>(536965254u));
					writer.SetAttribute(Module.az<string>(1976477961u), GetAudible(store));
					writer.SetAttribute(Module.ay<string>(3539612025u), GetBlink(store));
					WriteAttribute(writer, Module.ay<string>(74856218u), Module.ba<string>(2157403652u));

					WriteWhitespaceText(writer, Module.ax<string>(2498918120u));
					BeginElement(writer, Module.ax<string>(3080406524u));
					WriteAttribute(writer, Module.ay<string>(542132897u), GetFontFamily(GetTheme(store)));
					writer.SetAttribute(Module.az<string>(3395481521u), GetFontSize(GetTheme(store)), Module.az<string>(464075452u));
					writer.SetAttribute(Module.az<string>(3265618547u), GetFontStyle(GetTheme(store)));
					EndElement(writer);

					WriteWhitespaceText(writer, Module.ba<string>(458115104u));
					BeginElement(writer, Module.ba<string>(2341294426u));
					writer.SetAttribute(Module.aw<string>(994777488u), GetCaptionFore(GetTheme(store)), Module.ba<string>(3696483682u));
					writer.SetAttribute(Module.ba<string>(2065767558u), GetCaptionBack(GetTheme(store)), Module.ay<string>(529278641u));
					EndElement(writer);

					WriteWhitespaceText(writer, Module.az<string>(1141857784u));
					BeginElement(writer, Module.aw<string>(2630199975u));
					writer.SetAttribute(Module.ba<string>(3191247993u), GetControlColor(GetTheme(store)), Module.ba<string>(3696483682u));
					writer.SetAttribute(Module.ay<string>(3643451287u), GetAlternateColor(GetTheme(store)), Module.ba<string>(3696483682u));
					writer.SetAttribute(Module.ax<string>(4231347744u), GetVoiceColor(GetTheme(store)), Module.aw<string>(943909462u));
					EndElement(writer);

					WriteWhitespaceText(writer, Module.aw<string>(587833280u));
					BeginElement(writer, Module.aw<string>(406414288u));
					writer.SetAttribute(Module.az<string>(4119217032u), GetDataFore(GetTheme(store)), Module.ay<string>(529278641u));
					writer.SetAttribute(Module.ba<string>(2065767558u), GetDataBack(GetTheme(store)), Module.ax<string>(654214262u));
					writer.SetAttribute(Module.az<string>(3924422571u), GetGridLine(GetTheme(store)), Module.ba<string>(3696483682u));
					EndElement(writer);

					WriteWhitespaceText(writer, Module.az<string>(1141857784u));
					BeginElement(writer, Module.ay<string>(217760855u));
					writer.SetAttribute(Module.ay<string>(697891790u), GetScopeFore(GetTheme(store)), Module.ba<string>(3696483682u));
					writer.SetAttribute(Module.ba<string>(2065767558u), GetScopeBack(GetTheme(store)), Module.az<string>(4249080006u));
					EndElement(writer);

					WriteWhitespaceText(writer, Module.ay<string>(2566495899u));
					BeginElement(writer, Module.ba<string>(3076238936u));
					writer.SetAttribute(Module.ax<string>(3946621336u), GetSelectedFore(GetTheme(store)), Module.aw<string>(943909462u));
					writer.SetAttribute(Module.az<string>(1002505656u), GetSelectedCell(GetTheme(store)), Module.ba<string>(3696483682u));
					writer.SetAttribute(Module.ay<string>(2462656637u), GetSelectedBack(GetTheme(store)), Module.ay<string>(529278641u));
					EndElement(writer);

					WriteWhitespaceText(writer, Module.ay<string>(2566495899u));
					BeginElement(writer, Module.ba<string>(1812995067u));
					writer.SetAttribute(Module.aw<string>(994777488u), GetToolFore(GetTheme(store)), Module.ay<string>(529278641u));
					writer.SetAttribute(Module.aw<string>(2063006034u), GetToolOver(GetTheme(store)), Module.az<string>(4249080006u));
					writer.SetAttribute(Module.ba<string>(2065767558u), GetToolBack(GetTheme(store)), Module.ay<string>(529278641u));
					EndElement(writer);

					WriteWhitespaceText(writer, Module.ax<string>(2498918120u));
					BeginElement(writer, Module.aw<string>(1372906782u));
					writer.SetAttribute(Module.ax<string>(754452908u), GetApcop25Mode(store));
					writer.SetAttribute(Module.ba<string>(2547939577u), GetEdacsMode(store));
					writer.SetAttribute(Module.az<string>(2291646242u), GetMotorolaMode(store));
					writer.SetAttribute(Module.aw<string>(3088012209u), GetMpt1327Mode(store));
					writer.SetAttribute(Module.ay<string>(1294716243u), GetLtrMode(store));
					writer.SetAttribute(Module.az<string>(1772194346u), GetStamp(store));
					// The culture attribute is written only when the theme's culture differs from
					// the current thread's culture name, and is left out when they match.
					if (IsNotEqual(GetCulture(GetTheme(store)), GetCultureName(GetCurrentCulture(GetCurrentThread()))))
					{
						WriteAttribute(writer, Module.aw<string>(217349641u), GetCulture(GetTheme(store)));
					}
					EndElement(writer);

					WriteWhitespaceText(writer, Module.az<string>(1141857784u));
					BeginElement(writer, Module.ba<string>(3948946880u));
					writer.SetAttribute(Module.az<string>(3126266419u), GetMotorolaPlan(store));
					writer.SetAttribute(Module.az<string>(2412020062u), GetOmniLink(store));
					EndElement(writer);

					WriteWhitespaceText(writer, Module.ax<string>(2498918120u));
					BeginElement(writer, Module.ax<string>(1973566833u));
					// The hang time is stored as seconds, fractional if needed: a hang time of
					// 2500 ms is written as 2.5.
					writer.SetAttribute(Module.az<string>(1122879476u), GetHangTime(store).TotalSeconds, Module.ay<string>(178695480u));
					writer.WriteEndElement();
					WriteWhitespaceText(writer, Module.az<string>(1141857784u));
					writer.WriteStartElement(Module.az<string>(2736677497u));
					writer.WriteAttributeString(Module.ba<string>(3053175266u), store.Username);
					writer.WriteAttributeString(Module.ba<string>(90333556u), store.SOAP);
					writer.WriteEndElement();
					WriteWhitespaceText(writer, Module.ax<string>(2498918120u));
					writer.WriteStartElement(Module.ay<string>(2696043673u));
					writer.WriteAttributeString(Module.az<string>(4100238724u), store.URL);
					writer.WriteAttributeString(Module.az<string>(2152294114u), store.Work);
					writer.SetAttribute(Module.ba<string>(2455994190u), store.Tags);
					writer.WriteEndElement();

					WriteWhitespaceText(writer, Module.ba<string>(458115104u));
					// Radios are written in the order the collection yields its values; unlike the
					// systems in SaveStoreAsync, they are not sorted first.
					foreach (Radio radio in store.Radios.Values)
					{
						WriteRadio(writer, radio);
					}
					WriteGrid(writer, Module.aw<string>(2746343484u), store.uiRadios);
					WriteGrid(writer, Module.ax<string>(1335941312u), store.uiVFOs);
					WriteGrid(writer, Module.ba<string>(2295167086u), store.uiSystems);
					WriteGrid(writer, Module.ba<string>(3903747419u), store.uiArchive);
					WriteGrid(writer, Module.aw<string>(1990084896u), store.uiJournal);
					WriteFrame(writer, store.Frame);
					WriteInfo(writer, store.Theme.Info);
					// The custom colours come last, after every other child of the root, as plain
					// space-separated integers; with none the element stays empty.
					writer.WriteStartElement(Module.ax<string>(2202156124u));
					if (GetCustomColors(GetTheme(store)).Count > 0)
						writer.WriteString(string.Join(" ", GetCustomColors(GetTheme(store))));
					writer.WriteEndElement();
					// Closes the root element opened near the top, since every earlier end call
					// closed only its own child.
					writer.WriteEndElement();
					writer.WriteEndDocument();
					return true;
				}
			}
			catch (IOException)
			{
			}
			return false;
		}

		static Task SaveStoreAsync(string path, Store store)
		{
			// The document is built in memory first, so only the write started at the end touches
			// the target file.
			MemoryBuffer buffer = new MemoryBuffer();
			try
			{
				using (AttributeXmlWriter writer = new AttributeXmlWriter(buffer, GetUtf8Encoding()))
				{
					WriteStartDocumentNode(writer);
					BeginElement(writer, Module.ba<string>(940905709u));
					WriteAttribute(writer, Module.ay<string>(2306897744u), Module.ax<string>(4171169804u));
					writer.SetAttribute(Module.ba<string>(2157712945u), (long)GetStoreLogId(store), Module.az<string>(1271720758u));
					writer.SetAttribute(Module.ax<string>(3168609582u), GetRevId(store), Module.ay<string>(1385701249u));
					WriteAttribute(writer, Module.ax<string>(3990722865u), Module.az<string>(983527348u));

					// Protocols and then system ids are copied into lists and sorted before
					// writing, so the same set of systems always gives the same element order.
					List<Protocols> protocols = new List<Protocols>(GetSystems(store).Keys);
					protocols.Sort();
					foreach (Protocols protocol in protocols)
					{
						ConcurrentDictionary<uint, global::Types.System> systems;
						GetSystems(store).TryGetValue(protocol, out systems);
						List<uint> ids = new List<uint>(systems.Keys);
						ids.Sort();
						foreach (uint id in ids)
						{
							global::Types.System system;
							systems.TryGetValue(id, out system);
							WriteSystem(writer, system, default(Origins));
						}
					}
					EndElement(writer);
					WriteEndDocumentNode(writer);
				}
			}
			catch (IOException)
			{
			}
			// The write is started even when an IOException cut the rendering short. The returned
			// task completes once the buffer has been written to path.
			return StartWriteAsync(buffer, path);
		}

		/// <summary>
		/// Runs synchronously up to the first await in WriteBufferToFileAsync, and the returned task completes
		/// when the write finishes.
		/// </summary>
		static async Task StartWriteAsync(MemoryBuffer payload, string path)
		{
			await WriteBufferToFileAsync(path, payload);
		}

		/// <summary>
		/// Tidies the numbered archive files in root and sets index to the next free revision
		/// number. A file whose extension is not an integer is ignored, while an extension of '.12'
		/// gives revision 12. Returns true whenever it finishes, and exceptions from Delete or
		/// MoveTo reach the caller.
		/// </summary>
		public static bool Crunch(Store store, DirectoryInfo root, out int index)
		{
			DateTime now;
			IEnumerable<FileInfo> files = EnumerateFilesMatching(root, Module.ba<string>(1009787426u));
			List<Archive> archives = new List<Archive>();
			DateTime cutoff;
			foreach (FileInfo file in files)
			{
				int revision = 0;
				if (int.TryParse(GetExtension(file).TrimStart('.'), out revision))
				{
					archives.Add(CreateArchive(file, revision));
				}
			}
			archives.Sort(new Comparison<Archive>(Archive.Compare));
			index = 0;
			// With a keep value of zero or less, the cutoff stays at DateTime.MinValue, so no file
			// is older than it and nothing is deleted.
			cutoff = DateTime.MinValue;
			if (GetKeep(store) > 0)
			{
				now = DateTime.Now;
				// The cutoff is the start of today minus the keep days. For example, with Keep set
				// to 7 on day D, files last written before midnight seven days before D are
				// deleted.
				cutoff = now.Date - TimeSpan.FromDays(store.Keep);
			}
			foreach (Archive archive in archives)
			{
				// The count check uses the whole list, so a lone archive is never deleted, however
				// old it is.
				if (archive.Info.LastWriteTime < cutoff && archives.Count > 1)
				{
					archive.Info.Delete();
				}
				else if (archive.Revision >= index)
				{
					// Surviving archives are renumbered from 0 in their sorted order: revisions 0,
					// 2 and 5 become 0, 1 and 2, leaving index at 3. An archive whose revision is
					// below index is neither moved nor counted.
					if (archive.Revision > index)
					{
						string name = string.Format(Module.az<string>(845667811u), index);
						archive.Info.MoveTo(name);
					}
					index++;
				}
			}
			return true;
		}

		/// <summary>
		/// Prepares the state folder and starts a save into it. Returns the task from
		/// SaveStoreAsync, or null when any exception is thrown during folder setup, archiving or
		/// the file move, so callers must expect null.
		/// </summary>
		static Task CrunchAsync(Store store)
		{
			DirectoryInfo directory;
			FileInfo file;
			int index;
			string name;
			try
			{
				index = 0;
				directory = CreateDirectoryInfo(Module.aw<string>(3349114141u));
				// The state folder is made on the first save; Crunch can't list a missing one.
				directory.Create();
				// On return, index holds the next free archive number, which names the archive of
				// the current store file below.
				if (Crunch(store, directory, out index))
				{
					file = CreateFileInfo(ConcatText(GetFullName(directory), Module.az<string>(326215915u)));
					// The existing store file is moved to the next free archive number before the
					// new save, so the previous state is kept. A file already at that name is
					// replaced, as the move can't overwrite it.
					if (FileExists(file))
					{
						// A second FileInfo for the same path is moved, so file still points at
						// the store path that SaveStoreAsync writes to.
						FileInfo current = CreateFileInfo(GetFullName(file));
						name = FormatText(Module.ay<string>(2034947940u), index);
						FileInfo archive = CreateFileInfo(name);
						if (FileExists(archive))
							DeleteEntry(archive);
						MoveFileTo(current, name);
					}
					// Runs whether or not a store file existed, so on the first save nothing is
					// archived.
					return SaveStoreAsync(GetFullName(file), store);
				}
			}
			catch (Exception)
			{
			}
			// Reached only after an exception, because Crunch returns true whenever it completes.
			return null;
		}
	}
}
