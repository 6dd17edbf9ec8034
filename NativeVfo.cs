/*
 * Binds a managed VFO to a native block of 2192 bytes. Most settable properties store the value in
 * the base class through a Get/Set helper, then push it into the block through a Module1 routine,
 * so both sides hold the same setting. The constructor replays most settings once the pointer is
 * set, and Remove releases the block and clears the pointer. The many internal static helpers each
 * forward one call or property access to a Radio, Channel, Site, AudioSink, Log, StringBuilder or
 * similar object. TRACE is defined so the Trace call in TraceWrite is compiled in.
 */
#define TRACE

/// <summary>
/// Every getter here returns the base value, so reads never query the native block.
/// </summary>
internal class NativeVfo : Types.VFO
{
	/// <summary>
	/// The block this VFO owns once the constructor receives it; Remove frees it and sets this to
	/// null, and IsBoundTo compares against it.
	/// </summary>
	private unsafe NativeBlock2192* native;
	private System.Runtime.InteropServices.GCHandle gcHandle1;
	private System.Runtime.InteropServices.GCHandle gcHandle2;
	private System.Runtime.InteropServices.GCHandle gcHandle3;
	private System.Runtime.InteropServices.GCHandle gcHandle4;
	private System.Runtime.InteropServices.GCHandle gcHandle5;
	private System.Runtime.InteropServices.GCHandle gcHandle6;
	private System.Runtime.InteropServices.GCHandle gcHandle7;
	private System.Runtime.InteropServices.GCHandle gcHandle8;
	/// <summary>
	/// samples1, samples2 and samples5 start as one shared zero-length array from the constructor;
	/// samples3 and samples4 are not set there.
	/// </summary>
	private float[] samples1;
	private float[] samples2;
	private float[] samples3;
	private float[] samples4;
	private float[] samples5;
	private System.Text.StringBuilder lineBuilder;
	private uint counter;

	/// <summary>
	/// Multiplies by 100 for the base Health value, so a level of 0.42 gives 42.
	/// </summary>
	private void UpdateHealth(float level)
	{
		base.Health = level * 100f;
	}

