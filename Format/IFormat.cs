using System;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.Windows.Forms;

namespace Format
{
    /// <summary>Embedded Interface And Format Constants</summary>
    public interface IFormat
    {
        /// <summary>Protocol</summary>
        Types.Protocols Protocol { get; }
        /// <summary>Format LCN</summary>
        /// <param name="lcn">Number</param>
        /// <returns>Label</returns>
        string LCN(ushort lcn);
        /// <summary>Parse LCN</summary>
        /// <param name="lcn">Label</param>
        /// <param name="value">Number</param>
        /// <returns>Valid</returns>
        bool LCN(string lcn, out ushort value);
        /// <summary>Format Hertz</summary>
        /// <param name="hertz">Number</param>
        /// <returns>Label</returns>
        string Hertz(long hertz);
        /// <summary>Parse Hertz</summary>
        /// <param name="hertz">Label</param>
        /// <param name="value">Number</param>
        /// <returns>Valid</returns>
        bool Hertz(string hertz, out long value);
        /// <summary>Format BW</summary>
        /// <param name="bw">Number</param>
        /// <returns>Label</returns>
        string BW(int bw);
        /// <summary>Parse BW</summary>
        /// <param name="bw">Label</param>
        /// <param name="value">Number</param>
        /// <returns>Valid</returns>
        bool BW(string bw, out int value);
        /// <summary>Format Group</summary>
        /// <param name="group">Number</param>
        /// <returns>Label</returns>
        string Group(uint group);
        /// <summary>Parse Group</summary>
        /// <param name="group">Label</param>
        /// <param name="value">Number</param>
        /// <returns>Valid</returns>
        bool Group(string group, out uint value);
        /// <summary>Format User ID</summary>
        /// <param name="user">Number</param>
        /// <returns>Label</returns>
        string User(uint user);
        /// <summary>Parse User ID</summary>
        /// <param name="user">Label</param>
        /// <param name="value">Number</param>
        /// <returns>Valid</returns>
        bool User(string user, out uint value);
        /// <summary>Format Port RID</summary>
        /// <param name="user">Number</param>
        /// <returns>Label</returns>
        string Port(uint user);
        /// <summary>Parse Port RID</summary>
        /// <param name="user">Label</param>
        /// <param name="value">Number</param>
        /// <returns>Valid</returns>
        bool Port(string user, out uint value);
        /// <summary>Format Site</summary>
        /// <param name="site">Number</param>
        /// <returns>Label</returns>
        string Site(ushort site);
        /// <summary>Parse Site</summary>
        /// <param name="site">Label</param>
        /// <param name="value">Number</param>
        /// <returns>Valid</returns>
        bool Site(string site, out ushort value);
        /// <summary>Format System</summary>
        /// <param name="network">Number</param>
        /// <returns>Label</returns>
        string System(uint network);
        /// <summary>Parse System</summary>
        /// <param name="network">Label</param>
        /// <param name="value">Number</param>
        /// <returns>Valid</returns>
        bool System(string network, out uint value);
        /// <summary>Format Access</summary>
        /// <param name="access">Number</param>
        /// <returns>Label</returns>
        string Access(ushort access);
        /// <summary>Format date/time stamp</summary>
        /// <param name="stamp">UTC</param>
        /// <param name="grid">True for grid</param>
        /// <returns>Local time</returns>
        string Stamp(DateTime stamp, bool grid = false);
        /// <summary>Channel Type</summary>
        /// <param name="channel">Channel</param>
        /// <returns>Label</returns>
        string Type(Types.Channel channel);
        /// <summary>History Type</summary>
        /// <param name="history">History</param>
        /// <returns>Label</returns>
        string Type(Types.History history);
    }
}
