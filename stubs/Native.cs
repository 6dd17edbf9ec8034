// Stand-in for the native half of the radio engine, which is not in the repository: the static
// class Module1 that the managed half calls and the native object sizes it names (NativeBlock2192 for a
// VFO, NativeBlock2832 for a radio, NativeBlock24E for a tuner event). It drives no device and
// decodes nothing. It allocates the native objects, keeps every value set on them so that they can
// be read back, and reports one stand-in device of each radio type. Its strings come from the
// hidden-string stand-in (stubs/HiddenStrings.cs).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Types;

/// <summary>
/// A native VFO object: demodulator and decoders of one channel.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 2192)]
[System.Runtime.CompilerServices.NativeCppClass]
[System.Runtime.CompilerServices.UnsafeValueType]
internal struct NativeBlock2192
{
	private long storage;
}

/// <summary>
/// A native radio object: one SDR device and its stream.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 2832)]
[System.Runtime.CompilerServices.NativeCppClass]
[System.Runtime.CompilerServices.UnsafeValueType]
internal struct NativeBlock2832
{
	private long storage;
}

/// <summary>
/// A native tuner event, as ValueCallback hands it on. Nothing raises one here.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
[System.Runtime.CompilerServices.NativeCppClass]
[System.Runtime.CompilerServices.UnsafeValueType]
public struct NativeBlock24E
{
	private long storage;
}

internal static unsafe class Module1
{
	/// <summary>
	/// A device that the native half reports as attached.
	/// </summary>
	internal struct Device
	{
		public RadioTypes Type;
		public uint LogID;
		public USB Port;
	}

	/// <summary>
	/// The values set on each native object this stand-in allocated, by object and setting.
	/// </summary>
	private static readonly Dictionary<IntPtr, Dictionary<string, object>> held = new Dictionary<IntPtr, Dictionary<string, object>>();

	/// <summary>
	/// The objects allocated and not yet freed.
	/// </summary>
	internal static List<IntPtr> Blocks
	{
		get { lock (held) return new List<IntPtr>(held.Keys); }
	}

	/// <summary>
	/// Allocates a zeroed native object of the given size.
	/// </summary>
	internal static void* Allocate(ulong size)
	{
		IntPtr block = Marshal.AllocHGlobal((IntPtr)(long)size);
		byte* bytes = (byte*)block;
		for (ulong i = 0; i < size; i++)
			bytes[i] = 0;
		lock (held) held[block] = new Dictionary<string, object>();
		return (void*)block;
	}

	/// <summary>
	/// The value last set on an object under a setting's name, or null if none was set.
	/// </summary>
	internal static object Held(void* block, string name)
	{
		object value = null;
		lock (held)
		{
			Dictionary<string, object> values;
			if (held.TryGetValue((IntPtr)block, out values))
				values.TryGetValue(name, out value);
		}
		return value;
	}

	/// <summary>
	/// Keeps a value set on an object. A null object, as before it exists, keeps nothing.
	/// </summary>
	private static void Set(void* block, string name, object value)
	{
		lock (held)
		{
			Dictionary<string, object> values;
			if (held.TryGetValue((IntPtr)block, out values))
				values[name] = value;
		}
	}

	/// <summary>
	/// One stand-in device of each radio type, each with a fixed log id and serial.
	/// </summary>
	internal static List<Device> Devices()
	{
		var list = new List<Device>();
		foreach (RadioTypes type in new[] { RadioTypes.RTL2832U, RadioTypes.AirSpy, RadioTypes.HackRF })
		{
			Device device;
			device.Type = type;
			device.LogID = (uint)type;
			device.Port.serial = ((uint)type).ToString("x8");
			device.Port.description = device.Port.friendly = "Stand-in " + type;
			device.Port.mfg = "Stand-in";
			device.Port.path = device.Port.symbolic = "standin:" + device.Port.serial;
			list.Add(device);
		}
		return list;
	}

