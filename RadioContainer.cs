/*
 * Holds the audio device lists, list handlers, factory and store, and creates radios into the
 * store's Radios dictionary keyed by log id. Refresh asks the native side for its devices and
 * sends each one through Create, then raises the store's RadioAdded event for new radios. Config
 * and folder loading and saving pass straight to Persist.XML, with words handled before config.
 * Store must be assigned before Create or Refresh, since both read store.Radios from it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

using Types;

class RadioContainer : IContainer
{
	/// <summary>
	/// Both audio lists start empty, and the factory and store stay null until they are assigned
	/// through their properties.
	/// </summary>
	public RadioContainer()
	{
		_audioInputs = new List<string>();
		_audioOutputs = new List<string>();
		_factory  = null;
		_store    = null;
	}

	public virtual IFactory Factory { get => _factory; set => _factory = value; }

	public virtual Store Store { get => _store; set => _store = value; }

	public virtual List<string> AudioInputs { get => _audioInputs; }

	public virtual List<string> AudioOutputs { get => _audioOutputs; }

	public virtual Action<List<Types.Group.Pair>> Groups { get => _groupHandler; set => _groupHandler = value; }

	public virtual Action<List<Types.User.Pair>> Users { get => _userHandler; set => _userHandler = value; }
	
	public virtual Action<List<Types.Site.Pair>> Sites { get => _siteHandler; set => _siteHandler = value; }

	public virtual Action<List<Types.Channel.Pair>> Channels { get => _channelHandler; set => _channelHandler = value; }

	/// <summary>
	/// Radios are keyed by logid widened to long. A duplicate id returns false, passes back the
	/// existing radio through out and applies no defaults.
	/// </summary>
	public virtual bool Create(RadioTypes type, uint logid, out Radio radio)
	{
		// A uint widens to long without loss, so each log id maps to its own key.
		long id = logid;
		if (RadiosOf(Store).TryGetValue(id, out radio))
		{
			return false;
		}

		// The radio is registered before its defaults are set. Both the stored entry and the out
		// radio are the same object, so both get the defaults.
		var receiver = new RadioReceiver(this, logid, type);
		radio = receiver;
		RadiosOf(Store).Add(id, receiver);

		// Each known type gets its rate list plus gain defaults. Only RTL2832U also turns AGC off,
		// and HackRF sets no mixer value.
		if (type == RadioTypes.RTL2832U)
		{
			SampleRatesOf(radio).Add(960000);
			SampleRatesOf(radio).Add(1200000);
			SampleRatesOf(radio).Add(1440000);
			SampleRatesOf(radio).Add(1920000);
			SampleRatesOf(radio).Add(2400000);
			SetLna(radio, 8);
			SetVga(radio, 8);
			SetMixer(radio, 8);
			SetAgc(radio, false);
		}
		else if (type == RadioTypes.AirSpy)
		{
			SampleRatesOf(radio).Add(2500000);
			SampleRatesOf(radio).Add(3000000);
			SampleRatesOf(radio).Add(6000000);
			SampleRatesOf(radio).Add(10000000);
			SetLna(radio, 8);
			SetVga(radio, 8);
			SetMixer(radio, 8);
		}
		else if (type == RadioTypes.HackRF)
		{
			SampleRatesOf(radio).Add(2400000);
			SampleRatesOf(radio).Add(8000000);
			SampleRatesOf(radio).Add(12000000);
			SampleRatesOf(radio).Add(16000000);
			SampleRatesOf(radio).Add(20000000);
			SetLna(radio, 40);
			SetVga(radio, 40);
		}
		else
		{
			// Any other type gets a fixed rate of 8000000, with no rate list and no gains, and
			// returns before the fallback below.
			SetRate(radio, 8000000);
			return true;
		}

		// A rate of zero means none is set yet, so the first listed rate is taken. With an empty
		// starting list, that is 960000 for RTL2832U or 2500000 for AirSpy.
		if (GetRate(radio) == 0)
		{
			SetRate(radio, SampleRatesOf(radio)[0]);
		}
		return true;
	}

	public virtual bool LoadConfig(Store store)
	{
		// Words are loaded into the given store, but the config is read through this container
		// rather than that store. Only the config result is returned.
		LoadWords(store);
		return ReadConfig(this);
	}

	public virtual bool SaveConfig(Store store)
	{
		// Words are saved first, and only the config write decides the returned value.
		SaveWords(store);
		return WriteConfig(store);
	}

	public virtual bool LoadFolder(string folder, Store store)
	{
		return ReadFolder(folder, store);
	}

	public virtual Task SaveFolder(Store store)
	{
		// The Persist task is returned without being awaited, so callers must await it to see
		// completion or errors.
		return WriteFolder(store);
	}

	/// <summary>
	/// Asks the native half for the attached devices and creates a radio, with its type's defaults,
	/// for each device whose log id has none yet. Each device's port and model go to its radio.
	/// </summary>
	public virtual void Refresh()
	{
		foreach (Module1.Device device in Module1.Devices())
		{
			Radio radio;
			// Create returns false for a known log id but still hands back the existing radio.
			// Port and model are therefore updated for both old and new radios.
			bool created = Create(device.Type, device.LogID, out radio);
			radio.Port = device.Port;
			radio.Model = device.Port.description;
			if (created)
			{
				// Only newly created radios raise RadioAdded, tagged "Refresh", and the null check
				// skips the event when it has no subscribers.
				Store.RadioAdded?.Invoke(radio, "Refresh");
			}
		}
	}

	internal static Dictionary<long, Radio> RadiosOf(Store store)
	{
		return store.Radios;
	}

	internal static void SetRole(VFO vfo, Roles role)
	{
		vfo.Role = role;
	}

	internal static void SetMute(VFO vfo, bool mute)
	{
		vfo.Mute = mute;
	}

	/// <summary>
	/// Reads up to the first null byte, and a zero pointer gives null.
	/// </summary>
	internal static string ReadAnsiString(IntPtr pointer)
	{
		return Marshal.PtrToStringAnsi(pointer);
	}

	internal static void TraceMessage(IFactory factory, string message)
	{
		factory.Trace(message);
	}

	internal static void SetRate(Radio radio, int rate)
	{
		radio.Rate = rate;
	}

	internal static List<int> SampleRatesOf(Radio radio)
	{
		return radio.SampleRates;
	}

	internal static void SetLna(Radio radio, byte lna)
	{
		radio.LNA = lna;
	}

	internal static void SetVga(Radio radio, byte vga)
	{
		radio.VGA = vga;
	}

	internal static int GetRate(Radio radio)
	{
		return radio.Rate;
	}

	internal static void SetMixer(Radio radio, byte mixer)
	{
		radio.Mixer = mixer;
	}

	internal static void SetAgc(Radio radio, bool agc)
	{
		radio.AGC = agc;
	}

	/// <summary>
	/// Reads exactly length bytes, so embedded null bytes end up in the string.
	/// </summary>
	internal static string ReadAnsiStringLength(IntPtr pointer, int length)
	{
		return Marshal.PtrToStringAnsi(pointer, length);
	}

	internal static string TrimText(string text)
	{
		return text.Trim();
	}

	internal static bool LoadWords(Store store)
	{
		return Persist.XML.LoadWords(store);
	}

	internal static bool ReadConfig(IContainer container)
	{
		return Persist.XML.LoadConfig(container);
	}

	internal static bool SaveWords(Store store)
	{
		return Persist.XML.SaveWords(store);
	}

	internal static bool WriteConfig(Store store)
	{
		return Persist.XML.SaveConfig(store);
	}

	internal static bool ReadFolder(string folder, Store store)
	{
		return Persist.XML.LoadFolder(folder, store);
	}

	internal static Task WriteFolder(Store store)
	{
		return Persist.XML.SaveFolder(store);
	}

	private List<string> _audioInputs;
	private List<string> _audioOutputs;
	private Action<List<Types.Group.Pair>> _groupHandler;
	private Action<List<Types.User.Pair>> _userHandler;
	private Action<List<Types.Site.Pair>> _siteHandler;
	private Action<List<Types.Channel.Pair>> _channelHandler;
	private IFactory _factory;
	private Store _store;

	/// <summary>
	/// Converts a null-terminated native ANSI buffer to a string and passes it to the factory's
	/// Trace. Factory must be set first.
	/// </summary>
	private unsafe void _Trace(sbyte* buffer)
	{
		string message = ReadAnsiString((IntPtr)buffer);
		TraceMessage(Factory, message);
	}
}
