/*
 * Checks that messages serialize with System.Text.Json under a $type tag naming the concrete class
 * and deserialize back to that class through their base type. It also checks that a tag not known
 * to that base is refused.
 */
using System.Text.Json;
using JalteMex.S890;
using Xunit;

namespace JalteMex.Tests;

public class MessagesTests
{
    [Fact]
    public void MsgBase_RoundTripsByTypeTag()
    {
        IMessages.MsgBase msg = new IMessages.MsgGetCellValue { PointNumber = 11 };
        string json = JsonSerializer.Serialize(msg);
        Assert.Contains("\"$type\":\"MsgGetCellValue\"", json);

        // Deserializing as the base type yields the derived class only because of the $type tag.
        var back = Assert.IsType<IMessages.MsgGetCellValue>(JsonSerializer.Deserialize<IMessages.MsgBase>(json));
        Assert.Equal(11, back.PointNumber);
    }

    [Fact]
    public void MsgAsyncBase_RoundTripsByTypeTag()
    {
        IMessages.MsgAsyncBase msg = new IMessages.MsgSetCellType { SurfaceArea = 25.5, StackNo = 3 };
        string json = JsonSerializer.Serialize(msg);

        var back = Assert.IsType<IMessages.MsgSetCellType>(JsonSerializer.Deserialize<IMessages.MsgAsyncBase>(json));
        Assert.Equal(25.5, back.SurfaceArea);
        Assert.Equal(3, back.StackNo);
    }

    [Fact]
    public void UnknownTypeTag_IsRefused()
    {
        // MsgSetCellType belongs under MsgAsyncBase, so as a MsgBase tag it is unknown and
        // System.Text.Json throws.
        Assert.Throws<JsonException>(() => JsonSerializer.Deserialize<IMessages.MsgBase>("{\"$type\":\"MsgSetCellType\"}"));
    }
}
