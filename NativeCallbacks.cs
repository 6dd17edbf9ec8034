/// <summary>
/// Callback signatures for native code that delivers detail blocks, sample buffers, rate changes
/// and symbols.
/// </summary>
public delegate void DetailCallback(PublicBlock64 detail);

public unsafe delegate void SampleCallback(short* samples, ulong size);

public delegate void RateCallback(uint sps);

public unsafe delegate void SymbolCallback(float* samples, uint symbols);
