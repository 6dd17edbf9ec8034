/*
 * Declares callback delegate types and a set of fixed-size value types whose byte layout matches
 * native memory. Each struct reserves exactly the byte count in its StructLayout Size. Its lone
 * private field covers only the first four or eight bytes, so the remaining bytes can be reached
 * only through pointers or native code. The delegates that take pointers are unsafe, so any code
 * that creates or invokes them must be compiled with unsafe code enabled.
 */
using System;

public delegate void ValueCallback (NativeBlock24E value);
/// <summary>
/// The delegate carries a raw float pointer and a count, but nothing in the declaration ties size
/// to the memory behind samples, so the caller and the handler must agree on it.
/// </summary>
public unsafe delegate void SampleChunkCallback (float* samples, uint size);
/// <summary>
/// The signature is identical to SampleChunkCallback, yet C# delegate types are distinct, so an
/// instance of one cannot be assigned to a variable of the other without wrapping it in a new
/// delegate.
/// </summary>
public unsafe delegate void SampleBufferCallback (float* samples, uint size);
/// <summary>
/// Two separate counts travel with the pointer, and nothing here states how wide or symbols relate
/// to the number of floats readable at samples.
/// </summary>
public unsafe delegate void SampleWindowCallback (float* samples, uint wide, uint symbols);
/// <summary>
/// The bits argument is a byte, so it can carry values from 0 to 255 only.
/// </summary>
public unsafe delegate void OctetCallback (long correlation, byte* octets, byte bits);
/// <summary>
/// It takes no pointer, so unlike the delegates above it can be used outside an unsafe context.
/// </summary>
public delegate void ScoreCallback (float score);

/// <summary>
/// NativeCppClass marks the struct as an unmanaged type. Here Size 4 equals the int field, so the
/// field fills the whole block.
/// </summary>
[System.Runtime.InteropServices.StructLayout (System.Runtime.InteropServices.LayoutKind.Sequential,Size=0x4)]
[System.Runtime.CompilerServices.NativeCppClass]
unsafe struct NativeBlock4
{
    int data;
}

/// <summary>
/// The long field spans all 8 bytes that Size reserves.
/// </summary>
[System.Runtime.InteropServices.StructLayout (System.Runtime.InteropServices.LayoutKind.Sequential,Size=0x8)]
[System.Runtime.CompilerServices.NativeCppClass]
unsafe struct NativeSpan8
{
    long data;
}

[System.Runtime.InteropServices.StructLayout (System.Runtime.InteropServices.LayoutKind.Sequential,Size=0x8)]
[System.Runtime.CompilerServices.NativeCppClass]
unsafe struct NativeUnit8
{
    long data;
}

[System.Runtime.InteropServices.StructLayout (System.Runtime.InteropServices.LayoutKind.Sequential,Size=0x8)]
[System.Runtime.CompilerServices.NativeCppClass]
unsafe struct NativeEntry8
{
    long data;
}

[System.Runtime.InteropServices.StructLayout (System.Runtime.InteropServices.LayoutKind.Sequential,Size=0x8)]
[System.Runtime.CompilerServices.NativeCppClass]
unsafe struct NativeSlot8
{
    long data;
}

/// <summary>
/// Size reserves 8 bytes but the int field covers only bytes 0 to 3, so bytes 4 to 7 are space with
/// no managed field; default(NativeTag8) zeroes all eight.
/// </summary>
[System.Runtime.InteropServices.StructLayout (System.Runtime.InteropServices.LayoutKind.Sequential,Size=0x8)]
[System.Runtime.CompilerServices.NativeCppClass]
unsafe struct NativeTag8
{
    int data;
}

[System.Runtime.InteropServices.StructLayout (System.Runtime.InteropServices.LayoutKind.Sequential,Size=0x8)]
[System.Runtime.CompilerServices.NativeCppClass]
unsafe struct NativeCell8
{
    long data;
}

/// <summary>
/// 0x68 is 104 bytes. The long covers the first 8, and the other 96 bytes are reserved without a
/// field.
/// </summary>
[System.Runtime.InteropServices.StructLayout (System.Runtime.InteropServices.LayoutKind.Sequential,Size=0x68)]
[System.Runtime.CompilerServices.NativeCppClass]
unsafe struct NativeBlock104
{
    long data;
}

[System.Runtime.InteropServices.StructLayout (System.Runtime.InteropServices.LayoutKind.Sequential,Size=0x80)]
[System.Runtime.CompilerServices.NativeCppClass]
unsafe struct NativeBlock128
{
    long data;
}

[System.Runtime.InteropServices.StructLayout (System.Runtime.InteropServices.LayoutKind.Sequential,Size=0x70)]
[System.Runtime.CompilerServices.NativeCppClass]
unsafe struct NativeBlock112
{
    long data;
}

