/*
 * Writes a system out as a new XML file, and reads and writes user records as attributes of one
 * element. WriteDocument formats the output path, creates the file, writes a root element with two
 * attributes around WriteSystem, and returns the path it wrote. ReadUser and ReadProtoUser check
 * for the user start element and pass the element to ReadUserRecord, which fills a user from
 * whichever attributes are present. WriteUserRecord writes the same attribute names, leaving out
 * most values that are empty, zero or null, so the names used by the reader and the writer must
 * stay in step.
 */
using System;
using System.Globalization;
using System.IO;

namespace Persist
{
	using Types;

	public partial class XML
	{
	
		/// <summary>
		/// Returns the formatted path on success. Any IOException from opening or writing the file
		/// returns string.Empty instead, so callers have to check for an empty result. Other
		/// exception types are not caught.
		/// </summary>
		private static string WriteDocument(string path, Types.System system)
		{
			try
			{
				// The incoming path is only one argument to the template, along with the protocol
				// and system id, so the returned file name can differ from the one passed in.
				path = FormatText(Module.ba<string>(3766293278u), path, GetProtocol(system), GetSystemId(system));
				// FileMode.Create truncates an existing file at that path.
				using (FileStream stream = OpenFileStream(path, FileMode.Create))
				{
					using (AttributeXmlWriter writer = new AttributeXmlWriter(stream, GetUtf8Encoding()))
					{
						// The start-document node, the root element and its attributes must come
						// before WriteSystem, and the root must be closed before the end-document
						// node.
						WriteStartDocumentNode(writer);
						BeginElement(writer, Module.ba<string>(940905709u));
						WriteAttribute(writer, Module.ay<string>(2306897744u), Module.aw<string>(1684876740u));
						WriteAttribute(writer, Module.ax<string>(3990722865u), Module.ax<string>(2486882532u));
						WriteSystem(writer, system, Origins.Import);
						EndElement(writer);
						WriteEndDocumentNode(writer);
					}
				}
				return path;
			}
			catch (IOException)
			{
			}
			return string.Empty;
		}

		/// <summary>
		/// An attribute that is missing leaves the user's current value as it is. Hits and status
		/// are the exceptions and are reset to zero. The method always returns true.
		/// </summary>
		private static bool ReadUserRecord(ElementReader reader, float version, Types.User user)
		{
			uint groupId = 0u;
			uint siteLogId = 0u;
			string label;
			if (reader.TryReadAttribute(Module.aw<string>(231757098u), out label))
			{
				SetLabel(user, label);
			}
			string tag;
			if (reader.TryReadAttribute(Module.az<string>(1699266296u), out tag))
			{
				SetTag(user, tag);
			}
			string use;
			if (reader.TryReadAttribute(Module.ax<string>(1732941954u), out use))
			{
				SetUse(user, use);
			}
			int color = 0;
			byte value = 0;
			// The color is parsed as hex, which matches the writer masking it to the low 24 bits.
			if (reader.TryReadAttribute(Module.ba<string>(114015812u), out color, NumberStyles.HexNumber))
			{
				SetColor(user, color);
			}
			short rank = 0;
			if (reader.TryReadAttribute(Module.aw<string>(427583547u), out rank))
			{
				SetRank(user, rank);
			}
			// Passing true to GetOrCreateGroup means a group id that is not known yet creates a
			// group in the user's system.
			if (reader.TryReadAttribute(Module.ba<string>(803451568u), out groupId, NumberStyles.Integer))
			{
				SetUserGroup(user, GetOrCreateGroup(GetAddressSystem(user), groupId, true));
			}
			long hits;
			if (reader.TryReadAttribute(Module.ax<string>(561970381u), out hits, NumberStyles.Integer))
			{
				SetHits(user, hits);
			}
			else
			{
				SetHits(user, 0L);
			}
			DateTime time;
			if (reader.TryReadAttribute(Module.az<string>(2050898602u), out time))
			{
				SetFirstSeen(user, time);
			}
			if (reader.TryReadAttribute(Module.ay<string>(2410737006u), out time))
			{
				SetLastSeen(user, time);
			}
			bool hide = false;
			if (reader.TryReadAttribute(Module.aw<string>(224111443u), out hide, false))
			{
				SetHide(user, hide);
			}
			bool lockout = false;
			if (reader.TryReadAttribute(Module.az<string>(3192690497u), out lockout, false))
			{
				SetLockout(user, lockout);
			}
			// Service and mask are read only when the file version is 1.4 or later. For example,
			// at version 1.3f both are skipped even if they are present.
			if (version >= 1.4f)
			{
				// The byte variable value is also used by the status read below.
				if (reader.TryReadAttribute(Module.aw<string>(791305384u), out value))
				{
					SetService(user, (Services) value);
				}
				ushort mask = 0;
				if (reader.TryReadAttribute(Module.ba<string>(963350793u), out mask, NumberStyles.Integer))
				{
					SetMask(user, mask);
				}
			}
			if (reader.TryReadAttribute(Module.az<string>(3620236035u), out value))
			{
				SetUserStatus(user, (Statuses) value);
			}
			else
			{
				SetUserStatus(user, 0);
			}
			Annunciators flags = 0;
			if (reader.TryReadAttribute(Module.ba<string>(2181085908u), out flags))
			{
				SetJoins(user, flags);
			}
			if (reader.TryReadAttribute(Module.az<string>(2348581166u), out flags))
			{
				SetCalls(user, flags);
			}
			if (reader.TryReadAttribute(Module.aw<string>(4084203470u), out flags))
			{
				SetUserLogins(user, flags);
			}
			if (reader.TryReadAttribute(Module.az<string>(2543375627u), out flags))
			{
				SetEmergencies(user, flags);
			}
			if (reader.TryReadAttribute(Module.ax<string>(3609711753u), out flags))
			{
				SetUserMessages(user, flags);
			}
			// An unknown site log id is ignored, with no site created. The group id above is
			// handled differently and does create a group.
			if (reader.TryReadAttribute(Module.ba<string>(2318849342u), out siteLogId, NumberStyles.Integer))
			{
				Types.Site site = null;
				if (GetSitesByLogId(GetAddressSystem(user)).TryGetValue(siteLogId, out site))
				{
					SetUserSite(user, site);
				}
			}
			ExpectStartElement(reader, Module.ax<string>(1251692196u));
			string notes;
			if (TryReadString(reader, Module.ba<string>(2662948634u), out notes))
			{
				SetNotes(user, notes);
				// The end element is read here only when notes text was found.
				ReadEndElementNode(reader);
			}
			return true;
		}

