using System;
using System.Runtime.CompilerServices;
using ProVAL.Utility;
using static ProVAL.Utility.StringHash;
// ReSharper disable once CheckNamespace
internal class IndelibleAttribute : System.Attribute
{
    /// <summary>
    /// Constructor.  We don't care about any value that might be passed in, just the fact that the attribute appears in the assembly
    /// </summary>
    public IndelibleAttribute(string m) {  }
}