/// <summary>
/// UnsafeValueType flags the struct as holding unmanaged data that might be overrun, which lets the
/// runtime apply its buffer-overrun checks to instances on the stack. 0x88 is 136 bytes.
/// </summary>
[System.Runtime.InteropServices.StructLayout (System.Runtime.InteropServices.LayoutKind.Sequential,Size=0x88)]
[System.Runtime.CompilerServices.UnsafeValueType]
[System.Runtime.CompilerServices.NativeCppClass]
unsafe struct NativeBlock136
{
    long data;
}

[System.Runtime.InteropServices.StructLayout (System.Runtime.InteropServices.LayoutKind.Sequential,Size=0x18)]
[System.Runtime.CompilerServices.NativeCppClass]
unsafe struct NativeSpan24
{
    long data;
}

/// <summary>
/// 0x24 is 36 bytes, and the long field occupies only the first 8 of them.
/// </summary>
[System.Runtime.InteropServices.StructLayout (System.Runtime.InteropServices.LayoutKind.Sequential,Size=0x24)]
[System.Runtime.CompilerServices.UnsafeValueType]
[System.Runtime.CompilerServices.NativeCppClass]
unsafe struct NativeSpan36
{
    long data;
}

[System.Runtime.InteropServices.StructLayout (System.Runtime.InteropServices.LayoutKind.Sequential,Size=0x18)]
[System.Runtime.CompilerServices.NativeCppClass]
unsafe struct NativeBlock24
{
    long data;
}

/// <summary>
/// 0xc is 12 bytes, of which the int field covers 4.
/// </summary>
[System.Runtime.InteropServices.StructLayout (System.Runtime.InteropServices.LayoutKind.Sequential,Size=0xc)]
[System.Runtime.CompilerServices.NativeCppClass]
unsafe struct NativeBlock12
{
    int data;
}

[System.Runtime.InteropServices.StructLayout (System.Runtime.InteropServices.LayoutKind.Sequential,Size=0x20)]
[System.Runtime.CompilerServices.UnsafeValueType]
[System.Runtime.CompilerServices.NativeCppClass]
unsafe struct NativeSpan32
{
    long data;
}

[System.Runtime.InteropServices.StructLayout (System.Runtime.InteropServices.LayoutKind.Sequential,Size=0x8)]
[System.Runtime.CompilerServices.NativeCppClass]
unsafe struct NativeBlock8
{
    long data;
}

[System.Runtime.InteropServices.StructLayout (System.Runtime.InteropServices.LayoutKind.Sequential,Size=0x10)]
[System.Runtime.CompilerServices.NativeCppClass]
unsafe struct NativeCell16
{
    long data;
}

[System.Runtime.InteropServices.StructLayout (System.Runtime.InteropServices.LayoutKind.Sequential,Size=0x14)]
[System.Runtime.CompilerServices.NativeCppClass]
unsafe struct NativeSpan20
{
    int data;
}

[System.Runtime.InteropServices.StructLayout (System.Runtime.InteropServices.LayoutKind.Sequential,Size=0x10)]
[System.Runtime.CompilerServices.NativeCppClass]
unsafe struct NativeSlot16
{
    long data;
}

