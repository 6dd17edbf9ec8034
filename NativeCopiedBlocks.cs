/// <summary>
/// Two opaque value types of fixed size, 32 and 64 bytes, hold native data by value. Each exposes a
/// static copy from source to target and a static destroy, and both hand raw pointers straight to
/// Module1 routines.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 32)]
[System.Runtime.CompilerServices.NativeCppClass]
[System.Runtime.CompilerServices.UnsafeValueType]
internal struct NativeBlock32
{
	/// <summary>
	/// Only the first 8 bytes are named; the Size of 32 in StructLayout pads the rest.
	/// </summary>
	private long storage;

	[System.Runtime.CompilerServices.SpecialName]
	public unsafe static void CopyBlock32(NativeBlock32* target, NativeBlock32* source)
	{
		Module1.nq(target, source);
	}

	[System.Runtime.CompilerServices.SpecialName]
	public unsafe static void DestroyBlock32(NativeBlock32* target)
	{
		Module1.np(target);
	}
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 64)]
[System.Runtime.CompilerServices.NativeCppClass]
[System.Runtime.CompilerServices.UnsafeValueType]
internal struct NativeBlock64
{
	private long storage;

	[System.Runtime.CompilerServices.SpecialName]
	public unsafe static void CopyBlock64(NativeBlock64* target, NativeBlock64* source)
	{
		Module1.xg(target, source);
	}

	[System.Runtime.CompilerServices.SpecialName]
	public unsafe static void DestroyBlock64(NativeBlock64* target)
	{
		Module1.xf(target);
	}
}
