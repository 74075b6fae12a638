/*
 * Tests the setting parameter classes. Text entry is parsed into Value, with validation errors
 * reported on Text. Limits are checked exactly at their bounds, and the limit and tooltip texts
 * are built. The enum choice parameter keeps value and selected item in step, and boolean and
 * string parameters show their texts.
 */
using System;
using System.Linq;
using JalteMex.Param;
using Xunit;

namespace JalteMex.Tests;

public class ParamTests
{
    private enum Mode { A, B, C }

    /// <summary>
    /// Errors are read as messages from the Text property, where the parameters report them.
    /// </summary>
    private static string[] Errors(ParamBase<int> p) => p.GetErrors("Text").Select(e => e.ErrorMessage).ToArray();
    private static string[] Errors(ParamBase<double> p) => p.GetErrors("Text").Select(e => e.ErrorMessage).ToArray();

    [Fact]
    public void ParamI_TextEntry_SetsValueOrError()
    {
        // The last four arguments are the limits: minimum 1 with >= and maximum 99 with <=. The
        // fifth text is the hint.
        var p = new ParamI(5, "Addr", "", "Address", "Device Address", 1, ">=", 99, "<=");
        Assert.False(p.HasErrors);

        p.Text = "42";
        Assert.Equal(42, p.Value);
        Assert.Empty(Errors(p));

        // Empty text is expected to keep the last value, 42, and only flag an error.
        p.Text = "";
        Assert.Equal(42, p.Value);
        Assert.Equal(new[] { "Value is required!" }, Errors(p));

        // Text that is not a number is expected to set int.MinValue alongside the format error.
        p.Text = "abc";
        Assert.Equal(int.MinValue, p.Value);
        Assert.Equal(new[] { "Incorrect numeric format!" }, Errors(p));

        p.Text = "150";
        Assert.Equal(150, p.Value);
        Assert.Equal(new[] { "Out of limits: X >= 1, X <= 99" }, Errors(p));

        // 150.5 is expected to be taken as 150 and fail the limit, not the format check.
        p.Text = "150.5";
        Assert.Equal(150, p.Value);
        Assert.Equal(new[] { "Out of limits: X >= 1, X <= 99" }, Errors(p));

        p.Text = "7";
        Assert.Equal(7, p.Value);
        Assert.False(p.HasErrors);
    }

    [Fact]
    public void ParamF_TextEntry_ReadsCommaOrDot_AndMarksBadText()
    {
        var p = new ParamF(1.0, "Th", "", "Threshold", "", 0, ">=", 10, "<");

        // Both decimal separators are expected to parse: "2,5" gives 2.5 and "3.25" gives 3.25.
        p.Text = "2,5";
        Assert.Equal(2.5, p.Value);
        p.Text = "3.25";
        Assert.Equal(3.25, p.Value);
        Assert.False(p.HasErrors);

        p.Text = "";
        Assert.Equal(3.25, p.Value);
        Assert.Equal(new[] { "Value is required!" }, Errors(p));

        // For the double parameter, unparsable text is expected to set NaN.
        p.Text = "x1";
        Assert.True(double.IsNaN(p.Value));
        Assert.Equal(new[] { "Incorrect numeric format!" }, Errors(p));

        // 10 fails because the maximum comparison is strict, X < 10.
        p.Text = "10";
        Assert.Equal(10.0, p.Value);
        Assert.Equal(new[] { "Out of limits: X >= 0, X < 10" }, Errors(p));
    }

    [Fact]
    public void ParamS_TextEdit_SetsValue()
    {
        var p = new ParamS("old", "Name", "", "Base Name", "");
        p.Text = "new";
        Assert.Equal("new", p.Value);
        Assert.Equal("new", p.Text);
    }

    [Theory]
    [InlineData(">=", null, true)]
    [InlineData(">", null, false)]
    [InlineData(null, "<=", true)]
    [InlineData(null, "<", false)]
    [InlineData(null, null, true)]
    public void ValidateLimit_AtTheBound(string minComp, string maxComp, bool ok)
    {
        // Value 0 sits on both bounds, so inclusive comparisons pass, strict ones fail, and a null
        // comparison sets no bound. ValidateLimit returns an empty string when the value passes.
        var p = new ParamI(0, "", "", "", "", 0, minComp, 0, maxComp);
        Assert.Equal(ok, p.ValidateLimit(0) == string.Empty);
    }

    [Fact]
    public void Limit_AndToolTip_Texts()
    {
        // ToolTip is the hint, a newline, then the limit text.
        var both = new ParamI(1, "", "", "", "Device Address", 1, ">=", 99, "<=");
        Assert.Equal("X >= 1, X <= 99", both.Limit);
        Assert.Equal("Device Address\nX >= 1, X <= 99", both.ToolTip);

        // With only a maximum, the limit text has one part; with an empty hint, the tooltip is
        // just that part.
        var maxOnly = new ParamF(1, "", "", "", "", new ParamLimits<double> { MaxVal = 10, MaxComp = "<" });
        Assert.Equal("X < 10", maxOnly.Limit);
        Assert.Equal("X < 10", maxOnly.ToolTip);

        var none = new ParamI(1, "", "", "", "Hint only", new ParamLimits<int>());
        Assert.Equal("Hint only", none.ToolTip);
        Assert.Equal("Hint only", new ParamS("x", "", "", "", "Hint only").ToolTip);
    }

    [Fact]
    public void ParamC_KeepsValueAndItemInStep()
    {
        // Mode.B is the second value, so the starting text is "b".
        var p = new ParamC(Mode.B, "M", "", "Mode", "", new[] { "a", "b", "c" }, new Enum[] { Mode.A, Mode.B, Mode.C });
        Assert.Equal("b", p.Text);

        p.Value = Mode.C;
        Assert.Same(p.Items[2], p.SItem);

        p.SItem = p.Items[0];
        Assert.Equal(Mode.A, p.Value);

        // A value outside the list is expected to leave the parameter on Mode.A with text "a".
        p.Value = (Mode)7;
        Assert.Equal(Mode.A, p.Value);
        Assert.Equal("a", p.Text);

        // The copy is independent: changing it leaves the source at Mode.A.
        var copy = new ParamC(p);
        copy.Value = Mode.B;
        Assert.Equal(Mode.A, p.Value);
    }

    [Fact]
    public void ParamC_RefusesDefaultNotInList()
    {
        // A default missing from the values is expected to throw a plain Exception whose message
        // names it.
        var ex = Assert.Throws<Exception>(() => new ParamC(Mode.C, "M", "", "", "", new[] { "a" }, new Enum[] { Mode.A }));
        Assert.Contains("C", ex.Message);
    }

    [Fact]
    public void BoolParams_ShowTheirTexts()
    {
        // Each boolean kind shows its own true and false words, and the copy constructors keep the
        // value.
        Assert.Equal("True", new ParamB(true, "", "", "", "").Text);
        Assert.Equal("Off", new ParamOn(false, "", "", "", "").Text);
        var wet = new ParamWet(true, "", "", "", "");
        Assert.Equal("Wet", wet.Text);
        wet.Value = false;
        Assert.Equal("Dry", new ParamWet(wet).Text);
        Assert.Equal("Open", new ParamTFString(true, "", "", "", "", "Open", "Closed").Text);
        Assert.Equal("Closed", new ParamTFString(new ParamTFString(false, "", "", "", "", "Open", "Closed")).Text);
        Assert.Equal("text", new ParamS("text", "", "", "", "").Text);
    }
}
