/*
 * Loads and saves one system element of an XML store. ReadSystem maps the build attribute to a
 * Protocols value and gets or creates the system in the store. It then applies the optional
 * attributes and reads nested sections in a fixed order: properties, sites, groups, users, the
 * optional prototype block, notes, grids, frame and info. WriteSystem emits those sections in the
 * same order, writes several parts only for Origins.Local, and sorts sites, groups and users
 * before writing them. WriteProperties writes a property dictionary as child elements ordered by
 * Property.Compare.
 */
namespace Persist
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Linq;
	using Types;

	public partial class XML
	{
		/// <summary>
		/// Internal XML helper for loading system data.
		/// </summary>
		private static bool ReadSystem(ElementReader reader, Store store, float version, bool option)
		{
			// A false result tells the caller that no system was read at this position.
			if (!HasStartElement(reader, "system"))
			{
				return false;
			}

			string label = String.Empty;
			uint systemId = 0u;
			int sid = 0;
			uint logId = 0u;
			// Protocols.Nothing is kept when the protocol attribute is absent or matches none of
			// the names below, which are the names AttributeXmlWriter writes.
			Protocols protocol = Protocols.Nothing;

			string value = GetAttributeValue(reader, "build");
			if (AreStringsEqual(value, "P25"))
			{
				protocol = Protocols.APCOP25;
			}
			else if (AreStringsEqual(value, "EDACS 48"))
			{
				protocol = Protocols.EDACS48;
			}
			else if (AreStringsEqual(value, "EDACS 96"))
			{
				protocol = Protocols.EDACS96;
			}
			else if (AreStringsEqual(value, "LTR"))
			{
				protocol = Protocols.LTR;
			}
			else if (AreStringsEqual(value, "Motorola"))
			{
				protocol = Protocols.Motorola;
			}
			else if (AreStringsEqual(value, "MPT1327"))
			{
				protocol = Protocols.MPT1327;
			}
			else if (AreStringsEqual(value, "Passport"))
			{
				protocol = Protocols.Passport;
			}

			// The system id is parsed as hexadecimal, matching the "X4" format that WriteSystem
			// uses.
			reader.TryReadAttribute("worker_id", out systemId, NumberStyles.HexNumber);
			// The log id is read only for a store whose origin is Origins.Local. WriteSystem
			// likewise writes the log id only for that origin.
			if (GetOrigins(store) == Origins.Local)
			{
				reader.TryReadAttribute("siteTimeoutSec", out logId, NumberStyles.HexNumber);
			}

			// The system is found or created from the protocol and id before any other attribute
			// is read, so every later setter acts on that store entry.
			System system = GetOrCreateSystem(store, protocol, systemId, true, logId);

			if (reader.TryReadAttribute("persons", out label))
			{
				SetLabel(system, label);
			}

			DateTime timestamp;
			if (reader.TryReadAttribute("generator", out timestamp))
			{
				SetFirstSeen(system, timestamp);
			}

			if (reader.TryReadAttribute("worker_timestamp", out timestamp))
			{
				SetLastSeen(system, timestamp);
			}

			// The sid is parsed as a decimal integer, matching the zero-padded "d4" text that
			// WriteSystem produces.
			if (reader.TryReadAttribute("minimumSiteTimeoutCount", out sid, NumberStyles.Integer))
			{
				SetSystemSid(system, sid);
			}

			// systemId is reused here for the delegate's hex id. The delegate is found or created
			// under this system's protocol with log id 0. WriteSystem writes this attribute only
			// when the delegate is a different system.
			if (reader.TryReadAttribute("minimumSiteTimeoutSec", out systemId, NumberStyles.HexNumber))
			{
				SetSystemDelegate(system, GetOrCreateSystem(store, GetProtocol(system), systemId, true, 0u));
			}

			if (GetProtocol(system) == Protocols.Motorola)
			{
				string address;
				if (reader.TryReadAttribute("address", out address))
				{
					// The fleet is always eight characters. Input beyond eight characters is
					// ignored, and slots past the end of the address stay '\0'. Lowercase letters
					// are shifted by 65-97 = -32 to uppercase, and anything not in "ETNU" becomes
					// '?'. For example, "etx" gives 'E','T','?' followed by five '\0' characters.
					Char[] fleet = new Char[8];
					for (int index = 0; index < GetTextLength(address) && index < fleet.Length; index++)
					{
						Char character = GetCharAt(address, index);
						if (character >= 'a' && character <= 'z')
						{
							character = (char)(character + 65 - 97);
						}

						if (!"ETNU".Contains(character))
						{
							character = '?';
						}

						fleet[index] = character;
					}

					SetSystemFleet(system, CharsToString(fleet));
				}
			}

			if (GetProtocol(system) == Protocols.EDACS48 || GetProtocol(system) == Protocols.EDACS96)
			{
				// For the two EDACS protocols, the store value is raised to the highest system id
				// seen. It is never lowered.
				if (GetStoreEdacs(store) < (long)GetSystemId(system))
				{
					// For example, a store value of 5 and a system id of 7 raise the store value
					// to 7.
					SetStoreEdacs(store, GetSystemId(system));
				}
			}

			ExpectStartElement(reader, "system");
			ReadProperties(reader, GetSystemPersist(system));
			// Any "url" entry read into the property map is dropped, so it does not survive a
			// load.
			GetSystemPersist(system).TryRemove("url", out _);

			// Each loop reads consecutive records until its helper returns false. Sites must
			// therefore come before groups, and groups before users.
			while (ReadSiteRecord(reader, version, system))
			{
			}

			while (ReadGroup(reader, version, system))
			{
			}

			while (ReadUser(reader, version, system))
			{
			}

			// The prototype block is optional. When present, it holds a group, then a user, then
			// trailing text, closed by an end element.
			if (HasStartElement(reader, "worker_propDTD"))
			{
				ExpectStartElement(reader, "worker_propDTD");
				ReadProtoGroup(reader, version, system);
				ReadProtoUser(reader, version, system);
				ReadContentText(reader);
				ReadEndElementNode(reader);
			}

			string notes;
			if (TryReadString(reader, "mmdb", out notes))
			{
				SetNotes(system, notes);
			}

			// Keeps reading while ReadSystemGrid returns true. The loop body is empty because all the
			// work happens in the call.
			while (ReadSystemGrid(reader, system))
			{
			}

			ReadFrame(reader, GetSystemFrame(system));
			ReadInfo(reader, GetSystemInfo(system));
			ReadEndElementNode(reader);
			return true;
		}

		/// <summary>
		/// Internal XML helper for storing source data.
		/// </summary>
		private static bool WriteProperties(AttributeXmlWriter writer, IDictionary<string, Property> properties)
		{
			// An empty dictionary writes nothing and returns false.
			if (properties.Count > 0)
			{
				BeginElement(writer, Module.aw<string>(514912142u));
				// Sorting a copy leaves the dictionary untouched and makes the output order
				// independent of the dictionary's enumeration order.
				var sorted = new List<Property>(properties.Values);
				sorted.Sort(new Comparison<Property>(Property.Compare));
				foreach (Property property in sorted)
				{
					BeginElement(writer, Module.ay<string>(815590522u));
					WriteAttribute(writer, Module.ba<string>(4247846711u), property.Label);
					WriteAttribute(writer, Module.aw<string>(2586093751u), property.Value);
					EndElement(writer);
					// Each property element carries its label and value attributes and is followed
					// by a CRLF.
					WriteWhitespaceText(writer, "\r\n");
				}

				EndElement(writer);
				WriteWhitespaceText(writer, "\r\n");
				return true;
			}

			return false;
		}

		/// <summary>
		/// Internal XML helper for storing source data.
		/// </summary>
		private static bool WriteSystem(AttributeXmlWriter writer, System system, Origins origin)
		{
			BeginElement(writer, "system");
			writer.SetAttribute("build", GetProtocol(system));
			// Ids are written as hex padded to at least four digits: 0x1A becomes "001A", which
			// ReadSystem parses back with NumberStyles.HexNumber.
			writer.SetAttribute("worker_id", (long)GetSystemId(system), "X4");
			if (origin == Origins.Local)
			{
				writer.SetAttribute("siteTimeoutSec", (long)GetSystemLogId(system), "X4");
			}

			if (!IsNullOrEmptyText(GetLabel(system)))
			{
				WriteAttribute(writer, "persons", GetLabel(system));
			}

			// DateTime.MinValue marks an unset time, so that attribute is left out.
			if (GetFirstSeen(system) != DateTime.MinValue)
			{
				writer.SetAttribute("generator", GetFirstSeen(system));
			}

			if (GetLastSeen(system) != DateTime.MinValue)
			{
				writer.SetAttribute("worker_timestamp", GetLastSeen(system));
			}

			if (GetSystemSid(system) > 0)
			{
				// A sid of 7 is written as "0007". Zero or negative values are omitted.
				writer.SetAttribute("minimumSiteTimeoutCount", GetSystemSid(system), "d4");
			}

			if (!ReferenceEquals(GetSystemDelegate(system), system))
			{
				writer.SetAttribute("minimumSiteTimeoutSec", (long)GetSystemId(GetSystemDelegate(system)), "X4");
			}

			if (GetProtocol(system) == Protocols.Motorola)
			{
				WriteAttribute(writer, "address", GetSystemFleet(system));
			}

			if (origin == Origins.Local)
			{
				WriteProperties(writer, GetSystemPersist(system));
			}

			// Sites, groups and users are each copied and sorted so that repeated saves give the
			// same element order.
			var sites = GetSitesByLogId(system).Values.ToList();
			sites.Sort(new Comparison<Site>(Site.Compare));
			foreach (Site site in sites)
			{
				WriteSiteRecord(writer, site, origin);
			}

			var groups = GetSystemGroups(system).Values.ToList();
			groups.Sort(new Comparison<Group>(Group.Compare));
			foreach (Group group in groups)
			{
				WriteGroupFields(writer, group, origin);
			}

			var users = GetSystemUsers(system).Values.ToList();
			users.Sort(new Comparison<User>(User.Compare));
			foreach (User user in users)
			{
				WriteUserRecord(writer, user, origin);
			}

			// The prototype group and user, and later the frame and info, are written only for
			// Origins.Local.
			if (origin == Origins.Local)
			{
				BeginElement(writer, "worker_propDTD");
				WriteGroupFields(writer, GetProtoGroup(system), origin);
				WriteUserRecord(writer, GetSystemProtoUser(system), origin);
				EndElement(writer);
				WriteWhitespaceText(writer, "\r\n");
			}

			if (!IsNullOrEmptyText(GetNotes(system)))
			{
				WriteElementText(writer, "mmdb", GetNotes(system));
			}

			// Six grids are written in a fixed order, and ReadSystem consumes them in its
			// ReadSystemGrid loop.
			WriteGrid(writer, Module.ba<string>(1537777492u), GetSystemChannelGrid(system));
			WriteGrid(writer, Module.aw<string>(2789565855u), GetSystemGroupGrid(system));
			WriteGrid(writer, Module.ba<string>(550060491u), GetSystemSiteGrid(system));
			WriteGrid(writer, Module.ba<string>(2846839408u), GetSystemUserGrid(system));
			WriteGrid(writer, Module.az<string>(2329602858u), GetSystemPatchGrid(system));
			WriteGrid(writer, Module.az<string>(3553811957u), GetSystemPeerGrid(system));
			if (origin == Origins.Local)
			{
				WriteFrame(writer, GetSystemFrame(system));
				WriteInfo(writer, GetSystemInfo(system));
			}

			// The system element is closed only after the grids and the Local-only frame and info,
			// matching the point where ReadSystem reads its end element.
			EndElement(writer);
			WriteWhitespaceText(writer, "\r\n");
			return true;
		}
	}
}
