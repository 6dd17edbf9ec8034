/*
 * Copies an in-memory buffer to a file in fixed-size chunks and then empties the buffer, and also
 * provides a long run of one-line static helpers over Site, Span, System, User, VFO, color, grid,
 * column, frame and store objects and over XmlReader. Each helper only reads or assigns a single
 * member, calls one method or constructor, or forwards one library call, passing its arguments
 * straight through. None of them holds state of its own, so they can be called in any order.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using System.Xml;
using Types;
using UI;

namespace Persist
{
	public partial class XML
	{
		#region WriteBufferToFileAsync

		/// <summary>
		/// Streams the buffer's contents to the named file, then empties the buffer once the file
		/// stream has been disposed.
		/// </summary>
		public static async Task WriteBufferToFileAsync(string filename, MemoryBuffer source)
		{
			// FileMode.Create makes a new file or truncates an existing one, so an empty source
			// still leaves an empty file behind.
			using (var outFile = new FileStream(filename, FileMode.Create))
			{
				const int chunkSize = 8192;
				var buffer = new byte[chunkSize];
				var bytesLeft = source.Length;
				var offset = 0L;
				
				// Rewinding first makes the copy start at byte zero whatever position earlier
				// writes to the buffer left it at.
				source.Seek(0, SeekOrigin.Begin);

				// The loop ends once offset reaches the length. For a length of 20000, offset goes
				// 0, 8192, 16384, then 24576, giving three passes.
				while (offset < source.Length)
				{
					// Each pass writes a full 8192-byte chunk unless fewer bytes remain. For a
					// length of 20000 the sizes are 8192, 8192 and then 3616.
					var bufferSize = bytesLeft < chunkSize ? (int)bytesLeft : chunkSize;
					bytesLeft -= bufferSize;

					// The read always asks for a whole buffer, but only bufferSize bytes are then
					// passed to the write.
					source.Read(buffer, 0, buffer.Length);
					// The write is awaited before the next read, so chunks reach the file in order
					// and the shared array is not refilled while a write is using it.
					await outFile.WriteAsync(buffer, 0, bufferSize);
					
					// Offset advances by the full chunk size, not by bufferSize, so on the last
					// pass it can go past the length and end the loop.
					offset += chunkSize;
				}

				buffer = null;
			}

			// The buffer is cleared only after the using block has closed the file. If opening or
			// writing throws, this line is never reached and the buffer keeps its data.
			source.SetLength(0);
		}
		#endregion

		/// <summary>
		/// Site helpers: each one gets or sets a single member of the Site passed in, with no
		/// checks on the value.
		/// </summary>
		internal static void SetSiteFailsoft(Site argument, Annunciators value) {argument.Failsoft = value;}
		internal static void SetSiteLogins(Site argument, Annunciators value) {argument.Logins = value;}
		internal static void SetSiteSplit(Site argument, int value) {argument.Split = value;}
		internal static Span GetSiteSpan(Site argument) {return argument.Span;}
		internal static ConcurrentDictionary<string, Property> GetSitePersist(Site argument) {return argument.Persist;}
		internal static void SetSiteControl(Site argument, Channel value) {argument.Control = value;}
		internal static Frame GetSiteFrame(Site argument) {return argument.Frame;}
		internal static Info GetSiteInfo(Site argument) {return argument.Info;}
		/// <summary>
		/// Returns a uint, whereas the System SID helpers use int.
		/// </summary>
		internal static uint GetSiteSid(Site argument) {return argument.SID;}
		internal static ushort GetSiteAccess(Site argument) {return argument.Access;}
		internal static bool GetSiteShuffle(Site argument) {return argument.Shuffle;}
		internal static Annunciators GetSiteEmergencies(Site argument) {return argument.Emergencies;}
		internal static Annunciators GetSiteFailsoft(Site argument) {return argument.Failsoft;}
		internal static Annunciators GetSiteLogins(Site argument) {return argument.Logins;}
		internal static Channel GetSiteControl(Site argument) {return argument.Control;}
		internal static int GetSiteSplit(Site argument) {return argument.Split;}
		internal static SynchronizedCollection<Band> GetSiteBandplans(Site argument) {return argument.Bandplans;}
		/// <summary>
		/// These six getters return the Grid objects held in the Site's ui-prefixed members.
		/// </summary>
		internal static Grid GetSiteBandplanGrid(Site argument) {return argument.uiBandplans;}
		internal static Grid GetSiteCallGrid(Site argument) {return argument.uiCalls;}
		internal static Grid GetSiteChannelGrid(Site argument) {return argument.uiChannels;}
		internal static Grid GetSiteHistoryGrid(Site argument) {return argument.uiHistory;}
		internal static Grid GetSitePatchGrid(Site argument) {return argument.uiPatches;}
		internal static Grid GetSitePeerGrid(Site argument) {return argument.uiPeers;}
		
		/// <summary>
		/// ReadStartElement throws XmlException unless the reader's current content node is an
		/// element. When it succeeds, the reader moves past that start tag.
		/// </summary>
		internal static void BeginReadElement(XmlReader argument) {argument.ReadStartElement();}
		/// <summary>
		/// Span helpers: each one reads or writes a single bool member, and the setters here pair
		/// with the getters further down.
		/// </summary>
		internal static void SetSpanJoins(Span argument, bool value) {argument.Joins = value;}
		internal static void SetSpanGroup(Span argument, bool value) {argument.Group = value;}
		internal static void SetSpanUser(Span argument, bool value) {argument.User = value;}
		internal static void SetSpanData(Span argument, bool value) {argument.Data = value;}
		internal static void SetSpanSecure(Span argument, bool value) {argument.Secure = value;}
		internal static void SetSpanDenials(Span argument, bool value) {argument.Denials = value;}
		internal static void SetSpanPages(Span argument, bool value) {argument.Pages = value;}
		internal static void SetSpanPatches(Span argument, bool value) {argument.Patches = value;}
		internal static void SetSpanHide(Span argument, bool value) {argument.Hide = value;}
		internal static void SetSpanScroll(Span argument, bool value) {argument.Scroll = value;}
		internal static void SetSpanAscending(Span argument, bool value) {argument.Ascending = value;}
		/// <summary>
		/// String == compares values ordinally. Two nulls are equal, and null never equals a
		/// non-null string.
		/// </summary>
		internal static bool AreStringsEqual(string argument, string value) {return argument == value;}
		internal static Grid GetSystemSiteGrid(Types.System argument) {return argument.uiSites;}
		internal static Grid GetSystemUserGrid(Types.System argument) {return argument.uiUsers;}
		internal static Grid GetSystemGroupGrid(Types.System argument) {return argument.uiGroups;}
		internal static Grid GetSystemChannelGrid(Types.System argument) {return argument.uiChannels;}
		internal static Grid GetSystemPatchGrid(Types.System argument) {return argument.uiPatches;}
		internal static Grid GetSystemPeerGrid(Types.System argument) {return argument.uiPeers;}
		/// <summary>
		/// MoveToAttribute(int) throws ArgumentOutOfRangeException for an index outside 0 to
		/// AttributeCount - 1. After the move, GetNodeName and GetNodeValue report that attribute.
		/// </summary>
		internal static void MoveToAttributeIndex(XmlReader argument, int value) {argument.MoveToAttribute(value);}
		
		internal static Property CreateProperty() {return new Property();}
		/// <summary>
		/// Name and Value describe whatever node or attribute the reader is positioned on at the
		/// moment of the call.
		/// </summary>
		internal static string GetNodeName(XmlReader argument) {return argument.Name;}
		internal static string GetNodeValue(XmlReader argument) {return argument.Value;}
		internal static int GetAttributeCount(XmlReader argument) {return argument.AttributeCount;}
		internal static bool GetSpanJoins(Span argument) {return argument.Joins;}
		internal static bool GetSpanGroup(Span argument) {return argument.Group;}
		internal static bool GetSpanUser(Span argument) {return argument.User;}
		internal static bool GetSpanData(Span argument) {return argument.Data;}
		internal static bool GetSpanSecure(Span argument) {return argument.Secure;}
		internal static bool GetSpanDenials(Span argument) {return argument.Denials;}
		internal static bool GetSpanPages(Span argument) {return argument.Pages;}
		internal static bool GetSpanPatches(Span argument) {return argument.Patches;}
		internal static bool GetSpanHide(Span argument) {return argument.Hide;}
		internal static bool GetSpanAscending(Span argument) {return argument.Ascending;}
		internal static bool GetSpanScroll(Span argument) {return argument.Scroll;}
		/// <summary>
		/// Takes an int, matching GetSystemSid and differing from the uint used for Site.
		/// </summary>
		internal static void SetSystemSid(Types.System argument, int value) {argument.SID = value;}
		internal static void SetSystemDelegate(Types.System argument, Types.System value) {argument.Delegate = value;}
		/// <summary>
		/// new string(char[]) returns an empty string for a null array and copies the characters
		/// for any other array.
		/// </summary>
		internal static string CharsToString(char[] argument) {return new string(argument);}
		internal static void SetSystemFleet(Types.System argument, string value) {argument.Fleet = value;}
		/// <summary>
		/// Store EDACS helpers read and write a long value.
		/// </summary>
		internal static long GetStoreEdacs(Store argument) {return argument.EDACS;}
		internal static void SetStoreEdacs(Store argument, long value) {argument.EDACS = value;}
		internal static ConcurrentDictionary<string, Property> GetSystemPersist(Types.System argument) {return argument.Persist;}
		internal static Frame GetSystemFrame(Types.System argument) {return argument.Frame;}
		internal static Info GetSystemInfo(Types.System argument) {return argument.Info;}
		internal static int GetSystemSid(Types.System argument) {return argument.SID;}
		internal static Types.System GetSystemDelegate(Types.System argument) {return argument.Delegate;}
		internal static string GetSystemFleet(Types.System argument) {return argument.Fleet;}
		internal static ConcurrentDictionary<uint, Group> GetSystemGroups(Types.System argument) {return argument.Groups;}
		internal static ConcurrentDictionary<uint, User> GetSystemUsers(Types.System argument) {return argument.Users;}
		internal static User GetSystemProtoUser(Types.System argument) {return argument.protoUser;}
		/// <summary>
		/// string.Format fills at most placeholders {0} to {2} here. A higher index throws
		/// FormatException and a null format throws ArgumentNullException.
		/// </summary>
		internal static string FormatText(string argument, object o, object o2, object o3) {return string.Format(argument, o, o2, o3);}
		/// <summary>
		/// The two-argument FileStream constructor uses the default access and sharing for the
		/// given mode, and the caller must dispose the stream.
		/// </summary>
		internal static FileStream OpenFileStream(string argument, FileMode value) {return new FileStream(argument, value);}
		internal static void SetUserGroup(User argument, Group value) {argument.Group = value;}
		internal static void SetUserStatus(User argument, Statuses value) {argument.Status = value;}
		internal static void SetUserLogins(User argument, Annunciators value) {argument.Logins = value;}
		internal static void SetUserMessages(User argument, Annunciators value) {argument.Messages = value;}
		internal static void SetUserSite(User argument, Site value) {argument.Site = value;}
		/// <summary>
		/// Forwards both arguments unchanged to the System's user method and returns its result.
		/// </summary>
		internal static User GetOrCreateUser(Types.System argument, uint value, bool value2) {return argument.user(value, value2);}
		internal static Group GetUserGroup(User argument) {return argument.Group;}
		internal static Statuses GetUserStatus(User argument) {return argument.Status;}
		internal static Annunciators GetUserLogins(User argument) {return argument.Logins;}
		internal static Annunciators GetUserMessages(User argument) {return argument.Messages;}
		internal static Site GetUserSite(User argument) {return argument.Site;}
		/// <summary>
		/// The ref parameter receives CreateVFO's out value, so whatever the caller passed in is
		/// overwritten even when the method returns false.
		/// </summary>
		internal static bool TryCreateVfo(Radio argument, ref VFO value) {return argument.CreateVFO(out value);}
		/// <summary>
		/// VFO setters and the matching getters below each handle one member. Volume and Squelch
		/// are floats and the rest are bools, apart from Role and Label.
		/// </summary>
		internal static void SetVfoRole(VFO argument, Roles value) {argument.Role = value;}
		internal static void SetVfoLabel(VFO argument, string value) {argument.Label = value;}
		internal static void SetVfoAnalog(VFO argument, bool value) {argument.Analog = value;}
		internal static void SetVfoP25P1(VFO argument, bool value) {argument.P25P1 = value;}
		internal static void SetVfoProVoice(VFO argument, bool value) {argument.ProVoice = value;}
		internal static void SetVfoVselp(VFO argument, bool value) {argument.VSELP = value;}
		internal static void SetVfoVolume(VFO argument, float value) {argument.Volume = value;}
		internal static void SetVfoSquelch(VFO argument, float value) {argument.Squelch = value;}
		internal static void SetVfoMute(VFO argument, bool value) {argument.Mute = value;}
		internal static void SetVfoAft(VFO argument, bool value) {argument.AFT = value;}
		internal static Roles GetVfoRole(VFO argument) {return argument.Role;}
		internal static string GetVfoLabel(VFO argument) {return argument.Label;}
		internal static bool GetVfoAnalog(VFO argument) {return argument.Analog;}
		internal static bool GetVfoP25P1(VFO argument) {return argument.P25P1;}
		internal static bool GetVfoProVoice(VFO argument) {return argument.ProVoice;}
		internal static bool GetVfoVselp(VFO argument) {return argument.VSELP;}
		internal static float GetVfoVolume(VFO argument) {return argument.Volume;}
		internal static float GetVfoSquelch(VFO argument) {return argument.Squelch;}
		internal static bool GetVfoMute(VFO argument) {return argument.Mute;}
		internal static bool GetVfoAft(VFO argument) {return argument.AFT;}
		/// <summary>
		/// Color helpers expose a word's text and case-match flag, a set's label, color and word
		/// list, and the Store's list of sets.
		/// </summary>
		internal static string GetColorWordText(ColorWord argument) {return argument.Word;}
		internal static bool GetColorWordCaseMatch(ColorWord argument) {return argument.CaseMatch;}
		internal static string GetColorSetLabel(ColorSet argument) {return argument.Label;}
		internal static int GetColorSetColor(ColorSet argument) {return argument.Color;}
		internal static List<ColorWord> GetColorSetWords(ColorSet argument) {return argument.Words;}
		internal static List<ColorSet> GetStoreColorSets(Store argument) {return argument.Sets;}
		
		/// <summary>
		/// Each new ColorWord is built from its ColorSet and each new ColorSet from a Store, so an
		/// owner must exist before its child can be created.
		/// </summary>
		internal static ColorWord CreateColorWord(ColorSet argument) {return new ColorWord(argument);}
		internal static void SetColorWordText(ColorWord argument, string value) {argument.Word = value;}
		internal static void SetColorWordCaseMatch(ColorWord argument, bool value) {argument.CaseMatch = value;}
		internal static ColorSet CreateColorSet(Store argument) {return new ColorSet(argument);}
		internal static void SetColorSetColor(ColorSet argument, int value) {argument.Color = value;}
		internal static void SetColorSetLabel(ColorSet argument, string value) {argument.Label = value;}
		/// <summary>
		/// Delete acts on whichever FileSystemInfo subtype is passed in, whether a file or a
		/// directory.
		/// </summary>
		internal static void DeleteEntry(FileSystemInfo argument) {argument.Delete();}
		internal static string GetEntryName(FileSystemInfo argument) {return argument.Name;}
		internal static void SetInfoSplit(Info argument, int value) {argument.Split = value;}
		/// <summary>
		/// Returns the Info's Expand dictionary of string keys to bool flags.
		/// </summary>
		internal static Dictionary<string, bool> GetInfoExpand(Info argument) {return argument.Expand;}
		internal static int GetInfoSplit(Info argument) {return argument.Split;}
		/// <summary>
		/// Grid sort helpers hold a sort key string and a direction flag.
		/// </summary>
		internal static void SetGridSort(Grid argument, string value) {argument.Sort = value;}
		internal static void SetGridAscending(Grid argument, bool value) {argument.Ascending = value;}
		/// <summary>
		/// Columns are created with no arguments and then filled in through the width, hide and
		/// label setters.
		/// </summary>
		internal static Column CreateColumn() {return new Column();}
		internal static void SetColumnWidth(Column argument, int value) {argument.Width = value;}
		internal static void SetColumnHide(Column argument, bool value) {argument.Hide = value;}
		internal static void SetColumnLabel(Column argument, string value) {argument.Label = value;}
		internal static List<Column> GetGridColumns(Grid argument) {return argument.Columns;}
		internal static Grid GetStoreSystemGrid(Store argument) {return argument.uiSystems;}
		internal static Grid GetStoreArchiveGrid(Store argument) {return argument.uiArchive;}
		internal static Grid GetStoreRadioGrid(Store argument) {return argument.uiRadios;}
		internal static Grid GetStoreJournalGrid(Store argument) {return argument.uiJournal;}
		internal static Grid GetStoreVfoGrid(Store argument) {return argument.uiVFOs;}
		/// <summary>
		/// Unlike columns, a Grid is built from a single string argument.
		/// </summary>
		internal static Grid CreateGrid(string argument) {return new Grid(argument);}
		internal static string GetGridSort(Grid argument) {return argument.Sort;}
		internal static bool GetGridAscending(Grid argument) {return argument.Ascending;}
		internal static int GetColumnWidth(Column argument) {return argument.Width;}
		internal static bool GetColumnHide(Column argument) {return argument.Hide;}
		internal static string GetColumnLabel(Column argument) {return argument.Label;}
		/// <summary>
		/// Frame helpers set and get position (Left, Top), size (Wide, High) and the Minimized
		/// flag, one member per call.
		/// </summary>
		internal static void SetFrameLeft(Frame argument, int value) {argument.Left = value;}
		internal static void SetFrameTop(Frame argument, int value) {argument.Top = value;}
		internal static void SetFrameWide(Frame argument, int value) {argument.Wide = value;}
		internal static void SetFrameHigh(Frame argument, int value) {argument.High = value;}
		internal static void SetFrameMinimized(Frame argument, bool value) {argument.Minimized = value;}
		internal static int GetFrameWide(Frame argument) {return argument.Wide;}
		internal static int GetFrameHigh(Frame argument) {return argument.High;}
		internal static int GetFrameLeft(Frame argument) {return argument.Left;}
		internal static int GetFrameTop(Frame argument) {return argument.Top;}
		internal static bool GetFrameMinimized(Frame argument) {return argument.Minimized;}
	}
}
