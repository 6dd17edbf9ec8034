/*
 * Reads and writes the application's state as XML: the configuration file, single-system documents
 * for import and export, and the folder of system files. Load moves an ElementReader through one
 * root element and calls ReadSystem until it returns false. After that it renumbers log ids
 * against the counter captured before reading, applies the revision id when present and audits the
 * store. SaveConfig writes to a temporary file first, then rotates the current file into a single
 * backup and moves the new file into place. The accessors below are one-line wrappers around
 * XmlReader, XmlWriter, file-system and model members, used by the reading and writing routines.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using Types;
using UI;

namespace Persist
{
	/// <summary>This class implements serialization to and from XML files.</summary>
	public partial class XML
	{
		#region Subroutines

		/// <summary>This subroutine loads the frame settings from the XML reader.</summary>
		/// <param name="xml">An XML reader</param>
		/// <param name="frame">A Frame</param>
		private static bool ReadFrame(ElementReader xml, Frame frame)
		{
			// n is shared by the four integer attributes. An attribute that is missing or fails to
			// read skips its setter, so the frame keeps its earlier value for it and a partial
			// element updates only what it names.
			int n = 0;
			bool max = false;

			// IsStartElement first moves past white space and comments to the next content node
			// and then tests its name. When the frame element is not next, the method returns
			// false without consuming it, so the caller can go on to another element.
			if (HasStartElement(xml, Module.ay<string>(140635319u)))
			{
				if (xml.TryReadAttribute(Module.ax<string>(862686319u), out n, NumberStyles.Integer))
				{
					SetFrameLeft(frame, n);
				}
				if (xml.TryReadAttribute(Module.aw<string>(2848963389u), out n, NumberStyles.Integer))
				{
					SetFrameTop(frame, n);
				}
				if (xml.TryReadAttribute(Module.ax<string>(794513614u), out n, NumberStyles.Integer))
				{
					SetFrameWide(frame, n);
				}
				if (xml.TryReadAttribute(Module.ax<string>(2867806763u), out n, NumberStyles.Integer))
				{
					SetFrameHigh(frame, n);
				}
				// The boolean is read with false passed as its default, and SetFrameMinimized runs
				// only when the read succeeds.
				if (xml.TryReadAttribute(Module.aw<string>(2252954534u), out max, false))
				{
					SetFrameMinimized(frame, max);
				}
				// Attributes must be read while the reader still sits on the start tag. Reading
				// the start element advances past it, so it has to come after every
				// TryReadAttribute.
				ExpectStartElement(xml, Module.ay<string>(140635319u));
				// true means the frame element was found and consumed, whichever of its attributes
				// were present.
				return true;
			}
			return false;
		}

		/// <summary>This subroutine serializes the frame settings to the XML writer.</summary>
		/// <param name="xml">An XML writer</param>
		/// <param name="frame">A Frame</param>
		private static bool WriteFrame(AttributeXmlWriter xml, Frame frame)
		{
			// A frame whose width or height is zero or negative is not written at all. For
			// example, width 800 and height 0 write nothing, so on the next load ReadFrame returns
			// false and the frame keeps the values it already has.
			if (GetFrameWide(frame) > 0 && GetFrameHigh(frame) > 0)
			{
				// The five attribute names use the same keys that ReadFrame looks up, so a written
				// frame reads back field for field.
				BeginElement(xml, Module.ay<string>(140635319u));
				xml.SetAttribute(Module.ax<string>(862686319u), GetFrameLeft(frame), Module.aw<string>(536965254u));
				xml.SetAttribute(Module.aw<string>(2848963389u), GetFrameTop(frame), Module.ay<string>(1385701249u));
				xml.SetAttribute(Module.ax<string>(794513614u), GetFrameWide(frame), Module.ax<string>(3501478342u));
				xml.SetAttribute(Module.ax<string>(2867806763u), GetFrameHigh(frame), Module.az<string>(1271720758u));
				xml.SetAttribute(Module.aw<string>(2252954534u), GetFrameMinimized(frame));
				// The element has no content, so XmlWriter closes it in the self-closing form.
				EndElement(xml);
				// The layout text comes after the closed element. WriteWhitespaceText writes it
				// only when it is empty or holds nothing but white space.
				WriteWhitespaceText(xml, Module.ay<string>(2566495899u));
			}
			// Returns true whether or not the frame was written, so a skipped frame is not treated
			// as a failure.
			return true;
		}
		#endregion

		#region Utilities
		/// <summary>This subroutine loads the configuration from the store file.</summary>
		/// <param name="injector">A container</param>
		public static bool LoadConfig(IContainer injector)
		{
			// Uses the same path key that SaveConfig moves its finished file to, so a load after a
			// successful save sees the new file.
			return TryLoadConfiguration(Module.ax<string>(3393158050u), injector);
		}

		/// <summary>This subroutine writes all of the configurations into the store file.</summary>
		/// <param name="store">A Store</param>
		/// <returns>true when the file has been saved</returns>
		public static bool SaveConfig(Store store)
		{
			// info is the temporary target. The current file is replaced only after this one has
			// been written.
			FileInfo info = new FileInfo(Module.ba<string>(3926811089u));

			try
			{
				// A temporary file left from an earlier attempt is removed first, so the write
				// starts on a fresh file.
				if (info.Exists)
				{
					info.Delete();
				}

				// When WriteStoreFile returns false, the method returns false and neither the
				// current file nor the backup is touched.
				if (WriteStoreFile(info, store))
				{
					FileInfo copy = new FileInfo(Module.ax<string>(2675324236u));

					// Only one backup is kept. The previous backup is deleted first, because
					// FileInfo.MoveTo throws IOException when the destination already exists.
					if (copy.Exists)
					{
						copy.Delete();
					}

					// The current file becomes the new backup before the temporary file takes its
					// path.
					FileInfo current = new FileInfo(Module.ax<string>(3393158050u));
					if (current.Exists)
					{
						current.MoveTo(copy.Name);
					}

					// After this move the temporary path no longer exists until the next save. The
					// file becomes the current one that LoadConfig reads. Mono's MoveTo trusts the
					// Exists state cached before the write, so it is refreshed first.
					info.Refresh();
					info.MoveTo(Module.ax<string>(3393158050u));
					return true;
				}
			}
			catch (IOException) { }
			// Only IOException is caught and turned into false. Other exceptions, such as
			// UnauthorizedAccessException for a denied path, reach the caller.
			return false;
		}

		/// <summary>This subroutine loads all of the store files from a directory.</summary>
		/// <param name="folder">A String path</param>
		/// <param name="store">A Store</param>
		public static bool LoadFolder(String folder, Store store)
		{
			// Makes the same call as Import, so both behave alike for a given path.
			return Load(folder, store, false);
		}

		/// <summary>This subroutine saves all of the systems to the store folder.</summary>
		/// <param name="store">The Store</param>
		public static Task SaveFolder(Store store)
		{
			// The task is returned as it is, without awaiting it, so the caller decides when to
			// await the save.
			return CrunchAsync(store);
		}

		/// <summary>This subroutine imports a Store from the file indicated.</summary>
		public static bool Import(String path, Store store)
		{
			return Load(path, store, false);
		}

		/// <summary>This subroutine exports a system to a document.</summary>
		/// <param name="path">The path of the object</param>
		/// <param name="system">The System of the object</param>
		/// <returns>The name of the path written</returns>
		public static String Export(String path, Types.System system)
		{
			// Returns whatever path name WriteDocument reports as written.
			return WriteDocument(path, system);
		}

		/// <summary>This subroutine reads the systems of a saved state or an exported system.</summary>
		/// <param name="path">The path of the file</param>
		/// <param name="store">The Store the systems are read into</param>
		/// <param name="option">Passed on to ReadSystem for each system</param>
		/// <returns>false when the file is missing, has no root element or is damaged; systems
		/// read before the damage stay in the store, and none already there is removed</returns>
		private static bool Load(String path, Store store, bool option)
		{
			try
			{
				// The reader and the stream are both disposed when the block is left, on the early
				// returns and when an exception propagates to the catch clauses.
				using (FileStream stream = OpenForReading(CreateFileInfo(path)))
				using (ElementReader reader = new ElementReader(stream))
				{
					float version = 0f;
					long revId = 0L;
					// Log ids read from the file that lie above the store's counter are moved to
					// follow it once the file is read, and items without one are numbered.
					uint mark = GetStoreLogId(store);
					// A file whose first content node is not the root element fails at once,
					// before any system is read or any id is changed.
					if (!HasStartElement(reader, Module.ba<string>(940905709u)))
					{
						return false;
					}
					// The result of reading the version is not checked. version is passed to every
					// ReadSystem call as it stands after the read.
					reader.TryReadAttribute(Module.ay<string>(2306897744u), out version);
					// revised records whether a revision id was present, so a file without one
					// leaves the store's RevID as it is.
					bool revised = reader.TryReadAttribute(Module.ax<string>(3168609582u), out revId, NumberStyles.Integer);
					// IsEmptyElement has to be tested while the reader is still on the root start
					// tag. For an empty root, ReadStartElement consumes the whole element and
					// there is no end tag, so calling ReadEndElement would throw.
					if (IsEmptyElementNode(reader))
					{
						ExpectStartElement(reader, Module.ba<string>(940905709u));
					}
					else
					{
						ExpectStartElement(reader, Module.ba<string>(940905709u));
						// Each call reads at most one system; a false result ends the list. The
						// loop has no body of its own.
						while (ReadSystem(reader, store, version, option))
						{
						}
						// ReadEndElement throws XmlException unless the reader now sits on the
						// root's end tag, and the catch below turns that into false.
						ReadEndElementNode(reader);
					}
					// A reader that met the damage inside a site, whose end is read without
					// failing, is left in the error state: the file is refused.
					if (reader.ReadState == ReadState.Error)
					{
						return false;
					}
					// Renumbering runs only after the whole file has been read and the error state
					// checked. It uses the counter the store held before the load, and it comes
					// before SetRevId and AuditStore.
					RebalanceStore(store, mark);
					if (revised)
					{
						SetRevId(store, revId);
					}
					// AuditStore runs last, after the log ids and the revision id are settled.
					AuditStore(store);
					return true;
				}
			}
			catch (IOException) { }
			catch (XmlException) { }
			// IOException covers a missing or unreadable file, including FileNotFoundException,
			// and XmlException covers malformed content. Both give false, while other exception
			// types propagate.
			return false;
		}
		#endregion

		#region Accessors
		/// <summary>
		/// IsStartElement calls MoveToContent first, so it can advance the reader past white space,
		/// comments and processing instructions even when it returns false.
		/// </summary>
		internal static bool HasStartElement(XmlReader reader, string name)
		{
			return reader.IsStartElement(name);
		}

		internal static Types.System GetSystem(Site site)
		{
			return site.System;
		}

		internal static Protocols GetProtocol(Types.System system)
		{
			return system.Protocol;
		}

		internal static Band AddBand(Site site, ushort lo, ushort hi, long hertz, int spacing, byte slots, string label)
		{
			return site.band(lo, hi, hertz, spacing, slots, label);
		}

		/// <summary>
		/// ReadStartElement throws XmlException when the current content node is not a start
		/// element with this name. On success the reader moves past the start tag and its
		/// attributes can no longer be read.
		/// </summary>
		internal static void ExpectStartElement(XmlReader reader, string name)
		{
			reader.ReadStartElement(name);
		}

		/// <summary>
		/// The matching EndElement call closes it; the two calls must pair up or the writer's
		/// element nesting goes wrong.
		/// </summary>
		internal static void BeginElement(XmlWriter writer, string name)
		{
			writer.WriteStartElement(name);
		}

		internal static long GetBandBase(Band band)
		{
			return band.Base;
		}

		internal static ushort GetBandLow(Band band)
		{
			return band.Lo;
		}

		internal static ushort GetBandHigh(Band band)
		{
			return band.Hi;
		}

		internal static int GetBandSpacing(Band band)
		{
			return band.Spacing;
		}

		internal static byte GetBandSlots(Band band)
		{
			return band.Slots;
		}

		internal static void EndElement(XmlWriter writer)
		{
			writer.WriteEndElement();
		}

		internal static void WriteWhitespaceText(XmlWriter writer, string text)
		{
			// Layout text that is not white space (a hidden string's stand-in placeholder) is
			// left out, because WriteWhitespace throws on it.
			if (string.IsNullOrWhiteSpace(text))
				writer.WriteWhitespace(text);
		}

		internal static Store GetStore(Types.System system)
		{
			return system.Store;
		}

		internal static Origins GetOrigins(Store store)
		{
			return store.Origin;
		}

		internal static Channel GetChannel(Site site, ushort lcn, uint logId)
		{
			// Without a log id the channel is looked up by LCN alone; Site.channel(lcn, 0) would
			// give a detached channel that the site never holds.
			return logId == 0u ? site.channel(lcn) : site.channel(lcn, logId);
		}

		internal static void SetLabel(Basic basic, string value)
		{
			basic.Label = value;
		}

		internal static void SetHertz(Channel channel, long value)
		{
			channel.Hertz = value;
		}

		internal static void SetControl(Channel channel, bool value)
		{
			channel.Control = value;
		}

		internal static void SetConfirmed(Channel channel, bool value)
		{
			channel.Confirmed = value;
		}

		internal static void SetHits(Basic basic, long value)
		{
			basic.Hits = value;
		}

		/// <summary>
		/// GetAttribute returns null when the attribute is absent, which lets callers tell a
		/// missing attribute from an empty one.
		/// </summary>
		internal static string GetAttributeValue(XmlReader reader, string name)
		{
			return reader.GetAttribute(name);
		}

		internal static void SetFirstSeen(Basic basic, DateTime value)
		{
			basic.First = value;
		}

		internal static void SetLastSeen(Basic basic, DateTime value)
		{
			basic.Last = value;
		}

		internal static void SetMask(Basic basic, ushort value)
		{
			basic.Mask = value;
		}

		internal static void SetBandwidth(Channel channel, int value)
		{
			channel.BW = value;
		}

		internal static void SetCallsign(Channel channel, string value)
		{
			channel.Callsign = value;
		}

		/// <summary>
		/// Meaningful only while the reader sits on a start tag. It is false for other node types
		/// and for an element written with an explicit end tag, even when that element has no
		/// content.
		/// </summary>
		internal static bool IsEmptyElementNode(XmlReader reader)
		{
			return reader.IsEmptyElement;
		}

		internal static void SetNotes(Basic basic, string value)
		{
			basic.Notes = value;
		}

		internal static void ReadEndElementNode(XmlReader reader)
		{
			reader.ReadEndElement();
		}

		internal static ushort GetLcn(Channel channel)
		{
			return channel.LCN;
		}

		internal static uint GetChannelLogId(Channel channel)
		{
			return channel.LogID;
		}

		internal static string GetLabel(Basic basic)
		{
			return basic.Label;
		}

		internal static bool IsNullOrEmptyText(string text)
		{
			return string.IsNullOrEmpty(text);
		}

		/// <summary>
		/// WriteAttributeString must come while the writer is still inside a start tag, before any
		/// content of that element is written.
		/// </summary>
		internal static void WriteAttribute(XmlWriter writer, string name, string value)
		{
			writer.WriteAttributeString(name, value);
		}

		internal static long GetHertz(Channel channel)
		{
			return channel.Hertz;
		}

		internal static bool GetControl(Channel channel)
		{
			return channel.Control;
		}

		internal static bool GetConfirmed(Channel channel)
		{
			return channel.Confirmed;
		}

		internal static long GetHits(Basic basic)
		{
			return basic.Hits;
		}

		internal static DateTime GetFirstSeen(Basic basic)
		{
			return basic.First;
		}

		internal static DateTime GetLastSeen(Basic basic)
		{
			return basic.Last;
		}

		internal static ushort GetMask(Basic basic)
		{
			return basic.Mask;
		}

		internal static int GetBandwidth(Channel channel)
		{
			return channel.BW;
		}

		internal static string GetCallsign(Channel channel)
		{
			return channel.Callsign;
		}

		internal static string GetNotes(Basic basic)
		{
			return basic.Notes;
		}

		/// <summary>
		/// Writes a complete element holding value as escaped text; a null or empty value gives an
		/// empty element.
		/// </summary>
		internal static void WriteElementText(XmlWriter writer, string name, string value)
		{
			writer.WriteElementString(name, value);
		}

		internal static Store GetContainerStore(IContainer container)
		{
			return container.Store;
		}

		internal static FileInfo CreateFileInfo(string path)
		{
			return new FileInfo(path);
		}

		/// <summary>
		/// FileSystemInfo caches Exists from its first query until Refresh is called, so a file
		/// created or deleted afterward is not seen.
		/// </summary>
		internal static bool FileExists(FileSystemInfo entry)
		{
			return entry.Exists;
		}

		/// <summary>
		/// OpenRead opens the file read-only and throws FileNotFoundException, an IOException, when
		/// the file is absent.
		/// </summary>
		internal static FileStream OpenForReading(FileInfo file)
		{
			return file.OpenRead();
		}

		/// <summary>
		/// Length throws NotSupportedException on streams that cannot seek.
		/// </summary>
		internal static long GetStreamLength(Stream stream)
		{
			return stream.Length;
		}

		internal static void SetLogId(Store store, uint value)
		{
			store.LogID = value;
		}

		internal static void SetUpgrade(Store store, int value)
		{
			store.Upgrade = value;
		}

		internal static void SetMute(Store store, bool value)
		{
			store.Mute = value;
		}

		internal static void SetAutoSave(Store store, bool value)
		{
			store.AutoSave = value;
		}

		internal static void SetKeep(Store store, int value)
		{
			store.Keep = value;
		}

		internal static void SetFade(Store store, int value)
		{
			store.Fade = value;
		}

		internal static void SetBlink(Store store, bool value)
		{
			store.Blink = value;
		}

		internal static void SetAudible(Store store, bool value)
		{
			store.Audible = value;
		}

		internal static Theme GetTheme(Store store)
		{
			return store.Theme;
		}

		internal static void SetFontFamily(Theme theme, string value)
		{
			theme.FontFamily = value;
		}

		internal static void SetFontSize(Theme theme, float value)
		{
			theme.FontSize = value;
		}

		internal static void SetFontStyle(Theme theme, byte value)
		{
			theme.FontStyle = value;
		}

		internal static void SetCaptionFore(Theme theme, int value)
		{
			theme.CaptionFore = value;
		}

		internal static void SetCaptionBack(Theme theme, int value)
		{
			theme.CaptionBack = value;
		}

		internal static void SetControlColor(Theme theme, int value)
		{
			theme.ControlColor = value;
		}

		internal static void SetAlternateColor(Theme theme, int value)
		{
			theme.AlternateColor = value;
		}

		internal static void SetVoiceColor(Theme theme, int value)
		{
			theme.VoiceColor = value;
		}

		internal static void SetDataFore(Theme theme, int value)
		{
			theme.DataFore = value;
		}

		internal static void SetDataBack(Theme theme, int value)
		{
			theme.DataBack = value;
		}

		internal static void SetGridLine(Theme theme, int value)
		{
			theme.GridLine = value;
		}

		internal static void SetScopeBack(Theme theme, int value)
		{
			theme.ScopeBack = value;
		}

		internal static void SetScopeFore(Theme theme, int value)
		{
			theme.ScopeFore = value;
		}

		internal static void SetSelectedFore(Theme theme, int value)
		{
			theme.SelectedFore = value;
		}

		internal static void SetSelectedBack(Theme theme, int value)
		{
			theme.SelectedBack = value;
		}

		internal static void SetSelectedCell(Theme theme, int value)
		{
			theme.SelectedCell = value;
		}

		internal static void SetToolFore(Theme theme, int value)
		{
			theme.ToolFore = value;
		}

		internal static void SetToolBack(Theme theme, int value)
		{
			theme.ToolBack = value;
		}

		internal static void SetToolOver(Theme theme, int value)
		{
			theme.ToolOver = value;
		}

		internal static void SetHangTime(Store store, TimeSpan value)
		{
			store.Hang = value;
		}

		internal static void SetApcop25Mode(Store store, DisplayModes value)
		{
			store.ModeAPCOP25 = value;
		}

		internal static void SetEdacsMode(Store store, EDACSDisplayModes value)
		{
			store.ModeEDACS = value;
		}

		internal static void SetMotorolaMode(Store store, MotorolaDisplayModes value)
		{
			store.ModeMotorola = value;
		}

		internal static void SetMpt1327Mode(Store store, DisplayModes value)
		{
			store.ModeMPT1327 = value;
		}

		internal static void SetLtrMode(Store store, DisplayModes value)
		{
			store.ModeLTR = value;
		}

		internal static void SetStamp(Store store, StampModes value)
		{
			store.Stamp = value;
		}

		/// <summary>
		/// The constructor throws CultureNotFoundException for a name it does not know. With
		/// useUserOverride true, settings the user chose on the machine replace the culture's
		/// defaults.
		/// </summary>
		internal static CultureInfo CreateCulture(string name, bool useUserOverride)
		{
			return new CultureInfo(name, useUserOverride);
		}

		internal static void SetCulture(Theme theme, string value)
		{
			theme.Culture = value;
		}

		internal static void SetMotorolaPlan(Store store, MotorolaPlans value)
		{
			store.PlanMotorola = value;
		}

		internal static void SetOmniLink(Store store, bool value)
		{
			store.OmniLink = value;
		}

		internal static void SetUsername(Store store, string value)
		{
			store.Username = value;
		}

		internal static void SetSoap(Store store, string value)
		{
			store.SOAP = value;
		}

		internal static void SetUrl(Store store, string value)
		{
			store.URL = value;
		}

		internal static void SetTags(Store store, bool value)
		{
			store.Tags = value;
		}

		internal static Frame GetFrame(Store store)
		{
			return store.Frame;
		}

		internal static Info GetInfo(Theme theme)
		{
			return theme.Info;
		}

		/// <summary>
		/// ReadContentAsString joins adjacent text, white space and CDATA nodes and stops at the
		/// next element or end tag, leaving the reader there.
		/// </summary>
		internal static string ReadContentText(XmlReader reader)
		{
			return reader.ReadContentAsString();
		}

		/// <summary>
		/// Split keeps empty entries. For example, "1,,2" split on ',' gives three items, and the
		/// middle one is empty.
		/// </summary>
		internal static string[] SplitText(string text, char[] separators)
		{
			return text.Split(separators);
		}

		internal static List<int> GetCustomColors(Theme theme)
		{
			return theme.CustomColors;
		}

		internal static void DisposeResource(IDisposable resource)
		{
			resource.Dispose();
		}

		/// <summary>
		/// OpenWrite opens or creates the file without truncating it, so shorter content written
		/// over an existing file leaves the old tail in place.
		/// </summary>
		internal static FileStream OpenForWriting(FileInfo file)
		{
			return file.OpenWrite();
		}

		/// <summary>
		/// Encoding.UTF8 supplies a byte order mark as its preamble, so a writer built on it can
		/// start the file with that mark.
		/// </summary>
		internal static Encoding GetUtf8Encoding()
		{
			return Encoding.UTF8;
		}

		internal static void WriteStartDocumentNode(XmlWriter writer)
		{
			writer.WriteStartDocument();
		}

		internal static uint GetStoreLogId(Store store)
		{
			return store.LogID;
		}

		internal static int GetUpgrade(Store store)
		{
			return store.Upgrade;
		}

		internal static bool GetMute(Store store)
		{
			return store.Mute;
		}

		internal static bool GetAutoSave(Store store)
		{
			return store.AutoSave;
		}

		internal static int GetKeep(Store store)
		{
			return store.Keep;
		}

		internal static int GetFade(Store store)
		{
			return store.Fade;
		}

		internal static bool GetAudible(Store store)
		{
			return store.Audible;
		}

		internal static bool GetBlink(Store store)
		{
			return store.Blink;
		}

		internal static string GetFontFamily(Theme theme)
		{
			return theme.FontFamily;
		}

		internal static float GetFontSize(Theme theme)
		{
			return theme.FontSize;
		}

		internal static byte GetFontStyle(Theme theme)
		{
			return theme.FontStyle;
		}

		internal static int GetCaptionFore(Theme theme)
		{
			return theme.CaptionFore;
		}

		internal static int GetCaptionBack(Theme theme)
		{
			return theme.CaptionBack;
		}

		internal static int GetControlColor(Theme theme)
		{
			return theme.ControlColor;
		}

		internal static int GetAlternateColor(Theme theme)
		{
			return theme.AlternateColor;
		}

		internal static int GetVoiceColor(Theme theme)
		{
			return theme.VoiceColor;
		}

		internal static int GetDataFore(Theme theme)
		{
			return theme.DataFore;
		}

		internal static int GetDataBack(Theme theme)
		{
			return theme.DataBack;
		}

		internal static int GetGridLine(Theme theme)
		{
			return theme.GridLine;
		}

		internal static int GetScopeFore(Theme theme)
		{
			return theme.ScopeFore;
		}

		internal static int GetScopeBack(Theme theme)
		{
			return theme.ScopeBack;
		}

		internal static int GetSelectedFore(Theme theme)
		{
			return theme.SelectedFore;
		}

		internal static int GetSelectedCell(Theme theme)
		{
			return theme.SelectedCell;
		}

		internal static int GetSelectedBack(Theme theme)
		{
			return theme.SelectedBack;
		}

		internal static int GetToolFore(Theme theme)
		{
			return theme.ToolFore;
		}

		internal static int GetToolOver(Theme theme)
		{
			return theme.ToolOver;
		}

		internal static int GetToolBack(Theme theme)
		{
			return theme.ToolBack;
		}

		internal static DisplayModes GetApcop25Mode(Store store)
		{
			return store.ModeAPCOP25;
		}

		internal static EDACSDisplayModes GetEdacsMode(Store store)
		{
			return store.ModeEDACS;
		}

		internal static MotorolaDisplayModes GetMotorolaMode(Store store)
		{
			return store.ModeMotorola;
		}

		internal static DisplayModes GetMpt1327Mode(Store store)
		{
			return store.ModeMPT1327;
		}

		internal static DisplayModes GetLtrMode(Store store)
		{
			return store.ModeLTR;
		}

		internal static StampModes GetStamp(Store store)
		{
			return store.Stamp;
		}

		internal static string GetCulture(Theme theme)
		{
			return theme.Culture;
		}

		internal static Thread GetCurrentThread()
		{
			return Thread.CurrentThread;
		}

		/// <summary>
		/// CurrentCulture is held per thread, so the value describes only the thread passed in.
		/// </summary>
		internal static CultureInfo GetCurrentCulture(Thread thread)
		{
			return thread.CurrentCulture;
		}

		internal static string GetCultureName(CultureInfo culture)
		{
			return culture.Name;
		}

		/// <summary>
		/// The != operator compares strings by ordinal value and accepts null on either side: two
		/// nulls are equal, and null differs from "".
		/// </summary>
		internal static bool IsNotEqual(string left, string right)
		{
			return left != right;
		}

		internal static MotorolaPlans GetMotorolaPlan(Store store)
		{
			return store.PlanMotorola;
		}

		internal static bool GetOmniLink(Store store)
		{
			return store.OmniLink;
		}

		internal static TimeSpan GetHangTime(Store store)
		{
			return store.Hang;
		}

		/// <summary>
		/// InitializeArray copies a static data block into array. The block's size has to match the
		/// array's length and element type.
		/// </summary>
		internal static void InitializeArrayFromHandle(Array array, RuntimeFieldHandle handle)
		{
			RuntimeHelpers.InitializeArray(array, handle);
		}

		/// <summary>
		/// Read may return fewer bytes than count and returns 0 only at the end of the stream, so
		/// filling a buffer needs a loop.
		/// </summary>
		internal static int ReadBytes(Stream stream, byte[] buffer, int offset, int count)
		{
			return stream.Read(buffer, offset, count);
		}

		/// <summary>
		/// Returns the new position and throws NotSupportedException on streams that cannot seek.
		/// </summary>
		internal static long SeekStream(Stream stream, long offset, SeekOrigin origin)
		{
			return stream.Seek(offset, origin);
		}

		internal static void SetRevId(Store store, long value)
		{
			store.RevID = value;
		}

		internal static void AuditStore(Store store)
		{
			store.Audit();
		}

		internal static long GetRevId(Store store)
		{
			return store.RevID;
		}

		/// <summary>
		/// Systems are grouped first by protocol and then keyed by a uint inside each group.
		/// </summary>
		internal static ConcurrentDictionary<Protocols, ConcurrentDictionary<uint, Types.System>> GetSystems(Store store)
		{
			return store.Systems;
		}

		internal static void WriteEndDocumentNode(XmlWriter writer)
		{
			writer.WriteEndDocument();
		}

		/// <summary>
		/// EnumerateFiles is lazy: files are found as the sequence is iterated rather than all at
		/// once.
		/// </summary>
		internal static IEnumerable<FileInfo> EnumerateFilesMatching(DirectoryInfo directory, string pattern)
		{
			return directory.EnumerateFiles(pattern);
		}

		/// <summary>
		/// Extension includes the leading dot, as in ".txt", and is empty when the name has none.
		/// </summary>
		internal static string GetExtension(FileSystemInfo entry)
		{
			return entry.Extension;
		}

		/// <summary>
		/// Substring throws ArgumentOutOfRangeException when start is negative or beyond the
		/// length. A start equal to the length gives an empty string.
		/// </summary>
		internal static string SubstringFrom(string text, int start)
		{
			return text.Substring(start);
		}

		internal static Archive CreateArchive(FileInfo file, int count)
		{
			return new Archive(file, count);
		}

		/// <summary>
		/// MoveNext must return true before Current can be read, and it returns false once the
		/// sequence is used up.
		/// </summary>
		internal static bool MoveNextItem(IEnumerator enumerator)
		{
			return enumerator.MoveNext();
		}

		internal static DirectoryInfo CreateDirectoryInfo(string path)
		{
			return new DirectoryInfo(path);
		}

		internal static string GetFullName(FileSystemInfo entry)
		{
			return entry.FullName;
		}

		/// <summary>
		/// A null operand is treated as an empty string, so the result is never null.
		/// </summary>
		internal static string ConcatText(string left, string right)
		{
			return left + right;
		}

		/// <summary>
		/// Only one argument is given, so a format that refers to any index other than 0 throws
		/// FormatException.
		/// </summary>
		internal static string FormatText(string format, object argument)
		{
			return string.Format(format, argument);
		}

		/// <summary>
		/// MoveTo throws IOException when destination already exists; callers remove the target
		/// first.
		/// </summary>
		internal static void MoveFileTo(FileInfo file, string destination)
		{
			file.MoveTo(destination);
		}

		internal static uint GetSystemLogId(Types.System system)
		{
			return system.LogID;
		}

		/// <summary>
		/// Sites are indexed twice: by their ushort id here and by their uint log id in
		/// GetSitesByLogId.
		/// </summary>
		internal static ConcurrentDictionary<ushort, Site> GetSites(Types.System system)
		{
			return system.Sites;
		}

		internal static uint GetSiteLogId(Site site)
		{
			return site.LogID;
		}

		internal static ConcurrentDictionary<uint, Site> GetSitesByLogId(Types.System system)
		{
			return system.SitesByLogID;
		}

		/// <summary>
		/// A site's channels are keyed by a ushort, while GetSystemChannels keys a system's
		/// channels by a uint.
		/// </summary>
		internal static ConcurrentDictionary<ushort, Channel> GetChannels(Site site)
		{
			return site.Channels;
		}

		internal static void SetSystemLogId(Types.System system, uint value)
		{
			system.LogID = value;
		}

		/// <summary>
		/// Math.Max on unsigned values, so large ids above int.MaxValue still compare correctly.
		/// </summary>
		internal static uint MaxUint(uint left, uint right)
		{
			return Math.Max(left, right);
		}

		internal static void SetSiteLogId(Site site, uint value)
		{
			site.LogID = value;
		}

		internal static SynchronizedCollection<Peer> GetPeers(Site site)
		{
			return site.Peers;
		}

		internal static Site GetPeerNeighbor(Peer peer)
		{
			return peer.Neighbor;
		}

		internal static ConcurrentDictionary<uint, Channel> GetSystemChannels(Types.System system)
		{
			return system.Channels;
		}

		internal static void SetChannelLogId(Channel channel, uint value)
		{
			channel.LogID = value;
		}

		internal static void SetPeerNeighbor(Peer peer, Site value)
		{
			peer.Neighbor = value;
		}

		internal static ushort GetSiteId(Site site)
		{
			return site.ID;
		}

		internal static Site GetOrCreateSite(Types.System system, ushort id, bool create)
		{
			return system.site(id, create);
		}

		internal static void SetTag(Basic basic, string value)
		{
			basic.Tag = value;
		}

		internal static void SetUse(Address address, string value)
		{
			address.Use = value;
		}

		internal static void SetColor(Basic basic, int value)
		{
			basic.Color = value;
		}

		internal static void SetRank(Address address, short value)
		{
			address.Rank = value;
		}

		internal static Types.System GetAddressSystem(Address address)
		{
			return address.System;
		}

		internal static Group GetOrCreateGroup(Types.System system, uint id, bool create)
		{
			return system.group(id, create);
		}

		internal static void SetSuperGroup(Group group, Group value)
		{
			group.Super = value;
		}

		internal static void SetHide(Address address, bool value)
		{
			address.Hide = value;
		}

		internal static void SetLockout(Address address, bool value)
		{
			address.Lockout = value;
		}

		internal static void SetService(Basic basic, Services value)
		{
			basic.Service = value;
		}

		internal static void SetJoins(Address address, Annunciators value)
		{
			address.Joins = value;
		}

		internal static void SetCalls(Address address, Annunciators value)
		{
			address.Calls = value;
		}

		internal static void SetPatched(Group group, Annunciators value)
		{
			group.Patched = value;
		}

		internal static void SetEmergencies(Address address, Annunciators value)
		{
			address.Emergencies = value;
		}

		internal static void SetDenials(Address address, Annunciators value)
		{
			address.Denials = value;
		}

		internal static void SetIgnore(Basic basic, bool value)
		{
			basic.Ignore = value;
		}

		internal static Group GetProtoGroup(Types.System system)
		{
			return system.protoGroup;
		}

		internal static uint GetAddressId(Address address)
		{
			return address.ID;
		}

		internal static string GetTag(Basic basic)
		{
			return basic.Tag;
		}

		internal static string GetUse(Address address)
		{
			return address.Use;
		}

		internal static int GetColor(Basic basic)
		{
			return basic.Color;
		}

		internal static short GetRank(Address address)
		{
			return address.Rank;
		}

		internal static Group GetSuperGroup(Group group)
		{
			return group.Super;
		}

		internal static bool GetHide(Address address)
		{
			return address.Hide;
		}

		internal static bool GetLockout(Address address)
		{
			return address.Lockout;
		}

		internal static Services GetVoice(Basic basic)
		{
			return basic.Voice;
		}

		internal static Annunciators GetJoins(Address address)
		{
			return address.Joins;
		}

		internal static Annunciators GetCalls(Address address)
		{
			return address.Calls;
		}

		internal static Annunciators GetPatched(Group group)
		{
			return group.Patched;
		}

		internal static Annunciators GetDenials(Address address)
		{
			return address.Denials;
		}

		internal static Annunciators GetEmergencies(Address address)
		{
			return address.Emergencies;
		}

		internal static bool GetIgnore(Basic basic)
		{
			return basic.Ignore;
		}

		internal static Peer CreatePeer(Site site)
		{
			return new Peer(site);
		}

		internal static void SetActive(Peer peer, bool value)
		{
			peer.Active = value;
		}

		internal static void SetValid(Peer peer, bool value)
		{
			peer.Valid = value;
		}

		internal static void SetFailure(Peer peer, bool value)
		{
			peer.Failure = value;
		}

		internal static void SetConventional(Peer peer, bool value)
		{
			peer.Conventional = value;
		}

		internal static void SetSlot(Peer peer, byte value)
		{
			peer.Slot = value;
		}

		internal static void SetPeerLastSeen(Peer peer, DateTime value)
		{
			peer.Last = value;
		}

		/// <summary>
		/// create and logId are passed through to Store.system unchanged.
		/// </summary>
		internal static Types.System GetOrCreateSystem(Store store, Protocols protocol, uint id, bool create, uint logId)
		{
			return store.system(protocol, id, create, logId);
		}

		internal static Site CreateSite(Types.System system)
		{
			return new Site(system);
		}

		internal static void SetSiteId(Site site, ushort value)
		{
			site.ID = value;
		}

		internal static Site GetPeerSite(Peer peer)
		{
			return peer.Site;
		}

		internal static uint GetSystemId(Types.System system)
		{
			return system.ID;
		}

		internal static DateTime GetPeerLastSeen(Peer peer)
		{
			return peer.Last;
		}

		internal static bool GetPeerActive(Peer peer)
		{
			return peer.Active;
		}

		internal static bool GetPeerValid(Peer peer)
		{
			return peer.Valid;
		}

		internal static bool GetPeerFailure(Peer peer)
		{
			return peer.Failure;
		}

		internal static bool GetPeerConventional(Peer peer)
		{
			return peer.Conventional;
		}

		internal static byte GetPeerSlot(Peer peer)
		{
			return peer.Slot;
		}

		/// <summary>
		/// Length throws NullReferenceException when text is null.
		/// </summary>
		internal static int GetTextLength(string text)
		{
			return text.Length;
		}

		/// <summary>
		/// An index outside 0 to Length minus 1 throws IndexOutOfRangeException.
		/// </summary>
		internal static char GetCharAt(string text, int index)
		{
			return text[index];
		}

		/// <summary>
		/// radio is taken by ref and handed on as an out argument, so after the call the caller's
		/// variable holds what Create assigned. Because of the ref, the caller's variable must be
		/// assigned before the call.
		/// </summary>
		internal static bool CreateRadio(IContainer container, RadioTypes type, uint logId, ref Radio radio)
		{
			return container.Create(type, logId, out radio);
		}

		internal static void SetRoles(Radio radio, Roles value)
		{
			radio.Roles = value;
		}

		internal static void SetAutoStart(Radio radio, bool value)
		{
			radio.AutoStart = value;
		}

		internal static void SetRadioLabel(Radio radio, string value)
		{
			radio.Label = value;
		}

		internal static void SetRate(Radio radio, int value)
		{
			radio.Rate = value;
		}

		internal static void SetWarp(Radio radio, float value)
		{
			radio.Warp = value;
		}

		internal static void SetAft(Radio radio, bool value)
		{
			radio.AFT = value;
		}

		internal static void SetAgc(Radio radio, bool value)
		{
			radio.AGC = value;
		}

		internal static void SetGain(Radio radio, byte value)
		{
			radio.Gain = value;
		}

		internal static void SetVga(Radio radio, byte value)
		{
			radio.VGA = value;
		}

		internal static void SetLna(Radio radio, byte value)
		{
			radio.LNA = value;
		}

		internal static void SetMixer(Radio radio, byte value)
		{
			radio.Mixer = value;
		}

		internal static void SetLogging(Radio radio, bool value)
		{
			radio.Logging = value;
		}

		internal static List<int> GetSampleRates(Radio radio)
		{
			return radio.SampleRates;
		}

		internal static SynchronizedCollection<VFO> GetVfos(Radio radio)
		{
			return radio.VFOs;
		}

		/// <summary>
		/// Passes name straight to VFO.Remove on the one VFO given; it does not touch the radio's
		/// VFO list.
		/// </summary>
		internal static void RemoveVfo(VFO vfo, string name)
		{
			vfo.Remove(name);
		}

		internal static Frame GetRadioFrame(Radio radio)
		{
			return radio.Frame;
		}

		internal static Info GetRadioInfo(Radio radio)
		{
			return radio.Info;
		}

		internal static RadioTypes GetRadioType(Radio radio)
		{
			return radio.Type;
		}

		internal static string GetRadioModel(Radio radio)
		{
			return radio.Model;
		}

		internal static string GetRadioLabel(Radio radio)
		{
			return radio.Label;
		}

		internal static uint GetRadioLogId(Radio radio)
		{
			return radio.LogID;
		}

		internal static bool GetAutoStart(Radio radio)
		{
			return radio.AutoStart;
		}

		internal static int GetRate(Radio radio)
		{
			return radio.Rate;
		}

		internal static float GetWarp(Radio radio)
		{
			return radio.Warp;
		}

		internal static byte GetGain(Radio radio)
		{
			return radio.Gain;
		}

		internal static byte GetVga(Radio radio)
		{
			return radio.VGA;
		}

		internal static byte GetLna(Radio radio)
		{
			return radio.LNA;
		}

		internal static byte GetMixer(Radio radio)
		{
			return radio.Mixer;
		}

		internal static bool GetLogging(Radio radio)
		{
			return radio.Logging;
		}

		internal static Site GetOrCreateSite(Types.System system, ushort id, uint logId, bool create)
		{
			// This overload also takes the log id. With create false, the result depends on
			// whether the site exists, so callers must check it before use.
			return system.site(id, logId, create);
		}

		internal static void SetSiteSid(Site site, uint value)
		{
			site.SID = value;
		}

		internal static void SetSiteAccess(Site site, ushort value)
		{
			site.Access = value;
		}

		internal static void SetShuffle(Site site, bool value)
		{
			site.Shuffle = value;
		}

		internal static void SetSiteEmergencies(Site site, Annunciators value)
		{
			site.Emergencies = value;
		}
		#endregion
	}
}
