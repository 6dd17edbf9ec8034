// Tests of RRSOAP: RRSOAP.SOAP against the web-service stand-in (stubs/RRServer) on a free loopback port.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using RRSOAP;
using Types;
using Xunit;

/// <summary>
/// xUnit builds a new instance for each test, so every test gets a fresh server on a new port and
/// empty journal and error lists, and Dispose closes that server.
/// </summary>
public class RRSOAPTests : IDisposable
{
	readonly HttpListener server;
	readonly Store given = new Store(Origins.Local) { Username = "tester", Password = "secret" };
	readonly List<string> journal = new List<string>();
	readonly List<string> errors = new List<string>();

	public RRSOAPTests()
	{
		// Binding a listener to port 0 lets the system pick a free loopback port, which is read
		// and then released so the server can take it.
		var probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		server = RRServer.Server.Start(port, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample.xml"));
		// The SOAP address can only be set once the port is known, so it is filled in after the
		// server starts.
		given.SOAP = "http://127.0.0.1:" + port + "/soap/index.php";
	}

	public void Dispose()
	{
		server.Close();
	}

	[Fact]
	public async Task DownloadSystemFillsTheStoreWithSystemSitesChannelsAndGroups()
	{
		var soap = new SOAP(given);
		// journal.Add and errors.Add are passed as the callbacks, so the asserts below read what
		// the download reported.
		await soap.DownloadSystem(9001, given.Sets, journal.Add, errors.Add);

		Assert.Empty(errors);
		// The two counts at the end of the line match the two sites and three groups asserted
		// below.
		Assert.Equal(new[] { "9001 Sample County P25 2 3" }, journal);
		Types.System system = Assert.Single(soap.Store.Systems[Protocols.APCOP25].Values);
		Assert.Equal(0xBEE001A3u, system.ID);
		Assert.Equal(9001, system.SID);
		Assert.Equal("Sample County P25", system.Label);
		// P25 site keys are RFSS << 8 | site number; channels are numbered through the band plan
		Assert.Equal(new ushort[] { 0x101, 0x102 }, system.Sites.Keys.OrderBy(k => k));
		Site north = system.Sites[0x101];
		Assert.Equal("North Hill", north.Label);
		Assert.Equal(new ushort[] { 1, 41, 81 }, north.Channels.Keys.OrderBy(k => k));
		Assert.Equal(851012500L, north.Channels[1].Hertz);
		Assert.Equal(2, system.Sites[0x102].Channels.Count);
		Assert.Equal(new uint[] { 101, 201, 301 }, system.Groups.Keys.OrderBy(k => k));
		Group fire = system.Groups[201];
		Assert.Equal("Fire Dispatch", fire.Label);
		Assert.Equal("FD DISP", fire.Tag);
		Assert.Equal("Fire Dispatch, Fire-Tac", fire.Use);
	}

	[Fact]
	public async Task DownloadNetworkFindsEverySystemSharingTheP25SystemId()
	{
		var soap = new SOAP(given);
		List<Types.System> found = null;
		// The found systems come back only through the callback; the last assert shows they are
		// not added to the store's networks.
		await soap.DownloadNetwork(0xBEE001A3, Protocols.APCOP25, given.Sets, list => found = list, errors.Add);

		Assert.Empty(errors);
		Assert.Equal(new[] { 9001, 9002 }, found.Select(s => s.SID).OrderBy(s => s));
		Assert.Equal(new[] { 0x92A3C1A3u, 0xBEE001A3u }, found.Select(s => s.ID).OrderBy(s => s));
		Assert.All(soap.Store.Systems.Values, networks => Assert.Empty(networks));
	}

	[Fact]
	public async Task UnknownSystemIdIsReportedOnceAndLeavesTheStoreUnchanged()
	{
		var soap = new SOAP(given);
		await soap.DownloadSystem(4242, given.Sets, journal.Add, errors.Add);

		Assert.Contains("4242", Assert.Single(errors));
		Assert.Empty(journal);
		Assert.All(soap.Store.Systems.Values, networks => Assert.Empty(networks));
	}
}
