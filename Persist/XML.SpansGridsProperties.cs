/*
 * Loads and saves a span's boolean flags, picks which grid a "Columns" element configures, and
 * reads a property list. Attribute and element names come from keyed lookups on Module, and
 * matching lookup keys pair a flag's read with its write. Each Read method returns false when the
 * reader is not at its expected element and true once it has consumed it, so callers can probe one
 * element after another.
 */
using System.Collections.Generic;

namespace Persist
{
	public partial class XML
	{
		/// <summary>
		/// Every flag attribute is optional, and a missing one leaves that span setting as it was.
		/// The method returns true even when no attribute matched.
		/// </summary>
		private static bool ReadSpan(ElementReader reader, Types.Span span)
		{
			bool value = false;
			if (reader.TryReadAttribute(Module.ba<string>(940596416u), out value, false))
			{
				SetSpanJoins(span, value);
			}
			// Two different attribute names both feed SetSpanGroup. If an element carries both,
			// the second one read decides the group.
			if (reader.TryReadAttribute(Module.ay<string>(2657480905u), out value, false))
			{
				SetSpanGroup(span, value);
			}
			if (reader.TryReadAttribute(Module.ax<string>(1151453550u), out value, false))
			{
				SetSpanGroup(span, value);
			}
			if (reader.TryReadAttribute(Module.ba<string>(2341603719u), out value, false))
			{
				SetSpanUser(span, value);
			}
			if (reader.TryReadAttribute(Module.ax<string>(2154013772u), out value, false))
			{
				SetSpanData(span, value);
			}
			if (reader.TryReadAttribute(Module.az<string>(167885479u), out value, false))
			{
				SetSpanSecure(span, value);
			}
			if (reader.TryReadAttribute(Module.ax<string>(2940020291u), out value, false))
			{
				SetSpanDenials(span, value);
			}
			if (reader.TryReadAttribute(Module.ay<string>(3137611840u), out value, false))
			{
				SetSpanPages(span, value);
			}
			if (reader.TryReadAttribute(Module.aw<string>(3894254970u), out value, false))
			{
				SetSpanPatches(span, value);
			}
			if (reader.TryReadAttribute(Module.az<string>(1411072886u), out value, false))
			{
				SetSpanHide(span, value);
			}
			if (reader.TryReadAttribute(Module.ax<string>(217066033u), out value, false))
			{
				SetSpanScroll(span, value);
			}
			if (reader.TryReadAttribute(Module.ba<string>(3811492739u), out value, false))
			{
				SetSpanAscending(span, value);
			}
			return true;
		}

		/// <summary>
		/// An unmatched Name leaves grid null, and that null is still handed to ReadGrid, so the
		/// Columns element is processed either way.
		/// </summary>
		private static bool ReadSystemGrid(ElementReader reader, Types.System system)
		{
			var grid = default(UI.Grid);
			var name = default(string);
			if (HasStartElement(reader, "Columns"))
			{
				grid = null;
				name = GetAttributeValue(reader, "Name");
				// Each branch compares the Name attribute against one lookup key and selects the
				// matching table of the system.
				if (AreStringsEqual(name, Module.ba<string>(550060491u)))
				{
					grid = GetSystemSiteGrid(system);
				}
				else if (AreStringsEqual(name, Module.ba<string>(2846839408u)))
				{
					grid = GetSystemUserGrid(system);
				}
				else if (AreStringsEqual(name, Module.aw<string>(2789565855u)))
				{
					grid = GetSystemGroupGrid(system);
				}
				else if (AreStringsEqual(name, Module.ba<string>(1537777492u)))
				{
					grid = GetSystemChannelGrid(system);
				}
				else if (AreStringsEqual(name, Module.az<string>(2329602858u)))
				{
					grid = GetSystemPatchGrid(system);
				}
				else if (AreStringsEqual(name, Module.az<string>(3553811957u)))
				{
					grid = GetSystemPeerGrid(system);
				}
				else
				{
					grid = null;
				}
				return ReadGrid(reader, grid);
			}
			return false;
		}