	// Copy and destroy of the 32- and 64-byte native value classes.
	internal static void nq(NativeBlock32* target, NativeBlock32* source) { Buffer.MemoryCopy(source, target, 32, 32); }
	internal static void np(NativeBlock32* target) { }
	internal static void xg(NativeBlock64* target, NativeBlock64* source) { Buffer.MemoryCopy(source, target, 64, 64); }
	internal static void xf(NativeBlock64* target) { }

	/// <summary>
	/// Frees an object this stand-in allocated, with its values; any other pointer is left alone.
	/// </summary>
	internal static void uf(void* block, ulong size)
	{
		lock (held)
		{
			if (!held.Remove((IntPtr)block))
				return;
		}
		Marshal.FreeHGlobal((IntPtr)block);
	}

	// Radio object: destroy, bind to a device descriptor, stop.
	internal static void uc(NativeBlock2832* radio) { }
	internal static void ub(NativeBlock2832* radio, NativeBlock1252* config) { Set(radio, "Bind", (IntPtr)config); }
	internal static void tr(NativeBlock2832* radio) { Set(radio, "Stopped", true); }

	// Radio tuning and gains.
	internal static void ua(NativeBlock2832* radio, uint value) { Set(radio, "Rate", value); }
	internal static void tz(NativeBlock2832* radio, float value) { Set(radio, "Warp", value); }
	internal static void ty(NativeBlock2832* radio, bool value) { Set(radio, "AFT", value); }
	internal static void tx(NativeBlock2832* radio, bool value) { Set(radio, "AGC", value); }
	internal static void tw(NativeBlock2832* radio, byte value) { Set(radio, "LNA", value); }
	internal static void tv(NativeBlock2832* radio, byte value) { Set(radio, "VGA", value); }
	internal static void tu(NativeBlock2832* radio, byte value) { Set(radio, "Mixer", value); }
	internal static void tt(NativeBlock2832* radio, long value) { Set(radio, "Center", value); }

	// VFO object: destroy, the flag Park clears, park, recenter.
	internal static void si(NativeBlock2192* vfo) { }
	internal static void sr(NativeBlock2192* vfo, bool value) { Set(vfo, "sr", value); }
	internal static bool sn(NativeBlock2192* vfo) { Set(vfo, "Parked", true); return true; }
	internal static bool sq(NativeBlock2192* vfo) { return true; }

	// Decoders.
	internal static void tl(NativeBlock2192* vfo, bool value) { Set(vfo, "APCOP25", value); }
	internal static void tk(NativeBlock2192* vfo, bool value) { Set(vfo, "EDACS48", value); }
	internal static void tj(NativeBlock2192* vfo, bool value) { Set(vfo, "EDACS96", value); }
	internal static void ti(NativeBlock2192* vfo, bool value) { Set(vfo, "LTR", value); }
	internal static void th(NativeBlock2192* vfo, bool value) { Set(vfo, "Motorola", value); }
	internal static void tg(NativeBlock2192* vfo, bool value) { Set(vfo, "MPT1327", value); }

	internal static void tn(NativeBlock2192* vfo, sbyte value) { Set(vfo, "Role", value); }

	// Demodulation and audio.
	internal static void tf(NativeBlock2192* vfo, bool value) { Set(vfo, "Mute", value); }
	internal static void te(NativeBlock2192* vfo, bool value) { Set(vfo, "Deemphasis", value); }
	internal static void tb(NativeBlock2192* vfo, float value) { Set(vfo, "Squelch", value); }
	internal static void tc(NativeBlock2192* vfo, float value) { Set(vfo, "Volume", value); }
	internal static void td(NativeBlock2192* vfo, bool value) { Set(vfo, "AFT", value); }

	/// <summary>
	/// The VFO's audio rate: the 48 kHz of its default listening device.
	/// </summary>
	internal static uint ta(NativeBlock2192* vfo) { return 48000; }

	// Hidden strings.
	internal static T acl<T>(uint key) { return Module.acl<T>(key); }
	internal static T acm<T>(uint key) { return Module.acm<T>(key); }
	internal static T acn<T>(uint key) { return Module.acn<T>(key); }
	internal static T acp<T>(uint key) { return Module.acp<T>(key); }
}
