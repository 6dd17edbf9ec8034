/*
 * Tests the model directly, with no forms, against a Host that stands in for both the radio
 * container and the window factory. Host answers every factory and container call with a no-op or
 * a fixed result, except that it appends journal lines to Journal and merge pairs to Pairs. Each
 * test makes a store with Host.NewStore and usually tunes a signal VFO with Tuned. It then feeds
 * History records through vfo.Dispatch and checks the channels, groups, users, patches, paged
 * history or merge results that follow.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Types;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The host the model talks to: records the merge pairs and journal lines it is handed.
	/// </summary>
	class Host : IContainer, IFactory
	{
		public List<string> Journal = new List<string>();
		public List<object> Pairs = new List<object>();
		/// <summary>
		/// Both getters return the host itself and the setters ignore their value, so the model's
		/// factory and container are always this object.
		/// </summary>
		public IFactory Factory { get { return this; } set { } }
		public IContainer Container { get { return this; } set { } }
		public Types.Theme Theme { get; set; }
		public Store Store { get; set; }
		public List<string> AudioInputs { get; } = new List<string>();
		public List<string> AudioOutputs { get; } = new List<string>();
		public Action<List<Group.Pair>> Groups { get; set; }
		public Action<List<User.Pair>> Users { get; set; }
		public Action<List<Site.Pair>> Sites { get; set; }
		public Action<List<Channel.Pair>> Channels { get; set; }
		/// <summary>
		/// Groups, Users and Sites all feed into the same Pairs list, so one list collects every
		/// conflict that Merge hands over. Channels is not assigned here.
		/// </summary>
		public Host()
		{
			Groups = x => Pairs.AddRange(x);
			Users = x => Pairs.AddRange(x);
			Sites = x => Pairs.AddRange(x);
		}
		/// <summary>
		/// Unlike Rig's version, this does not record the radio in Store.Radios, so callers add it
		/// themselves, as Tuned does.
		/// </summary>
		public bool Create(RadioTypes type, uint logid, out Radio radio) { radio = new Radio(this, type, logid); return true; }
		public void Refresh() { }
		/// <summary>
		/// Loading and saving report failure without touching any file. SaveFolder returns a task
		/// that has already completed.
		/// </summary>
		public bool LoadConfig(Store store) { return false; }
		public bool SaveConfig(Store store) { return false; }
		public bool LoadFolder(string folder, Store store) { return false; }
		public Task SaveFolder(Store store) { return Task.FromResult(0); }
		public void Activate(Types.System system, string tab) { }
		public void Activate(List<Types.System> systems, string tab) { }
		public void Activate(Site site, string tab) { }
		public void Activate(List<Site> sites, string tab) { }
		public void Activate(Group group, string tab) { }
		public void Activate(List<Group> groups, string tab) { }
		public void Activate(User user, string tab) { }
		public void Activate(List<User> users, string tab) { }
		public void Activate(Address address, string tab) { }
		public void Activate(Channel channel, string tab) { }
		public void Activate(List<Channel> channels, string tab) { }
		public void Activate(Radio radio) { }
		public void Activate(VFO vfo) { }
		public void Close(Site site, string reason) { }
		public void Close(Types.System system) { }
		public void Close() { }
		public void PreConsolidate(Types.System source) { }
		public void PreDelegate(Types.System source) { }
		public void Issue(object source, Annunciators ring) { }
		public void Blink() { }
		/// <summary>
		/// No channel ever resolves to an address: target is always null and the result false.
		/// </summary>
		public bool Target(Channel channel, out Address target) { target = null; return false; }
		public void Trace(string comment) { }
		void IFactory.Journal(string comment) { Journal.Add(comment); }
		void IFactory.Journal(object owner, string comment) { Journal.Add(comment); }
		void IFactory.Journal(Radio radio, string comment) { Journal.Add(comment); }
		void IFactory.Journal(VFO vfo, string comment) { Journal.Add(comment); }
		void IFactory.Journal(Group group, string comment) { Journal.Add(comment); }
		void IFactory.Journal(User user, string comment) { Journal.Add(comment); }
		void IFactory.Journal(Channel channel, string comment) { Journal.Add(comment); }
		void IFactory.Journal(Site site, string comment) { Journal.Add(comment); }
		void IFactory.Journal(Types.System system, string comment) { Journal.Add(comment); }
		/// <summary>
		/// String concatenation calls the exception's ToString, so the journal line holds the
		/// message followed by the exception text.
		/// </summary>
		void IFactory.Journal(string comment, Exception ex) { Journal.Add(comment + ex); }

		/// <summary>
		/// The store's Work folder is a new temporary folder named with the prefix past- and a
		/// Guid, so history written by different stores never lands in the same place.
		/// </summary>
		public static Store NewStore(Host host, Origins origin = Origins.Local)
		{
			var store = new Store(origin) { Container = host };
			host.Store = store;
			store.Work = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "past-" + Guid.NewGuid().ToString("N"))).FullName;
			return store;
		}
	}

	public class TypesTests : IDisposable
	{
		readonly string previous = Environment.CurrentDirectory;

		/// <summary>
		/// The history's file names come from hidden strings and are relative to the working
		/// folder, so each test runs in a folder of its own.
		/// </summary>
		public TypesTests()
		{
			// The working folder is set before any test body runs, and Dispose restores the folder
			// captured in the field initialiser.
			Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "types-" + Guid.NewGuid().ToString("N"))).FullName;
		}

		public void Dispose()
		{
			Environment.CurrentDirectory = previous;
		}

		static History Heard(Verbs verb, ushort lcn, uint source, uint target)
		{
			// Every record is stamped with the current time and the P25 Phase 1 service. Only the
			// verb, LCN, source and target differ between calls.
			return new History { Verb = verb, LCN = lcn, Source = source, Target = target, Stamp = DateTime.Now, Service = Services.P25P1 };
		}

		/// <summary>
		/// A signal VFO on an active radio, controlling site 1's channel 100 of a P25 system.
		/// </summary>
		static VFO Tuned(Store store, out Types.System system)
		{
			// The radio is created through the store's container, which is Host.Create, so it is
			// added to Radios by hand. It is started before a VFO is created on it.
			Radio radio;
			store.Container.Create(RadioTypes.Debug, 1, out radio);
			store.Radios[1] = radio;
			radio.Start();
			VFO vfo;
			radio.CreateVFO(out vfo);
			vfo.Role = Roles.Signal;
			system = store.system(Protocols.APCOP25, 0xBEE00, true);
			// Asking for site 1 and its channel 100 with create set to true builds them if needed.
			// The VFO then controls that channel.
			vfo.Control(system.site(1, true).channel(100));
			return vfo;
		}

		static void Until(Func<bool> done)
		{
			// The check runs at most 100 times, 50 ms apart, so about five seconds. It returns
			// quietly on timeout and leaves the failure to the assertion that follows.
			for (int i = 0; i < 100 && !done(); i++) Thread.Sleep(50);
		}

		[Fact]
		public void GrantMakesGroupUserAndActiveCallThenReleaseEndsIt()
		{
			var host = new Host();
			var store = Host.NewStore(host);
			Types.System system;
			VFO vfo = Tuned(store, out system);

			// One group grant on LCN 200 from source 1234 to target 5678 creates channel 200 on
			// site 1, user 1234 and group 5678, and marks the call active.
			vfo.Dispatch(Heard(Verbs.GrantGroup, 200, 1234, 5678));

			Channel call = system.Sites[1].Channels[200];
			Assert.True(call.Active);
			Assert.Same(system.Users[1234], call.Source);
			Assert.Contains(system.Groups[5678], call.Targets);
			Assert.Equal(1, system.Groups[5678].Hits);
			Assert.True(system.Channels.ContainsKey(call.LogID));

			// Release only names LCN 200, with source and target 0, and that is enough to end the
			// call on that channel and clear its targets.
			vfo.Dispatch(Heard(Verbs.Release, 200, 0, 0));
			Assert.False(call.Active);
			Assert.Empty(call.Targets);
		}

		[Fact]
		public void PatchVerbsReachTheGroupAndDropOnlyTheNamedPatch()
		{
			var store = Host.NewStore(new Host());
			Types.System system;
			VFO vfo = Tuned(store, out system);

			// Group 10 patches groups 11 and 12, then drops 12, so Patches holds them in order: 11
			// stays active, 12 becomes inactive and loses its Super.
			vfo.Dispatch(Heard(Verbs.Adds, 0, 10, 11));
			vfo.Dispatch(Heard(Verbs.Adds, 0, 10, 12));
			vfo.Dispatch(Heard(Verbs.Drops, 0, 10, 12));

			Group super = system.Groups[10];
			Assert.Equal(2, super.Patches.Count);
			Assert.True(super.Patches[0].Active);
			Assert.False(super.Patches[1].Active);
			Assert.Same(super, system.Groups[11].Super);
			Assert.Null(system.Groups[12].Super);

			// A dropped patch added again is dropped again with the rest.
			vfo.Dispatch(Heard(Verbs.Adds, 0, 10, 12));
			// DropsAll names only the super group, with target 0.
			vfo.Dispatch(Heard(Verbs.DropsAll, 0, 10, 0));
			Assert.False(super.Patches[0].Active);
			Assert.False(super.Patches[1].Active);
		}

		[Fact]
		public void HistoryWrittenThroughPastIsReadBackByPage()
		{
			var store = Host.NewStore(new Host());
			Types.System system;
			VFO vfo = Tuned(store, out system);
			// Five grants on the same LCN, sources 1000 to 1004, give group 77 five history
			// records in that order.
			for (uint i = 0; i < 5; i++)
				vfo.Dispatch(Heard(Verbs.GrantGroup, 200, 1000 + i, 77));

			Group group = system.Groups[77];
			// History reaches the view asynchronously, so the count is polled before it is
			// asserted.
			Until(() => group.View.Count(group.Span) == 5);
			Assert.Equal(5, group.View.Count(group.Span));

			Primary primary = store.Past.GetPrimary(system);
			var span = new Span(group.Span) { Page = 2 };
			var read = new ManualResetEvent(false);
			Span result = null;
			// Reading with Page set to 2 and a count of 2 returns the third and fourth records,
			// sources 1002 and 1003. The callback runs on another thread, so the test waits on the
			// event for up to five seconds.
			group.View.Read(primary, span, 2, (s, cursor) => { result = s; read.Set(); });
			Assert.True(read.WaitOne(5000));
			Assert.Equal(new uint[] { 1002, 1003 }, result.History.ConvertAll(h => h.Source).ToArray());

			// All five records are group grants, so turning off the span's Group filter leaves
			// nothing to count.
			span.Group = false;
			Assert.Equal(0, group.View.Count(span));
		}

		[Fact]
		public void MergeHandsConflictingGroupsUsersAndSitesToTheContainer()
		{
			var host = new Host();
			var store = Host.NewStore(host);
			var local = store.system(Protocols.APCOP25, 0xBEE00, true);
			local.groupByPrototype(5).Label = "Fire";
			local.userByPrototype(6).Label = "Engine 1";
			local.site(1, true).Label = "North";

			// The imported store has its own Host, so only the local host's Pairs can receive the
			// merge conflicts.
			var imported = Host.NewStore(new Host(), Origins.Import);
			var other = imported.system(Protocols.APCOP25, 0xBEE00, true);
			other.groupByPrototype(5).Label = "Police";
			other.groupByPrototype(8).Label = "EMS";
			other.userByPrototype(6).Label = "Engine 2";
			other.site(1, true).Label = "South";
			// A user new to the system keeps the first date it was heard, its colour and rank.
			User heard = other.userByPrototype(7);
			heard.First = new DateTime(2025, 6, 1);
			heard.Last = new DateTime(2025, 6, 2);
			heard.Color = 0x123456;
			heard.Rank = 3;

			// Group 8 and user 7 are new, so they are copied into the local system. Group 5, user
			// 6 and site 1 exist on both sides, so they are handed to the host as pairs, and the
			// local labels such as Fire stay unchanged.
			store.Merge(imported);

			Assert.Equal("EMS", local.Groups[8].Label);
			Assert.Contains(host.Pairs, p => p is Group.Pair g && g.Left == local.Groups[5] && g.Right.Label == "Police");
			Assert.Contains(host.Pairs, p => p is User.Pair u && u.Left == local.Users[6]);
			Assert.Contains(host.Pairs, p => p is Site.Pair s && s.Left == local.Sites[1]);
			Assert.Equal("Fire", local.Groups[5].Label);
			Assert.Equal(new DateTime(2025, 6, 1), local.Users[7].First);
			Assert.Equal(0x123456, local.Users[7].Color);
			Assert.Equal(3, local.Users[7].Rank);
		}
	}
}