		/// <summary>
		/// Same dispatch as ReadSystemGrid, but over a site's tables.
		/// </summary>
		private static bool ReadSiteGrid(ElementReader reader, Types.Site site)
		{
			var grid = default(UI.Grid);
			var name = default(string);
			// The channel and patch branches below use the same lookup keys as ReadSystemGrid, so
			// those names mean the same table kind for a site as for a system.
			if (HasStartElement(reader, "Columns"))
			{
				grid = null;
				name = GetAttributeValue(reader, "Name");
				if (AreStringsEqual(name, Module.az<string>(2589328806u)))
				{
					grid = GetSiteBandplanGrid(site);
				}
				else if (AreStringsEqual(name, Module.ay<string>(879861802u)))
				{
					grid = GetSiteCallGrid(site);
				}
				else if (AreStringsEqual(name, Module.ba<string>(1537777492u)))
				{
					grid = GetSiteChannelGrid(site);
				}
				else if (AreStringsEqual(name, Module.ba<string>(573124161u)))
				{
					grid = GetSiteHistoryGrid(site);
				}
				else if (AreStringsEqual(name, Module.ba<string>(2938784795u)))
				{
					grid = GetSitePeerGrid(site);
				}
				else if (AreStringsEqual(name, Module.az<string>(2329602858u)))
				{
					grid = GetSitePatchGrid(site);
				}
				else
				{
					grid = null;
				}
				return ReadGrid(reader, grid);
			}
			return false;
		}

		/// <summary>
		/// Two layouts are accepted: an empty element whose attributes are the properties, or an
		/// element with one child per property.
		/// </summary>
		private static bool ReadProperties(ElementReader reader, IDictionary<string, Types.Property> properties)
		{
			int index = 0;
			Types.Property property = default(Types.Property);
			string label = default(string), value = default(string);
			Types.Property entry = default(Types.Property);
			if (HasStartElement(reader, Module.aw<string>(514912142u)))
			{
				// In the empty form, each attribute name becomes both the dictionary key and the
				// label, and the attribute text becomes the value. For example, attributes a="1"
				// b="2" yield two entries.
				if (IsEmptyElementNode(reader))
				{
					for (index = 0; index < GetAttributeCount(reader); index++)
					{
						MoveToAttributeIndex(reader, index);
						property = CreateProperty();
						property.Label = GetNodeName(reader);
						property.Value = GetNodeValue(reader);
						// IDictionary.Add throws when the key already exists, so a name that is
						// already in the dictionary stops the read.
						properties.Add(GetNodeName(reader), property);
					}
					ExpectStartElement(reader, Module.aw<string>(514912142u));
					return true;
				}
				ExpectStartElement(reader, Module.aw<string>(514912142u));
				while (HasStartElement(reader, Module.ay<string>(815590522u)))
				{
					label = GetAttributeValue(reader, Module.ba<string>(4247846711u));
					value = GetAttributeValue(reader, Module.aw<string>(2586093751u));
					// A child whose label equals this lookup value is skipped but still consumed
					// by BeginReadElement, so the loop moves on.
					if (IsNotEqual(label, Module.ay<string>(439298849u)))
					{
						entry = CreateProperty();
						entry.Label = label;
						entry.Value = value;
						properties.Add(label, entry);
					}
					BeginReadElement(reader);
				}
				ReadEndElementNode(reader);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Every flag is written unconditionally, so a saved span always carries all of them. Only
		/// the first of the two group names that ReadSpan accepts is emitted.
		/// </summary>
		private static bool WriteSpan(AttributeXmlWriter writer, Types.Span span)
		{
			writer.SetAttribute(Module.ba<string>(940596416u), GetSpanJoins(span));
			writer.SetAttribute(Module.ay<string>(2657480905u), GetSpanGroup(span));
			writer.SetAttribute(Module.ba<string>(2341603719u), GetSpanUser(span));
			writer.SetAttribute(Module.ax<string>(2154013772u), GetSpanData(span));
			writer.SetAttribute(Module.az<string>(167885479u), GetSpanSecure(span));
			writer.SetAttribute(Module.ax<string>(2940020291u), GetSpanDenials(span));
			writer.SetAttribute(Module.ay<string>(3137611840u), GetSpanPages(span));
			writer.SetAttribute(Module.aw<string>(3894254970u), GetSpanPatches(span));
			writer.SetAttribute(Module.az<string>(1411072886u), GetSpanHide(span));
			writer.SetAttribute(Module.ba<string>(3811492739u), GetSpanAscending(span));
			writer.SetAttribute(Module.ax<string>(217066033u), GetSpanScroll(span));
			return true;
		}
	}
}