	private unsafe void HandleNativeFrame(long time, byte* data, byte length)
	{
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public override unsafe bool Park()
	{
		ParkRadio();
		Module1.sr(native, false);
		return Module1.sn(native);
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public override unsafe bool Recenter()
	{
		return Module1.sq(native);
	}

	public override Types.Roles Role
	{
		get
		{
			return GetRole();
		}
		set
		{
			SetRole(value);
			unsafe
			{
				// The enum is narrowed to sbyte for the native call.
				Module1.tn(native, (sbyte)value);
			}
		}
	}

	/// <summary>
	/// No setter here: SetChase changes only the base value, so nothing reaches the block; Discover
	/// below works the same way.
	/// </summary>
	public override bool Chase
	{
		get
		{
			return GetChase();
		}
	}

	public override bool Discover
	{
		get
		{
			return GetDiscover();
		}
	}

	public override bool APCOP25
	{
		get
		{
			return GetAPCOP25();
		}
		set
		{
			SetAPCOP25(value);
			unsafe
			{
				Module1.tl(native, value);
			}
		}
	}

	public override bool EDACS48
	{
		get
		{
			return GetEDACS48();
		}
		set
		{
			SetEDACS48(value);
			unsafe
			{
				Module1.tk(native, value);
			}
		}
	}

	public override bool EDACS96
	{
		get
		{
			return GetEDACS96();
		}
		set
		{
			SetEDACS96(value);
			unsafe
			{
				Module1.tj(native, value);
			}
		}
	}

	public override bool LTR
	{
		get
		{
			return GetLTR();
		}
		set
		{
			SetLTR(value);
			unsafe
			{
				Module1.ti(native, value);
			}
		}
	}

	public override bool Motorola
	{
		get
		{
			return GetMotorola();
		}
		set
		{
			SetMotorola(value);
			unsafe
			{
				Module1.th(native, value);
			}
		}
	}

	public override bool MPT1327
	{
		get
		{
			return GetMPT1327();
		}
		set
		{
			SetMPT1327(value);
			unsafe
			{
				Module1.tg(native, value);
			}
		}
	}

	public override bool Mute
	{
		get
		{
			return GetMute();
		}
		set
		{
			SetMute(value);
			unsafe
			{
				Module1.tf(native, value);
			}
		}
	}

	public override bool Deemphasis
	{
		get
		{
			return GetDeemphasis();
		}
		set
		{
			SetDeemphasis(value);
			unsafe
			{
				Module1.te(native, value);
			}
		}
	}

	/// <summary>
	/// Unlike Volume, the squelch value goes to the block as given, with no clamping or scaling.
	/// </summary>
	public override float Squelch
	{
		get
		{
			return GetSquelch();
		}
		set
		{
			SetSquelch(value);
			unsafe
			{
				Module1.tb(native, value);
			}
		}
	}

	public override float Volume
	{
		get
		{
			return GetVolume();
		}
		set
		{
			// Clamps to 0..100 for the base value, then sends a 0..1 fraction to the block: 150
			// stores 100 and sends 1.0, -5 stores 0 and sends 0, and 25 sends 0.25.
			if (value < 0f)
			{
				value = 0f;
			}
			else if (value > 100f)
			{
				value = 100f;
			}
			SetVolume(value);
			unsafe
			{
				Module1.tc(native, value / 100f);
			}
		}
	}

	public override bool AFT
	{
		get
		{
			return GetAFT();
		}
		set
		{
			SetAFT(value);
			unsafe
			{
				Module1.td(native, value);
			}
		}
	}

	public override Types.AudioSink Oscilloscope
	{
		get
		{
			return GetOscilloscope();
		}
		set
		{
			SetOscilloscope(value);
			// The sink is started only if it is non-null and the radio is active, at the sample
			// rate read from the block by ta; otherwise it is only stored.
			if (value != null && IsActive(GetRadio(this)))
			{
				unsafe
				{
					uint rate = Module1.ta(native);
					Start(value, (int)rate);
				}
			}
		}
	}

	/// <summary>
	/// Takes ownership of block; Remove later releases it.
	/// </summary>
	public unsafe NativeVfo(RadioReceiver radio, NativeBlock2192* block)
		: base(radio)
	{
		// Set first, because each setter below passes this pointer to Module1.
		native = block;
		// The base constructor ran these setters before the block existed, so their values reach
		// the block only now.
		Role = GetRole();
		Motorola = GetMotorola();
		APCOP25 = GetAPCOP25();
		EDACS48 = GetEDACS48();
		EDACS96 = GetEDACS96();
		MPT1327 = GetMPT1327();
		Mute = GetMute();
		Deemphasis = GetDeemphasis();
		AFT = GetAFT();
		Squelch = GetSquelch();
		Volume = GetVolume();
		pause = System.DateTime.MinValue;
		// One zero-length array is shared by three fields, so they read as empty instead of null.
		float[] empty = new float[0];
		samples5 = empty;
		samples2 = empty;
		samples1 = empty;
		lineBuilder = CreateBuilder(192);
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public unsafe bool IsBoundTo(NativeBlock2192* block)
	{
		return native == block;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public override bool Accept(Types.Channel channel)
	{
		return AcceptChannel(channel);
	}

	public override unsafe void Remove(string name)
	{
		// Base removal runs before the native release. si is called on the block, then uf with
		// 2192, the block's byte size; clearing the pointer means a second Remove skips the native
		// calls.
		RemoveItem(name);
		NativeBlock2192* block = native;
		if (block != null)
		{
			Module1.si(block);
			Module1.uf(block, 2192uL);
		}
		native = null;
	}

	/// <summary>
	/// Called for each VFO when its radio stops: the scope fed from this VFO stops with it.
	/// </summary>
	internal void StopOscilloscope()
	{
		Types.AudioSink sink = GetOscilloscope();
		if (sink != null)
		{
			StopSink(sink);
		}
	}

	internal static long GetJukeboxID(Types.Channel channel)
	{
		return channel.JukeboxID;
	}

	internal static void Speech(Types.AudioSink sink, float[] samples)
	{
		sink.Speech(samples);
	}

	internal static void Discriminator(Types.AudioSink sink, float[] samples)
	{
		sink.Discriminator(samples);
	}

	internal static void FFT(Types.AudioSink sink, float[] samples)
	{
		sink.FFT(samples);
	}

	internal static void Eye(Types.AudioSink sink, float[] samples, uint count)
	{
		sink.Eye(samples, count);
	}

	internal static void Constellation(Types.AudioSink sink, float[] samples)
	{
		sink.Constellation(samples);
	}

	internal static void Start(Types.AudioSink sink, int rate)
	{
		sink.Start(rate);
	}

	internal static Types.Radio GetRadio(Types.VFO vfo)
	{
		return vfo.Radio;
	}

	internal static long GetCenter(Types.Radio radio)
	{
		return radio.Center;
	}

	internal static Types.Radio.Candidate CreateCandidate()
	{
		return new Types.Radio.Candidate();
	}

	/// <summary>
	/// Forwards flag, vfo and candidate unchanged to radio.candidates.
	/// </summary>
	internal static System.Collections.Generic.List<Types.Radio.Candidate> GetCandidates(Types.Radio radio, bool flag, Types.VFO vfo, Types.Radio.Candidate candidate)
	{
		return radio.candidates(flag, vfo, candidate);
	}

	/// <summary>
	/// center is passed by reference, so whatever radio.recenter writes to it reaches the caller.
	/// </summary>
	internal static bool Recenter(Types.Radio radio, System.Collections.Generic.List<Types.Radio.Candidate> candidates, ref long center)
	{
		return radio.recenter(candidates, ref center);
	}

	internal static Types.Channel GetCurrent(Types.VFO vfo)
	{
		return vfo.Current;
	}

	/// <summary>
	/// Calls base.Control directly, bypassing virtual dispatch.
	/// </summary>
	internal bool ControlChannel(Types.Channel channel)
	{
		return base.Control(channel);
	}

	internal static long GetHertz(Types.Channel channel)
	{
		return channel.Hertz;
	}

	internal static bool IsActive(Types.Radio radio)
	{
		return radio.Active;
	}

	internal static Types.Site GetSite(Types.Channel channel)
	{
		return channel.Site;
	}

	/// <summary>
	/// Compares references, ignoring any overloaded Equals or == on the types.
	/// </summary>
	internal static bool SameReference(object first, object second)
	{
		return object.ReferenceEquals(first, second);
	}

	internal static void SetCenter(Types.Radio radio, long center)
	{
		radio.Center = center;
	}

	internal static System.Collections.Generic.SynchronizedCollection<Types.VFO> GetVFOs(Types.Radio radio)
	{
		return radio.VFOs;
	}

	internal static bool MoveNextItem(System.Collections.IEnumerator enumerator)
	{
		return enumerator.MoveNext();
	}

	internal static bool RecenterVfo(Types.VFO vfo)
	{
		return vfo.Recenter();
	}

	internal static void DisposeItem(System.IDisposable item)
	{
		item.Dispose();
	}

	internal static Types.System GetSystem(Types.Site site)
	{
		return site.System;
	}

	internal static Types.Protocols GetProtocol(Types.System system)
	{
		return system.Protocol;
	}

	internal static string GetFleet(Types.System system)
	{
		return system.Fleet;
	}

	public override bool Listen(Types.Channel channel)
	{
		return base.Listen(channel);
	}

	internal static int GetRate(Types.Radio radio)
	{
		return radio.Rate;
	}

	internal static Types.Roles GetRoleOf(Types.VFO vfo)
	{
		return vfo.Role;
	}

	internal static bool ParkVfo(Types.VFO vfo)
	{
		return vfo.Park();
	}

	/// <summary>
	/// Calls base.Park rather than the override, so Park above can use it without calling itself.
	/// </summary>
	internal bool ParkRadio()
	{
		return base.Park();
	}

	/// <summary>
	/// These Get/Set pairs touch only the base properties: getters read the managed value, and
	/// setters change it without pushing to the block. The overrides rely on this, and the
	/// constructor uses the getters to replay base values into the block.
	/// </summary>
	internal Types.Roles GetRole()
	{
		return base.Role;
	}

	internal void SetRole(Types.Roles value)
	{
		base.Role = value;
	}

	internal bool GetChase()
	{
		return base.Chase;
	}

	internal void SetChase(bool value)
	{
		base.Chase = value;
	}

	internal bool GetDiscover()
	{
		return base.Discover;
	}

	internal void SetDiscover(bool value)
	{
		base.Discover = value;
	}

	internal bool GetAPCOP25()
	{
		return base.APCOP25;
	}

	internal void SetAPCOP25(bool value)
	{
		base.APCOP25 = value;
	}

	internal bool GetEDACS48()
	{
		return base.EDACS48;
	}

	internal void SetEDACS48(bool value)
	{
		base.EDACS48 = value;
	}

	internal bool GetEDACS96()
	{
		return base.EDACS96;
	}

	internal void SetEDACS96(bool value)
	{
		base.EDACS96 = value;
	}

	internal bool GetLTR()
	{
		return base.LTR;
	}

	internal void SetLTR(bool value)
	{
		base.LTR = value;
	}

	internal bool GetMotorola()
	{
		return base.Motorola;
	}

	internal void SetMotorola(bool value)
	{
		base.Motorola = value;
	}

	internal bool GetMPT1327()
	{
		return base.MPT1327;
	}

	internal void SetMPT1327(bool value)
	{
		base.MPT1327 = value;
	}

	internal bool GetMute()
	{
		return base.Mute;
	}

	internal void SetMute(bool value)
	{
		base.Mute = value;
	}

	internal bool GetDeemphasis()
	{
		return base.Deemphasis;
	}

	internal void SetDeemphasis(bool value)
	{
		base.Deemphasis = value;
	}

	internal float GetSquelch()
	{
		return base.Squelch;
	}

	internal void SetSquelch(float value)
	{
		base.Squelch = value;
	}

	internal float GetVolume()
	{
		return base.Volume;
	}

	internal void SetVolume(float value)
	{
		base.Volume = value;
	}

	internal bool GetAFT()
	{
		return base.AFT;
	}

	internal void SetAFT(bool value)
	{
		base.AFT = value;
	}

	/// <summary>
	/// Returns the sink stored in the base; StopOscilloscope and the Oscilloscope getter use it.
	/// </summary>
	internal Types.AudioSink GetOscilloscope()
	{
		return base.Oscilloscope;
	}

	internal void SetOscilloscope(Types.AudioSink value)
	{
		base.Oscilloscope = value;
	}

	internal static System.Text.StringBuilder CreateBuilder(int capacity)
	{
		return new System.Text.StringBuilder(capacity);
	}

	internal static Types.Store GetStore(Types.Radio radio)
	{
		return radio.Store;
	}

	internal static Types.IContainer GetContainer(Types.Store store)
	{
		return store.Container;
	}

	internal static System.Collections.Generic.List<string> GetAudioOutputs(Types.IContainer container)
	{
		return container.AudioOutputs;
	}

	internal static bool IsAnalog(Types.VFO vfo)
	{
		return vfo.Analog;
	}

	internal static bool IsP25P1(Types.VFO vfo)
	{
		return vfo.P25P1;
	}

	internal static bool IsProVoice(Types.VFO vfo)
	{
		return vfo.ProVoice;
	}

	internal static void StopSink(Types.AudioSink sink)
	{
		sink.Stop();
	}

	/// <summary>
	/// Returns the same builder, so calls can be chained.
	/// </summary>
	internal static System.Text.StringBuilder AppendChar(System.Text.StringBuilder builder, char character)
	{
		return builder.Append(character);
	}

	internal static string BuilderToString(System.Text.StringBuilder builder)
	{
		return builder.ToString();
	}

	internal static void WriteLogLine(Types.Log log, string line)
	{
		log.WriteLine(line);
	}

	/// <summary>
	/// Clear empties the builder but keeps the same instance.
	/// </summary>
	internal static System.Text.StringBuilder ClearBuilder(System.Text.StringBuilder builder)
	{
		return builder.Clear();
	}

	internal static void ExpireSite(Types.Site site)
	{
		site.Expire();
	}

	internal void DispatchEvent(Types.TunerEvent tunerEvent)
	{
		base.Dispatch(tunerEvent);
	}

	/// <summary>
	/// string.Format throws FormatException if format refers to an argument index above 1.
	/// </summary>
	internal static string FormatTwo(string format, object first, object second)
	{
		return string.Format(format, first, second);
	}

	/// <summary>
	/// Compiled in because TRACE is defined; output goes to the registered Trace listeners.
	/// </summary>
	internal static void TraceWrite(string message)
	{
		System.Diagnostics.Trace.WriteLine(message);
	}

	/// <summary>
	/// Calls base.Accept so the Accept override can forward to it without recursion.
	/// </summary>
	internal bool AcceptChannel(Types.Channel channel)
	{
		return base.Accept(channel);
	}

	internal static bool StartLog(Types.Log log)
	{
		return log.Start();
	}

	internal static void FireChanged(Types.VFO vfo, string property)
	{
		vfo.fireChanged(property);
	}

	internal static bool IsPlacebo(Types.Channel channel)
	{
		return channel.Placebo;
	}

	internal static Types.IFactory GetFactory(Types.IContainer container)
	{
		return container.Factory;
	}

	internal static string GetLabel(Types.Basic item)
	{
		return item.Label;
	}

	/// <summary>
	/// string.Format throws FormatException if format refers to an argument index above 0.
	/// </summary>
	internal static string FormatOne(string format, object argument)
	{
		return string.Format(format, argument);
	}

	internal static void Journal(Types.IFactory factory, Types.VFO vfo, string text)
	{
		factory.Journal(vfo, text);
	}

	internal static void ActivateSite(Types.IFactory factory, Types.Site site, string text)
	{
		factory.Activate(site, text);
	}

	/// <summary>
	/// Calls base.Remove, which the Remove override runs before releasing the block.
	/// </summary>
	internal void RemoveItem(string name)
	{
		base.Remove(name);
	}

	internal static int GetLength(string text)
	{
		return text.Length;
	}

	/// <summary>
	/// Throws IndexOutOfRangeException when index is negative or not below GetLength(text).
	/// </summary>
	internal static char GetCharAt(string text, int index)
	{
		return text[index];
	}
}
