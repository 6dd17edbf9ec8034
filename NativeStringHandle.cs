/// <summary>
/// Keeps an ANSI copy of a managed string in unmanaged HGlobal memory, so native code can read it
/// through the sbyte pointer from GetStringPointer. The constructor allocates the buffer, and
/// Dispose frees it, sets the field to zero and suppresses finalization.
/// </summary>
internal class NativeStringHandle : System.IDisposable
{
	private nint buffer;

	public NativeStringHandle(string text)
	{
		buffer = AllocateAnsi(text);
	}

	private void Release()
	{
		FreeHGlobal(buffer);
	}

	[System.Runtime.CompilerServices.SpecialName]
	public unsafe sbyte* GetStringPointer()
	{
		return (sbyte*)((System.IntPtr)buffer).ToPointer();
	}

	protected virtual void DisposeCore([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			FreeHGlobal(buffer);
			// After zeroing, GetStringPointer yields null, and a second Dispose passes zero to
			// FreeHGlobal, which does nothing with it.
			buffer = 0;
		}
	}

	public void Dispose()
	{
		DisposeCore(true);
		SuppressFinalizer(this);
	}

	internal static nint AllocateAnsi(string text)
	{
		return System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(text);
	}

	internal static void FreeHGlobal(nint pointer)
	{
		System.Runtime.InteropServices.Marshal.FreeHGlobal(pointer);
	}

	internal static void SuppressFinalizer(object target)
	{
		System.GC.SuppressFinalize(target);
	}
}
