/*
 * Wraps an unmanaged native block around the base radio, so that radio settings reach native code.
 * Most property setters first store the value through the base class, then pass it with the block
 * pointer to a Module1 call. Stop and the Rate setter also walk the VFO collection in try/finally
 * so that the enumerator is always disposed. setVFOs grows or shrinks the VFO list only while the
 * radio is inactive. Dispose releases the block, after which setters and Stop would hand Module1 a
 * null pointer.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text;
using System.Runtime;
using System.Linq;
using Types;

internal class RadioReceiver : Types.Radio, IDisposable
{
    #region Private Fields

    /// <summary>
    /// Allocated once in the constructor and set to null only by ReleaseNative; no member checks it
    /// for null before passing it on.
    /// </summary>
    private unsafe NativeBlock2832* nativeBlock;

    #endregion Private Fields

    #region Constructors

    public unsafe RadioReceiver(RadioContainer container, uint logid, RadioTypes type)
        : base(container, type, logid)
    {
        // The same size, 2832, is passed again to uf when the block is released, so the two values
        // must stay in step.
        nativeBlock = (NativeBlock2832*)Module1.Allocate(2832);
    }

    #endregion Constructors

    #region Private Methods

    /// <summary>
    /// The null check makes a second call a no-op, and nulling the field after uc and uf keeps the
    /// block from being released twice.
    /// </summary>
    private unsafe void ReleaseNative()
    {
        NativeBlock2832* block = nativeBlock;
        if (block != null)
        {
            Module1.uc(block);
            Module1.uf(block, 2832);
            nativeBlock = null;
        }
    }

    #endregion Private Methods

    #region Public Methods

    public unsafe void Bind(NativeBlock1252* config)
    {
        // Hands the caller's block to ub together with this receiver's block; this class keeps no
        // reference to config.
        Module1.ub(nativeBlock, config);
    }

    #endregion Public Methods

    #region Public Properties

    /// <summary>
    /// The setter updates the base value, then the native block, then recenters each VFO, but only
    /// while the radio is active; the bool that Recenter returns is ignored.
    /// </summary>
    public override unsafe int Rate
    {
        get
        {
            return GetRate();
        }
        set
        {
            SetRate(value);
            Module1.ua(nativeBlock, (uint)value);
            if (IsActive(this))
            {
                System.Collections.Generic.IEnumerator<Types.VFO> vfos = GetVfos(this).GetEnumerator();
                try
                {
                    while (AdvanceEnumerator(vfos))
                    {
                        RecenterVfo(vfos.Current);
                    }
                }
                finally
                {
                    // The null check cannot fail after GetEnumerator succeeds, but disposal stays
                    // in finally so that a throwing Recenter still releases the enumerator.
                    if (vfos != null)
                    {
                        DisposeItem(vfos);
                    }
                }
            }
        }
    }

    public override unsafe float Warp
    {
        get
        {
            return GetWarp();
        }
        set
        {
            SetWarp(value);
            Module1.tz(nativeBlock, value);
        }
    }

    public override unsafe bool AFT
    {
        get
        {
            return GetAft();
        }
        set
        {
            SetAft(value);
            Module1.ty(nativeBlock, value);
        }
    }

    public override unsafe bool AGC
    {
        get
        {
            return GetAgc();
        }
        set
        {
            SetAgc(value);
            Module1.tx(nativeBlock, value);
        }
    }

    public override unsafe byte LNA
    {
        get
        {
            return GetLna();
        }
        set
        {
            SetLna(value);
            // Whatever the new LNA value, Gain is overwritten with 22; VGA and Mixer do the same,
            // and this is the only way Gain changes in this class.
            SetGain(22);
            Module1.tw(nativeBlock, value);
        }
    }

    public override unsafe byte VGA
    {
        get
        {
            return GetVga();
        }
        set
        {
            SetVga(value);
            SetGain(22);
            Module1.tv(nativeBlock, value);
        }
    }

    public override unsafe byte Mixer
    {
        get
        {
            return GetMixer();
        }
        set
        {
            SetMixer(value);
            SetGain(22);
            Module1.tu(nativeBlock, value);
        }
    }

    /// <summary>
    /// Read-only here, so callers cannot set Gain directly on this receiver.
    /// </summary>
    public override byte Gain
    {
        get
        {
            return GetGain();
        }
    }

    /// <summary>
    /// Unlike the other settings, Anchor is kept only in the base class and never reaches the
    /// native block.
    /// </summary>
    public override bool Anchor
    {
        get
        {
            return GetAnchor();
        }
        set
        {
            SetAnchor(value);
        }
    }

    public override unsafe long Center
    {
        get
        {
            return GetCenter();
        }
        set
        {
            // Center is the only setting written to the native block before the base value, and
            // its setter raises a change notification afterwards.
            Module1.tt(nativeBlock, value);
            SetCenter(value);
            NotifyChanged(this, Module1.acp<string>(1054986887u));
        }
    }

    #endregion Public Properties

    #region Public Methods

    /// <summary>
    /// Does nothing when the radio is already inactive, so a repeated Stop is harmless.
    /// </summary>
    public override unsafe void Stop()
    {
        if (IsActive(this))
        {
            // Active is cleared before any other step, so anything that checks IsActive during the
            // rest of Stop already sees the radio as stopped.
            base.Active = false;
            Module1.tr(nativeBlock);
            StopLog(log);
            // The journal is reached through the chain store, then container, then factory; a null
            // link anywhere in it throws.
            WriteJournal(GetFactory(GetContainer(GetStore(this))), this, Module1.acl<string>(3800164573u));
            System.Collections.Generic.IEnumerator<Types.VFO> vfos = GetVfos(this).GetEnumerator();
            try
            {
                while (AdvanceEnumerator(vfos))
                {
                    ((NativeVfo)vfos.Current).StopOscilloscope();
                }
            }
            finally
            {
                if (vfos != null)
                {
                    DisposeItem(vfos);
                }
            }
            StringBuilder stringBuilder = NewStringBuilder();
            // The label is formatted into a name, which is then passed to the store's Stream call.
            AppendFormatted(stringBuilder, Module1.acm<string>(1985602421u), GetLabel(this));
            OpenStream(GetStore(this), BuilderToString(stringBuilder));
            NotifyChanged(this, Module1.acn<string>(1255650868u));
        }
    }

    /// <summary>
    /// Example: with 3 VFOs and count 1, the last VFO is removed twice and the method returns true.
    /// An equal count returns true even while active, but any change is refused while active.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool setVFOs(byte count)
    {
        Types.VFO vfo = null;

        if (count == GetVfos(this).Count)
        {
            return true;
        }
        if (IsActive(this))
        {
            return false;
        }
        while (count < GetVfos(this).Count)
        {
            // Always removes the last VFO. The loop relies on Remove taking it out of the
            // collection; otherwise the count never drops.
            RemoveVfo(GetVfos(this)[GetVfos(this).Count - 1], Module1.acm<string>(766488496u));
        }
        while (count > GetVfos(this).Count)
        {
            vfo = null;
            // Here CreateVFO always returns true, so the loop normally ends because the count is
            // reached. The final comparison reports any shortfall if creation stops early.
            if (!CreateVFO(out vfo))
            {
                break;
            }
        }
        return count == GetVfos(this).Count;
    }

    /// <summary>
    /// Each VFO gets its own native VFO object, which it frees on Remove.
    /// </summary>
    public override unsafe bool CreateVFO(out Types.VFO vfo)
    {
        // Each VFO gets a fresh 2192-byte block. It is added to the collection before fireAdded
        // runs, so handlers see it in VFOs.
        vfo = new NativeVfo(this, (NativeBlock2192*)Module1.Allocate(2192));
        GetVfos(this).Add(vfo);
        fireAdded(vfo, "Create");
        return true;
    }

    #endregion Public Methods

    #region Protected Methods

    protected virtual void DisposeCore([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Only the disposing path releases the native block; this class has no finalizer calling
        // DisposeCore with false.
        if (disposing)
        {
            ReleaseNative();
        }
    }

    #endregion Protected Methods

    #region Public Methods

    public void Dispose()
    {
        DisposeCore(true);
        // Suppressing finalization after releasing means the object is not queued for a later
        // cleanup pass.
        SuppressFinalizer(this);
    }

    #endregion Public Methods

    #region Internal Methods

    /// <summary>
    /// These instance helpers reach the Types.Radio members through base, so the overrides above
    /// can store values without calling themselves again.
    /// </summary>
    internal void SetLna(byte value)
    {
        base.LNA = value;
    }

    internal void SetVga(byte value)
    {
        base.VGA = value;
    }

    internal void SetMixer(byte value)
    {
        base.Mixer = value;
    }

    internal void SetAft(bool value)
    {
        base.AFT = value;
    }

    internal void SetAgc(bool value)
    {
        base.AGC = value;
    }

    internal void SetAnchor(bool value)
    {
        base.Anchor = value;
    }

    internal void SetCenter(long value)
    {
        base.Center = value;
    }

    internal void SetWarp(float value)
    {
        base.Warp = value;
    }

    internal int GetRate()
    {
        return base.Rate;
    }

    internal void SetRate(int value)
    {
        base.Rate = value;
    }

    /// <summary>
    /// Each static helper forwards one call to its argument without a null check, so a null
    /// argument throws NullReferenceException.
    /// </summary>
    internal static bool IsActive(Types.Radio radio)
    {
        return radio.Active;
    }

    internal static System.Collections.Generic.SynchronizedCollection<Types.VFO> GetVfos(Types.Radio radio)
    {
        return radio.VFOs;
    }

    internal static bool AdvanceEnumerator(System.Collections.IEnumerator enumerator)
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

    internal float GetWarp()
    {
        return base.Warp;
    }

    internal bool GetAft()
    {
        return base.AFT;
    }

    internal bool GetAgc()
    {
        return base.AGC;
    }

    internal byte GetLna()
    {
        return base.LNA;
    }

    internal void SetGain(byte value)
    {
        base.Gain = value;
    }

    internal byte GetVga()
    {
        return base.VGA;
    }

    internal byte GetMixer()
    {
        return base.Mixer;
    }

    internal byte GetGain()
    {
        return base.Gain;
    }

    internal bool GetAnchor()
    {
        return base.Anchor;
    }

    internal long GetCenter()
    {
        return base.Center;
    }

    internal static void NotifyChanged(Types.Radio radio, string property)
    {
        radio.fireChanged(property);
    }

    internal static bool StartLog(Types.Log log)
    {
        return log.Start();
    }

    internal static Types.Store GetStore(Types.Radio radio)
    {
        return radio.Store;
    }

    internal static Types.IContainer GetContainer(Types.Store store)
    {
        return store.Container;
    }

    internal static Types.IFactory GetFactory(Types.IContainer container)
    {
        return container.Factory;
    }

    internal static void WriteJournal(Types.IFactory factory, Types.Radio radio, string text)
    {
        factory.Journal(radio, text);
    }

    internal static System.Collections.Generic.List<Types.Radio.Candidate> GetCandidates(Types.Radio radio, bool flag, Types.VFO vfo, Types.Radio.Candidate candidate)
    {
        return radio.candidates(flag, vfo, candidate);
    }

    internal static bool TryRecenter(Types.Radio radio, System.Collections.Generic.List<Types.Radio.Candidate> candidates, ref long center)
    {
        return radio.recenter(candidates, ref center);
    }

    internal static System.Text.StringBuilder NewStringBuilder()
    {
        return new System.Text.StringBuilder();
    }

    internal static string GetLabel(Types.Radio radio)
    {
        return radio.Label;
    }

    internal static System.Text.StringBuilder AppendFormatted(System.Text.StringBuilder builder, string format, object arg)
    {
        return builder.AppendFormat(format, arg);
    }

    internal static string BuilderToString(System.Text.StringBuilder builder)
    {
        return builder.ToString();
    }

    internal static void OpenStream(Types.Store store, string name)
    {
        store.Stream(name);
    }

    internal static void StopLog(Types.Log log)
    {
        log.Stop();
    }

    internal static System.Text.Encoding GetAsciiEncoding()
    {
        return System.Text.Encoding.ASCII;
    }

    /// <summary>
    /// Encoding.GetString throws ArgumentOutOfRangeException when index and count reach past the
    /// end of the array.
    /// </summary>
    internal static string DecodeBytes(System.Text.Encoding encoding, byte[] bytes, int index, int count)
    {
        return encoding.GetString(bytes, index, count);
    }

    /// <summary>
    /// The string constructor reads bytes up to the first zero byte, so the pointer must point to
    /// zero-terminated data.
    /// </summary>
    internal unsafe static string CreateStringFromPointer(sbyte* value)
    {
        return new string(value);
    }

    internal static void RemoveVfo(Types.VFO vfo, string reason)
    {
        vfo.Remove(reason);
    }

    internal static void SetStatus(Types.Radio radio, string status)
    {
        radio.Status = status;
    }

    internal static System.Collections.Generic.List<int> GetSampleRates(Types.Radio radio)
    {
        // Returns the radio's own list, so changes made by the caller affect the radio.
        return radio.SampleRates;
    }

    internal static void DispatchEvent(Types.VFO vfo, Types.TunerEvent tunerEvent)
    {
        vfo.Dispatch(tunerEvent);
    }

    internal static void SuppressFinalizer(object value)
    {
        System.GC.SuppressFinalize(value);
    }

    #endregion Internal Methods
}
