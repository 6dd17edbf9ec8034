/*
 * Tests the Format layer, which turns radio numbers into text and back and builds grid rows and
 * columns from row classes. A format is picked by protocol and by the store's display modes, and
 * each number it writes must parse back to the same value. Other tests check that the factory
 * picks row classes by protocol, that grid columns come from row attributes and then a saved
 * layout, the history rows and Motorola type codes, EDACS AFS parsing, and the order of the
 * options sheet. Each test builds its own Store from a new Host. The thread culture is the only
 * state a test changes, and that test restores it.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Types;
using Xunit;

namespace Tests
{
	public class FormatTests
	{
		/// <summary>
		/// Sets every protocol's display mode to hexadecimal or to decimal together, so one theory
		/// row picks the mode for whichever protocol it tests. APCO P25, LTR and MPT1327 share one
		/// enum; EDACS and Motorola each have their own.
		/// </summary>
		static void Modes(Store store, bool hex)
		{
			store.ModeAPCOP25 = hex ? DisplayModes.Hexadecimal : DisplayModes.Decimal;
			store.ModeLTR = store.ModeAPCOP25;
			store.ModeMPT1327 = store.ModeAPCOP25;
			store.ModeEDACS = hex ? EDACSDisplayModes.Hexadecimal : EDACSDisplayModes.Decimal;
			store.ModeMotorola = hex ? MotorolaDisplayModes.Hexadecimal : MotorolaDisplayModes.Decimal;
		}

		/// <summary>
		/// Every protocol's format shows each kind of number as text that it parses back to the
		/// same number, in each display mode, and refuses text that is no number.
		/// </summary>
		[Theory]
		[InlineData(Protocols.APCOP25, false, -1)]
		[InlineData(Protocols.APCOP25, true, -1)]
		[InlineData(Protocols.EDACS48, false, -1)]
		[InlineData(Protocols.EDACS96, true, -1)]
		[InlineData(Protocols.LTR, false, -1)]
		[InlineData(Protocols.LTR, true, -1)]
		[InlineData(Protocols.MPT1327, true, -1)]
		[InlineData(Protocols.Nothing, false, -1)]
		[InlineData(Protocols.Motorola, false, -1)]
		[InlineData(Protocols.Motorola, true, -1)]
		[InlineData(Protocols.Motorola, false, (int)MotorolaDisplayModes.Motorola)]
		[InlineData(Protocols.Motorola, false, (int)MotorolaDisplayModes.ModernDecimal)]
		[InlineData(Protocols.Motorola, false, (int)MotorolaDisplayModes.ModernHexadecimal)]
		public void EachProtocolFormatsAndParsesBack(Protocols protocol, bool hex, int motorola)
		{
			var store = Host.NewStore(new Host());
			Modes(store, hex);
			// A value of -1 keeps the mode that Modes set. A value of 0 or more overrides only the
			// Motorola mode, here with Motorola, ModernDecimal or ModernHexadecimal, which have no
			// counterpart in the other enums.
			if (motorola >= 0)
				store.ModeMotorola = (MotorolaDisplayModes)motorola;
			Format.IFormat format = Format.Factory.Format(protocol, store);
			Assert.Equal(protocol, format.Protocol);

			ushort lcn = protocol == Protocols.APCOP25 ? (ushort)0x100A : (ushort)291;
			ushort site = protocol == Protocols.APCOP25 ? (ushort)0x0A05 : (ushort)27;
			uint group = 0x1230, user = 0x4D2, system = 0xBEE00;

			// Each pair of assertions formats a number and parses the text back. The parse must
			// succeed and give the original value, so this mode's formatting and parsing agree for
			// every kind of number.
			Assert.True(format.LCN(format.LCN(lcn), out ushort lcnBack));
			Assert.Equal(lcn, lcnBack);
			Assert.True(format.Site(format.Site(site), out ushort siteBack));
			Assert.Equal(site, siteBack);
			Assert.True(format.System(format.System(system), out uint systemBack));
			Assert.Equal(system, systemBack);
			Assert.True(format.Group(format.Group(group), out uint groupBack));
			Assert.Equal(group, groupBack);
			Assert.True(format.User(format.User(user), out uint userBack));
			Assert.Equal(user, userBack);
			// 256.025 MHz is 256024999.99... Hz as a double.
			Assert.True(format.Hertz(format.Hertz(256025000L), out long hertz));
			// Equality with the exact integer means the parse rounds rather than truncates.
			// Truncation would give 256024999.
			Assert.Equal(256025000L, hertz);

			// "G!" holds a letter past the hex digits and a punctuation mark, so neither decimal
			// nor hexadecimal mode can read it, and every parse must return false.
			Assert.False(format.LCN("G!", out _));
			Assert.False(format.Site("G!", out _));
			Assert.False(format.System("G!", out _));
			Assert.False(format.Group("G!", out _));
			Assert.False(format.User("G!", out _));
			Assert.False(format.Hertz("G!", out _));
			// When the format is a Formatter, 1000.5 is written in the formatter's own culture,
			// and null falls back to the current culture. The text is then a well-formed number
			// for that format, yet Hertz must still refuse it.
			Assert.False(format.Hertz(1000.5.ToString(format is Format.Formatter f ? f.culture : null), out _));
		}

		/// <summary>
		/// The factory gives each protocol its own group, user and channel rows.
		/// </summary>
		[Theory]
		[InlineData(Protocols.APCOP25, typeof(Format.GroupP25), typeof(Format.UserP25), typeof(Format.ChannelP25))]
		[InlineData(Protocols.Motorola, typeof(Format.GroupMixed), typeof(Format.UserMixed), typeof(Format.ChannelMixed))]
		[InlineData(Protocols.EDACS96, typeof(Format.GroupMixed), typeof(Format.UserMixed), typeof(Format.ChannelMixed))]
		[InlineData(Protocols.LTR, typeof(Format.GroupAnalog), typeof(Format.UserAnalog), typeof(Format.ChannelAnalog))]
		public void FactoryPicksTheRowClassByProtocol(Protocols protocol, Type group, Type user, Type channel)
		{
			var store = Host.NewStore(new Host());
			Types.System system = store.system(protocol, 0x123, true);

			// The row class depends only on the protocol of the object passed in. Motorola and
			// EDACS96 share the Mixed classes, LTR gets the Analog ones, and only Motorola gets a
			// system row of its own.
			Assert.IsType(group, Format.Factory.Group(system.groupByPrototype(5)));
			Assert.IsType(user, Format.Factory.User(system.userByPrototype(6)));
			Assert.IsType(channel, Format.Factory.Channel(system.site(1, true).channel(100)));
			Assert.IsType(protocol == Protocols.Motorola ? typeof(Format.SystemMotorola) : typeof(Format.System), Format.Factory.System(system));
		}

		/// <summary>
		/// The grid's columns come from the row type's properties and attributes; a saved layout
		/// overrides width and visibility.
		/// </summary>
		[Fact]
		public void GridColumnsComeFromTheRowAttributesThenTheSavedLayout()
		{
			// A new UI.Grid carries no saved columns, so every column takes the ChannelAnalog
			// attributes: LCN is 60 wide, read-only and right-aligned, Label is editable and
			// left-aligned, and Notes is hidden.
			var grid = new Format.Grid(typeof(Format.ChannelAnalog), new UI.Grid("Channels"));

			Assert.Equal(60, grid.Columns["LCN"].Width);
			Assert.True(grid.Columns["LCN"].ReadOnly);
			Assert.Equal(Format.Justify.Right, grid.Columns["LCN"].Align);
			Assert.False(grid.Columns["Label"].ReadOnly);
			Assert.Equal(Format.Justify.Left, grid.Columns["Label"].Align);
			Assert.True(grid.Columns["Notes"].Hide);

			// The saved layout names only Notes. LCN and the other columns keep their attribute
			// defaults, while Notes takes width 200 and becomes visible. The sort column name
			// comes through as given.
			var saved = new UI.Grid("Channels");
			saved.Columns.Add(new UI.Column { Label = "Notes", Width = 200, Hide = false });
			saved.Sort = "LCN";
			grid = new Format.Grid(typeof(Format.ChannelAnalog), saved);
			Assert.Equal(200, grid.Columns["Notes"].Width);
			Assert.False(grid.Columns["Notes"].Hide);
			Assert.Equal("LCN", grid.Sort);

			// The history and calls grids name only columns their rows have.
			Assert.True(new Format.GridHistory(new UI.Grid("History")).Columns["Stamp"].Hide);
			Assert.False(new Format.GridCalls(saved).Columns["LCN"].Hide);
		}

		/// <summary>
		/// A history row shows its record's parties by the system's format and labels, and colours
		/// them by the party.
		/// </summary>
		[Fact]
		public void HistoryRowShowsTheRecordsPartiesAndSite()
		{
			var store = Host.NewStore(new Host());
			Types.System system = store.system(Protocols.APCOP25, 0xABC00, true);
			Site site = system.site(1, true);
			Group fire = system.groupByPrototype(88);
			fire.Label = "Fire";
			fire.Color = 0x123456;
			system.userByPrototype(1234).Tag = "Engine";
			Format.IFormat format = Format.Factory.Format(Protocols.APCOP25, store);

			// The record names user 1234 as source and group 88 as target, as the assertions below
			// show. The site supplies the system whose format, labels and tags the row uses.
			var row = new Format.History(new History(DateTime.Now, Verbs.GrantGroup, 200, 1234, 88, Services.P25P1), site);

			Assert.Equal(format.Group(88), row.TargetID);
			Assert.Equal("Fire", row.TargetLabel);
			Assert.Equal(format.User(1234), row.SourceID);
			Assert.Equal("Engine", row.SourceTag);
			Assert.Equal(format.Site(1), row.Site);
			Assert.Equal("GrantGroup", row.Action);
			// GetColors returns true for a party that has a colour. The foreground is then the
			// 0x123456 set on the fire group above.
			Assert.True(row.GetColors(nameof(row.TargetLabel), out int fore, out int back));
			Assert.Equal(0x123456, fore);

			// A record still loading shows an empty row.
			Assert.Equal(string.Empty, new Format.History(default(History), site).TargetID);
		}

		/// <summary>
		/// A bandwidth shown in the configured culture parses back in it, whatever the thread's.
		/// </summary>
		[Fact]
		public void BandwidthParsesBackInTheConfiguredCulture()
		{
			// The thread culture is set to invariant, which reads digits and separators
			// differently from de-DE. A round trip that succeeds therefore shows that both
			// directions use the configured culture. The finally block restores the thread culture
			// even when an assertion fails.
			var thread = CultureInfo.CurrentCulture;
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
			try
			{
				var store = Host.NewStore(new Host());
				store.Theme.Culture = "de-DE";
				Format.IFormat format = Format.Factory.Format(Protocols.APCOP25, store);

				Assert.True(format.BW(format.BW(12500), out int bw));
				Assert.Equal(12500, bw);
			}
			finally
			{
				CultureInfo.CurrentCulture = thread;
			}
		}

		/// <summary>
		/// Type reads a Motorola type code from a table. Code 9 names Status Request, while 31 lies
		/// past the table's end and gives an empty string.
		/// </summary>
		[Fact]
		public void MotorolaTypeCodePastItsTableShowsEmpty()
		{
			var store = Host.NewStore(new Host());
			Format.IFormat format = Format.Factory.Format(Protocols.Motorola, store);

			Assert.Equal(string.Empty, format.Type(new History(DateTime.Now, Verbs.Page, 0, 1, 2, 31, Services.Data)));
			Assert.Equal("Status Request", format.Type(new History(DateTime.Now, Verbs.Page, 0, 1, 2, 9, Services.Data)));
		}

		/// <summary>
		/// In AFS mode an EDACS group is typed as agency, a two-digit fleet and a subfleet.
		/// </summary>
		[Fact]
		public void EdacsAfsGroupReadsAgencyFleetAndSubfleet()
		{
			var store = Host.NewStore(new Host());
			store.ModeEDACS = EDACSDisplayModes.AFS;
			Format.IFormat format = Format.Factory.Format(Protocols.EDACS48, store);

			Assert.True(format.Group("04-123", out uint group));
			// AFS packs the three fields into bits. "04-123" is agency 4, fleet 12 and subfleet 3,
			// so the group is 4<<7 = 512 plus 12<<3 = 96 plus 3, which is 611.
			Assert.Equal(4u << 7 | 12u << 3 | 3u, group);
		}
		/// <summary>
		/// The options sheet lists its properties by their PropertyOrder, unordered ones last.
		/// </summary>
		[Fact]
		public void PropertySheetFollowsPropertyOrder()
		{
			var store = Host.NewStore(new Host());
			var options = new Format.Options(store.Theme);

			var properties = new Format.PropertySorter().GetProperties(null, options, null);

			// A property without a PropertyOrder counts as int.MaxValue. Checking that the list
			// equals its sorted form therefore also checks that unordered properties come after
			// every ordered one.
			var orders = properties.Cast<PropertyDescriptor>().Select(p => (p.Attributes[typeof(Format.PropertyOrderAttribute)] as Format.PropertyOrderAttribute)?.Order ?? int.MaxValue).ToList();
			Assert.Equal("Audible", properties[0].Name);
			Assert.Equal(orders.OrderBy(o => o), orders);
			Assert.Equal(int.MaxValue, orders[orders.Count - 1]);
		}
	}
}