		/// <summary>
		/// Returns false, and reads no user, when the next element is not a user element. If the id
		/// attribute is missing, id stays 0 and user 0 is fetched or created.
		/// </summary>
		private static bool ReadUser(ElementReader reader, float version, Types.System system)
		{
			if (HasStartElement(reader, Module.ax<string>(1251692196u)))
			{
				uint id = 0u;
				reader.TryReadAttribute(Module.ax<string>(890798318u), out id, NumberStyles.Integer);
				Types.User user = GetOrCreateUser(system, id, true);
				ReadUserRecord(reader, version, user);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Reads the same element shape into the system's proto user, with no id read.
		/// </summary>
		private static bool ReadProtoUser(ElementReader reader, float version, Types.System system)
		{
			if (HasStartElement(reader, Module.ax<string>(1251692196u)))
			{
				return ReadUserRecord(reader, version, GetSystemProtoUser(system));
			}
			return false;
		}

		/// <summary>
		/// Color, rank, hits, hide and lockout are always written. The other fields are written
		/// only when they are set. Always returns true.
		/// </summary>
		private static bool WriteUserRecord(AttributeXmlWriter writer, Types.User user, Types.Origins origin)
		{
			BeginElement(writer, Module.ax<string>(1251692196u));
			writer.SetAttribute(Module.ax<string>(890798318u), (long) GetAddressId(user), Module.ba<string>(1790240690u));
			if (!IsNullOrEmptyText(GetLabel(user)))
			{
				WriteAttribute(writer, Module.aw<string>(231757098u), GetLabel(user));
			}
			if (!IsNullOrEmptyText(GetTag(user)))
			{
				WriteAttribute(writer, Module.az<string>(1699266296u), GetTag(user));
			}
			if (!IsNullOrEmptyText(GetUse(user)))
			{
				WriteAttribute(writer, Module.ax<string>(1732941954u), GetUse(user));
			}
			// Only the low 24 bits are kept, so 0xFF123456 is written as 0x123456.
			writer.SetAttribute(Module.ba<string>(114015812u), GetColor(user) & 0xFFFFFF, Module.ay<string>(529278641u));
			writer.SetAttribute(Module.aw<string>(427583547u), GetRank(user));
			if (GetUserGroup(user) != null)
			{
				writer.SetAttribute(Module.ba<string>(803451568u), (long) GetAddressId(GetUserGroup(user)), Module.aw<string>(536965254u));
			}
			writer.SetAttribute(Module.ax<string>(561970381u), GetHits(user), Module.ay<string>(1385701249u));
			if (GetFirstSeen(user) != DateTime.MinValue)
			{
				writer.SetAttribute(Module.az<string>(2050898602u), GetFirstSeen(user));
			}
			if (GetLastSeen(user) != DateTime.MinValue)
			{
				writer.SetAttribute(Module.ay<string>(2410737006u), GetLastSeen(user));
			}
			writer.SetAttribute(Module.aw<string>(224111443u), GetHide(user));
			writer.SetAttribute(Module.az<string>(3192690497u), GetLockout(user));
			// The voice value is written under the attribute name that ReadUserRecord reads into
			// SetService.
			if ((int) GetVoice(user) > 0)
			{
				writer.SetAttribute(Module.aw<string>(791305384u), (byte) GetVoice(user));
			}
			if (GetMask(user) > 0)
			{
				writer.SetAttribute(Module.ba<string>(963350793u), (int) GetMask(user), Module.ax<string>(3501478342u));
			}
			if (GetUserStatus(user) != 0)
			{
				writer.SetAttribute(Module.az<string>(3620236035u), GetUserStatus(user));
			}
			if (GetJoins(user) != 0)
			{
				writer.SetAttribute(Module.ba<string>(2181085908u), GetJoins(user));
			}
			if (GetCalls(user) != 0)
			{
				writer.SetAttribute(Module.az<string>(2348581166u), GetCalls(user));
			}
			if (GetUserLogins(user) != 0)
			{
				writer.SetAttribute(Module.aw<string>(4084203470u), GetUserLogins(user));
			}
			if (GetUserMessages(user) != 0)
			{
				writer.SetAttribute(Module.ax<string>(3609711753u), GetUserMessages(user));
			}
			if (GetEmergencies(user) != 0)
			{
				writer.SetAttribute(Module.az<string>(2543375627u), GetEmergencies(user));
			}
			if (GetUserSite(user) != null)
			{
				writer.SetAttribute(Module.ba<string>(2318849342u), (long) GetSiteLogId(GetUserSite(user)), Module.ay<string>(1385701249u));
			}
			if (!IsNullOrEmptyText(GetNotes(user)))
			{
				WriteElementText(writer, Module.ba<string>(2662948634u), GetNotes(user));
			}
			EndElement(writer);
			// Whitespace text is written after each user element.
			WriteWhitespaceText(writer, Module.ay<string>(2566495899u));
			return true;
		}
	}
}
