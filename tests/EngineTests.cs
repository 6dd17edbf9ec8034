/*
 * Tests the radio engine's managed side: device discovery, creating radios and VFOs, start and
 * stop, values handed to each VFO's native block, saving and loading the configuration, and
 * decoded messages reaching the store. Each test gets a fresh Store and RadioContainer wired
 * together by Joined, inside its own working folder. Held finds the native block bound to a VFO
 * among Module1.Blocks and reads one named value from it, so tests can check what the managed VFO
 * passed down.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Types;
using Xunit;

/// <summary>
/// The radio engine's managed half: the radio container, its radios and VFOs over the native half's stand-in, joined
/// to a Store as the program joins them.
/// </summary>
public class EngineTests : IDisposable
{
	/// <summary>
	/// xUnit creates a new instance for each test, so every test gets its own folder.
	/// </summary>
	readonly string work = Path.Combine(Path.GetTempPath(), "engine-" + Guid.NewGuid().ToString("N"));
	readonly Store store;
	readonly RadioContainer container;
	readonly string previous = Environment.CurrentDirectory;

	/// <summary>
	/// The configuration is named relative to the working folder, so each test has its own.
	/// </summary>
	public EngineTests()
	{
		Directory.CreateDirectory(work);
		Environment.CurrentDirectory = work;
		store = Joined(out container);
	}

	Store Joined(out RadioContainer radios)
	{
		var joined = new Store(Origins.Local);
		radios = new RadioContainer();
		radios.Store = joined;
		joined.Container = radios;
		radios.Factory = new Tests.Host();
		return joined;
	}

	public void Dispose()
	{
		Environment.CurrentDirectory = previous;
		// A folder that cannot be deleted is left behind rather than failing the test.
		try { Directory.Delete(work, true); } catch (IOException) { }
	}

	static unsafe object Held(VFO vfo, string name)
	{
		foreach (IntPtr block in Module1.Blocks)
			if (((NativeVfo)vfo).IsBoundTo((NativeBlock2192*)block))
				return Module1.Held((void*)block, name);
		// A VFO bound to no block means the native half was never created for it.
		throw new InvalidOperationException("VFO has no native block");
	}

	[Fact]
	public void Refresh_turns_each_stand_in_device_into_a_radio_with_its_type_defaults()
	{
		var added = new List<Radio>();
		store.RadioAdded += (radio, reason) => added.Add(radio);

		// Refresh runs twice, yet only three radios are added, so a device that is already known
		// is not added again.
		container.Refresh();
		container.Refresh();

		Assert.Equal(3, store.Radios.Count);
		Assert.Equal(3, added.Count);
		Radio rtl = store.Radios.Values.Single(r => r.Type == RadioTypes.RTL2832U);
		Assert.IsType<RadioReceiver>(rtl);
		Assert.Equal(new[] { 960000, 1200000, 1440000, 1920000, 2400000 }, rtl.SampleRates);
		Assert.Equal(960000, rtl.Rate);
		Assert.Equal(new byte[] { 8, 8, 8, 22 }, new[] { rtl.LNA, rtl.VGA, rtl.Mixer, rtl.Gain });
		Assert.False(rtl.AGC);
		Assert.False(string.IsNullOrEmpty(rtl.Model));
		Radio airspy = store.Radios.Values.Single(r => r.Type == RadioTypes.AirSpy);
		Assert.Equal(2500000, airspy.Rate);
		Assert.Equal(new byte[] { 8, 8, 8 }, new[] { airspy.LNA, airspy.VGA, airspy.Mixer });
		Radio hackrf = store.Radios.Values.Single(r => r.Type == RadioTypes.HackRF);
		Assert.Equal(2400000, hackrf.Rate);
		Assert.Equal(new byte[] { 40, 40, 0 }, new[] { hackrf.LNA, hackrf.VGA, hackrf.Mixer });
	}

	[Fact]
	public void Create_keeps_an_existing_radio_and_gives_unknown_types_a_fixed_rate()
	{
		Radio first, again, debug;
		Assert.True(container.Create(RadioTypes.RTL2832U, 7, out first));
		first.Rate = 2400000;
		// An existing ID returns false and hands back the radio already there, even though a
		// different type was asked for; the rate set earlier is kept.
		Assert.False(container.Create(RadioTypes.HackRF, 7, out again));
		Assert.Same(first, again);
		Assert.Equal(2400000, again.Rate);

		Assert.True(container.Create(RadioTypes.Debug, 8, out debug));
		Assert.Equal(8000000, debug.Rate);
		Assert.Empty(debug.SampleRates);
	}

	[Fact]
	public void A_radio_starts_and_stops_its_vfos_with_it()
	{
		container.Refresh();
		Radio radio = store.Radios.Values.First();
		var vfos = new List<VFO>();
		radio.VfoAdded += (vfo, reason) => vfos.Add(vfo);
		Assert.True(radio.setVFOs(2));
		Assert.Equal(2, vfos.Count);
		Assert.All(radio.VFOs, vfo => Assert.IsType<NativeVfo>(vfo));

		// Its Changed handlers see it active.
		bool active = false;
		radio.Changed += (changed, reason) => active = changed.Active;
		Assert.True(radio.Start());
		Assert.True(radio.Active);
		Assert.True(active);
		// setVFOs refuses to change the count while the radio is running.
		Assert.False(radio.setVFOs(1));
		var scope = new Scope();
		radio.VFOs[0].Oscilloscope = scope;
		// A scope attached to a running VFO is started at once, at 48000.
		Assert.Equal(48000, scope.Rate);

		radio.Stop();
		Assert.False(radio.Active);
		Assert.True(scope.Stopped);

		int blocks = Module1.Blocks.Count;
		Assert.True(radio.setVFOs(1));
		Assert.Single(radio.VFOs);
		// Shrinking from two VFOs to one releases one native block.
		Assert.Equal(blocks - 1, Module1.Blocks.Count);
	}

	[Fact]
	public void A_vfo_hands_its_role_and_decoders_to_the_native_half()
	{
		container.Refresh();
		Radio radio = store.Radios.Values.First();
		VFO vfo;
		Assert.True(radio.CreateVFO(out vfo));

		// What the base constructor set before the native block existed reaches it too.
		Assert.Equal(-45f, Held(vfo, "Squelch"));
		Assert.Equal(true, Held(vfo, "APCOP25"));

		vfo.Role = Roles.Signal;
		vfo.APCOP25 = false;
		vfo.Motorola = false;
		vfo.Volume = 150;

		Assert.Equal((sbyte)Roles.Signal, Held(vfo, "Role"));
		Assert.Equal(false, Held(vfo, "APCOP25"));
		Assert.Equal(false, Held(vfo, "Motorola"));
		// EDACS48 was never changed, so it keeps its default of true.
		Assert.Equal(true, Held(vfo, "EDACS48"));
		Assert.Equal(100f, vfo.Volume);
		// A volume of 150 is clamped to 100, which reaches the native block as 1f.
		Assert.Equal(1f, Held(vfo, "Volume"));
	}

	[Fact]
	public void The_saved_configuration_recreates_the_radios_and_their_vfos()
	{
		container.Refresh();
		Radio radio = store.Radios.Values.Single(r => r.Type == RadioTypes.AirSpy);
		radio.Rate = 6000000;
		radio.setVFOs(2);
		radio.VFOs[0].Role = Roles.Signal;
		radio.VFOs[0].Mute = true;
		Assert.True(container.SaveConfig(store));

		RadioContainer again;
		// A second store and container read the file that SaveConfig wrote in the same working
		// folder.
		Store loaded = Joined(out again);
		Assert.True(again.LoadConfig(loaded));
		Radio copy = loaded.Radios[radio.LogID];
		Assert.IsType<RadioReceiver>(copy);
		Assert.Equal(RadioTypes.AirSpy, copy.Type);
		Assert.Equal(6000000, copy.Rate);
		Assert.Equal(2, copy.VFOs.Count);
		Assert.Equal((sbyte)Roles.Signal, Held(copy.VFOs[0], "Role"));
		Assert.True(copy.VFOs[0].Mute);

		// Refresh after loading adds only the two other devices and keeps the loaded AirSpy radio
		// as the same object.
		again.Refresh();
		Assert.Equal(3, loaded.Radios.Count);
		Assert.Same(copy, loaded.Radios[radio.LogID]);
	}

	[Fact]
	public void A_decoded_message_on_a_started_radio_updates_the_store()
	{
		container.Refresh();
		Radio radio = store.Radios.Values.First();
		VFO vfo;
		radio.CreateVFO(out vfo);
		vfo.Role = Roles.Signal;
		radio.Start();

		// A Protocol message sets the VFO's health to 90 and places its current site under an
		// APCOP25 system. The System message that follows records system 0x123 under that
		// protocol.
		vfo.Dispatch(new History(DateTime.Now, Verbs.Protocol, (ushort)Protocols.APCOP25, 90, 10, 1, Services.Analog));
		Assert.Equal(90f, vfo.Health);
		Assert.Equal(Protocols.APCOP25, vfo.Current.Site.System.Protocol);

		vfo.Dispatch(new History(DateTime.Now, Verbs.System, 0, 0, 0x123, 0, Services.Analog));
		Assert.True(store.Systems[Protocols.APCOP25].ContainsKey(0x123));
	}

	/// <summary>
	/// Records the rate passed to Start and whether Stop was called.
	/// </summary>
	class Scope : AudioSink
	{
		public int Rate;
		public bool Stopped;
		public void Speech(float[] samples) { }
		public void Discriminator(float[] samples) { }
		public void Start(int rate) { Rate = rate; }
		public void FFT(float[] samples) { }
		public void Eye(float[] samples, uint wide) { }
		public void Constellation(float[] samples) { }
		public void Stop() { Stopped = true; }
	}
}
