/*
 * Tests Serial6301 against Device6301, which serves a pseudo-terminal linked as a COM file in the
 * working directory, with a different port number in each test. They cover connecting and reading
 * device info, command exchange, closing and reopening the port, wrong addresses and ports, and
 * the retry-then-disconnect path on a refused command.
 */
using System.Linq;
using Stubs;
using Xunit;

// Every test logs to the one static status log, and each device links its own COM file.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AEPRMon.Tests;

public class Serial6301Tests
{
    /// <summary>
    /// The instance only gives access to the static status log that Serial6301 is expected to write
    /// to; its dialog service is null.
    /// </summary>
    private static readonly MainWindowViewModel Log = new(null);

    [Fact]
    public void Connect_OnGivenPort_ReadsDeviceInfo()
    {
        // Port 201 and address 7 match on both sides, since the device answers only lines carrying
        // its own address.
        using var device = new Device6301(201, 7, "HW-B", "FW 2.10", "SN12345");
        var aepr = new Serial6301 { ComPortNumber = 201, Address = 7 };

        Assert.True(aepr.Connect());

        Assert.True(aepr.Connected);
        Assert.Equal("6301 AEPR", aepr.Model);
        Assert.Equal("HW-B", aepr.HWVersion);
        Assert.Equal("FW 2.10", aepr.FWVersion);
        Assert.Equal("SN12345", aepr.SerialNumber);
        Assert.Contains("AEPR: Connect on COM201", Log.StatusLog);
        // A second Connect on an already connected link is expected to return false.
        Assert.False(aepr.Connect());
    }

    [Fact]
    public void OutIn_Out_AndPortOpenClose_WhileConnected()
    {
        using var device = new Device6301(202, 3, "HW-A", "FW 1.00", "1");
        var aepr = new Serial6301 { ComPortNumber = 202, Address = 3 };
        Assert.True(aepr.Connect());

        Assert.True(aepr.OutIn("VER", out string ver));
        Assert.Equal("FW 1.00", ver);
        // Closing and reopening the port keeps the connection, as the following OutIn shows.
        Assert.True(aepr.ComClose());
        Assert.True(aepr.ComOpen());
        Assert.True(aepr.OutIn("ID", out string id));
        Assert.Equal("6301 AEPR", id);
        Assert.True(aepr.Out("HVER"));
        Assert.True(aepr.ComClose());
    }

    [Fact]
    public void ConnectDevice_WrongAddressOrNoPort()
    {
        using var device = new Device6301(203, 7, "HW-A", "FW 1.00", "1");
        var aepr = new Serial6301 { Address = 8 };
        aepr.Connect(); // no port given: only applies the port settings

        // Port 203 has a device, but at address 7, so nothing answers address 8. Port 204 has no
        // COM file, and ports 0 and 257 are expected to be refused as well.
        Assert.Equal(E_ConnectState.NO_INSTRUMENT, aepr.ConnectDevice(203));
        Assert.Equal(E_ConnectState.NO_PORT, aepr.ConnectDevice(204));
        Assert.Equal(E_ConnectState.NO_PORT, aepr.ConnectDevice(0));
        Assert.Equal(E_ConnectState.NO_PORT, aepr.ConnectDevice(257));
        Assert.False(aepr.Connected);
    }

    [Fact]
    public void NegativePort_ConnectsNothing()
    {
        // Counting before and after shows that a Connect failing on the default port logs nothing.
        int logged = Log.StatusLog.Count;
        var aepr = new Serial6301();

        Assert.False(aepr.Connect());

        Assert.False(aepr.Connected);
        Assert.Equal(logged, Log.StatusLog.Count);
        Assert.False(aepr.OutIn("ID", out string reply));
        Assert.Equal("", reply);
    }

    [Fact]
    public void OutIn_RefusedCommand_TriesThreeTimes_ThenDisconnects()
    {
        using var device = new Device6301(205, 1, "HW-A", "FW 1.00", "1");
        // Address keeps its default, and Connect succeeding shows that the device at address 1
        // answered it.
        var aepr = new Serial6301 { ComPortNumber = 205 };
        Assert.True(aepr.Connect());
        int logged = Log.StatusLog.Count;

        // The device answers ERR to BOGUS. Three logged attempts, each starting with "Err:
        // BOGUS-", are expected before the link gives up.
        Assert.False(aepr.OutIn("BOGUS", out string reply));

        Assert.Contains("ERR", reply);
        Assert.Equal(3, Log.StatusLog.Skip(logged).Count(m => m.StartsWith("Err: BOGUS-")));
        // After the failure the link counts as disconnected, so Out is refused too.
        Assert.False(aepr.Connected);
        Assert.False(aepr.Out("ID"));
    }
}