/// <summary>
/// Nested type declarations add no bytes to the enclosing struct, so PackedRecord16 stays at 16
/// bytes with one long field.
/// </summary>
[System.Runtime.InteropServices.StructLayout (System.Runtime.InteropServices.LayoutKind.Sequential,Size=0x10)]
[System.Runtime.CompilerServices.NativeCppClass]
unsafe struct PackedRecord16
{
    long data;
    /// <summary>
    /// Although declared public, this nested struct sits inside a top-level struct with no access
    /// modifier, which is internal, so it cannot be reached from outside the assembly.
    /// CLSCompliant(false) exempts it from CLS checks.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout (System.Runtime.InteropServices.LayoutKind.Sequential,Size=0x10)]
    [System.Runtime.CompilerServices.NativeCppClass]
    [System.CLSCompliant (false)]
    public unsafe struct NestedBlock16
    {
        long data;
    }
    [System.Runtime.InteropServices.StructLayout (System.Runtime.InteropServices.LayoutKind.Sequential,Size=0x8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    [System.CLSCompliant (false)]
    public unsafe struct NestedBlock8
    {
        long data;
    }
}

[System.Runtime.InteropServices.StructLayout (System.Runtime.InteropServices.LayoutKind.Sequential,Size=0x44)]
[System.Runtime.CompilerServices.UnsafeValueType]
[System.Runtime.CompilerServices.NativeCppClass]
unsafe struct NativeBlock68
{
    long data;
}

[System.Runtime.InteropServices.StructLayout (System.Runtime.InteropServices.LayoutKind.Sequential,Size=0x8)]
[System.Runtime.CompilerServices.NativeCppClass]
unsafe struct NativeRecord8
{
    long data;
}

/// <summary>
/// 0x62 is 98 bytes, a size that is not a multiple of the 8-byte long field.
/// </summary>
[System.Runtime.InteropServices.StructLayout (System.Runtime.InteropServices.LayoutKind.Sequential,Size=0x62)]
[System.Runtime.CompilerServices.UnsafeValueType]
[System.Runtime.CompilerServices.NativeCppClass]
unsafe struct NativeBlock98
{
    long data;
}

[System.Runtime.InteropServices.StructLayout (System.Runtime.InteropServices.LayoutKind.Sequential,Size=0x10)]
[System.Runtime.CompilerServices.NativeCppClass]
unsafe struct NativeSpan16
{
    long data;
}

[System.Runtime.InteropServices.StructLayout (System.Runtime.InteropServices.LayoutKind.Sequential,Size=0x8)]
[System.Runtime.CompilerServices.NativeCppClass]
unsafe struct NativeHandle8
{
    long data;
}

/// <summary>
/// 0x43 is 67 bytes, again odd-sized relative to its long field.
/// </summary>
[System.Runtime.InteropServices.StructLayout (System.Runtime.InteropServices.LayoutKind.Sequential,Size=0x43)]
[System.Runtime.CompilerServices.UnsafeValueType]
[System.Runtime.CompilerServices.NativeCppClass]
unsafe struct NativeBlock67
{
    long data;
}

[System.Runtime.InteropServices.StructLayout (System.Runtime.InteropServices.LayoutKind.Sequential,Size=0x14)]
[System.Runtime.CompilerServices.NativeCppClass]
unsafe struct NativeCell20
{
    int data;
}

[System.Runtime.InteropServices.StructLayout (System.Runtime.InteropServices.LayoutKind.Sequential,Size=0x24)]
[System.Runtime.CompilerServices.UnsafeValueType]
[System.Runtime.CompilerServices.NativeCppClass]
unsafe struct NativeCell36
{
    int data;
}

[System.Runtime.InteropServices.StructLayout (System.Runtime.InteropServices.LayoutKind.Sequential,Size=0x10)]
[System.Runtime.CompilerServices.NativeCppClass]
unsafe struct NativeBlock16
{
    long data;
}

/// <summary>
/// 0x42 is 66 bytes, of which only the first 8 have a field.
/// </summary>
[System.Runtime.InteropServices.StructLayout (System.Runtime.InteropServices.LayoutKind.Sequential,Size=0x42)]
[System.Runtime.CompilerServices.UnsafeValueType]
[System.Runtime.CompilerServices.NativeCppClass]
unsafe struct NativeBlock66
{
    long data;
}

/// <summary>
/// 0x2d is 45 bytes.
/// </summary>
[System.Runtime.InteropServices.StructLayout (System.Runtime.InteropServices.LayoutKind.Sequential,Size=0x2d)]
[System.Runtime.CompilerServices.UnsafeValueType]
[System.Runtime.CompilerServices.NativeCppClass]
unsafe struct NativeBlock45
{
    long data;
}

[System.Runtime.InteropServices.StructLayout (System.Runtime.InteropServices.LayoutKind.Sequential,Size=0x14)]
[System.Runtime.CompilerServices.NativeCppClass]
unsafe struct NativeBlock20
{
    int data;
}

/// <summary>
/// 0x2c is 44 bytes, of which the int field covers 4.
/// </summary>
[System.Runtime.InteropServices.StructLayout (System.Runtime.InteropServices.LayoutKind.Sequential,Size=0x2c)]
[System.Runtime.CompilerServices.NativeCppClass]
unsafe struct NativeBlock44
{
    int data;
}

[System.Runtime.InteropServices.StructLayout (System.Runtime.InteropServices.LayoutKind.Sequential,Size=0x1c)]
[System.Runtime.CompilerServices.NativeCppClass]
unsafe struct NativeSpan28
{
    int data;
}

[System.Runtime.InteropServices.StructLayout (System.Runtime.InteropServices.LayoutKind.Sequential,Size=0x1c)]
[System.Runtime.CompilerServices.NativeCppClass]
unsafe struct NativeBlock28
{
    int data;
}

[System.Runtime.InteropServices.StructLayout (System.Runtime.InteropServices.LayoutKind.Sequential,Size=0x24)]
[System.Runtime.CompilerServices.NativeCppClass]
unsafe struct NativeBlock36
{
    int data;
}

/// <summary>
/// It is the only public top-level struct here, so it alone can appear in signatures visible
/// outside the assembly. It is 64 bytes.
/// </summary>
[System.Runtime.InteropServices.StructLayout (System.Runtime.InteropServices.LayoutKind.Sequential,Size=0x40)]
[System.Runtime.CompilerServices.UnsafeValueType]
[System.Runtime.CompilerServices.NativeCppClass]
public unsafe struct PublicBlock64
{
    long data;
}

/// <summary>
/// 0x4e4 is 1252 bytes, and the int field covers just 4, leaving 1248 bytes without a field. As
/// with any struct, passing it by value or assigning it copies all 1252 bytes, so pointers or ref
/// parameters avoid that cost.
/// </summary>
[System.Runtime.InteropServices.StructLayout (System.Runtime.InteropServices.LayoutKind.Sequential,Size=0x4e4)]
[System.Runtime.CompilerServices.UnsafeValueType]
[System.Runtime.CompilerServices.NativeCppClass]
unsafe struct NativeBlock1252
{
    int data;
}
