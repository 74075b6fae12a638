/*
 * Round-trips settings through an ini file in a temporary directory. An existing key is read, then
 * an enum, a double and an int are written across two sections, saved, and read back by a fresh
 * instance.
 */
using System;
using System.IO;
using Xunit;

namespace JalteMex.Tests;

public class SAIConfigIniTests
{
    private enum Unit { Pa, bar, PSI }

    [Fact]
    public void Written_Saved_AndReadBackByNewInstance()
    {
        string dir = Directory.CreateTempSubdirectory().FullName;
        string fn = Path.Combine(dir, "test.ini");
        try
        {
            // Loading trims spaces around the '=', so the key is BaseName and the value is "old".
            File.WriteAllText(fn, "[Program]\nBaseName = old\n");
            var ini = new SAIConfigIni(fn, true);
            Assert.Equal("old", ini.Read("", "Program", "BaseName"));
            // The enum is stored by its member name, PSI, which Read turns back with Enum.Parse.
            ini.Write(Unit.PSI, "Program", "PUnit");
            // Invariant culture writes 1234.5 with a dot, so it reads back the same under any
            // culture.
            ini.Write(1234.5, "Program", "MaxP");
            ini.Write(7, "Other", "Address");
            ini.Save();

            var back = new SAIConfigIni(fn, true);
            Assert.Equal(Unit.PSI, back.Read(Unit.Pa, "Program", "PUnit"));
            Assert.Equal(1234.5, back.Read(0.0, "Program", "MaxP"));
            Assert.Equal(7, back.Read(1, "Other", "Address"));
            Assert.Equal("old", back.Read("", "Program", "BaseName"));
            // A missing key or a missing section returns the given default.
            Assert.Equal(42, back.Read(42, "Program", "Missing"));
            Assert.Equal(42, back.Read(42, "NoSection", "Address"));

            // With readFile false the file is ignored, so the default bar comes back even though
            // PSI is saved.
            Assert.Equal(Unit.bar, new SAIConfigIni(fn, false).Read(Unit.bar, "Program", "PUnit"));
        }
        finally
        {
            Directory.Delete(dir, true);
        }
    }
}
