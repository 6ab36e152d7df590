/*
 * Tests that the marshalling adapter passes a tracer only the stated count of message bytes, and
 * that raw trace levels round up to the next hundred.
 */
using System.Text;
using Enterprise.AI.Interop;
using Enterprise.Pelnelix.Interfaces;
using Xunit;

public class TracerAdapterTests
{
    [Fact]
    public unsafe void DelegateHandsExactlyLengthBytesToTheTracerAtTheRoundedLevel()
    {
        var tracer = new RecordingTracer();
        WriteMessageDelegate write = new PelnelixTracerMarshallingAdapter(tracer).WriteMessage;
        fixed (byte* message = Encoding.UTF8.GetBytes("started; trailing bytes"))
        {
            // Length 7 cuts the text to "started", and level 250 is expected to reach Trace300.
            write((sbyte*)message, 7, 250u);
        }
        Assert.Equal((PelnelixTraceLevel.Trace300, "started"), Assert.Single(tracer.Messages));
    }

    [Theory]
    [InlineData(100u, PelnelixTraceLevel.Trace100)]
    [InlineData(101u, PelnelixTraceLevel.Trace200)]
    [InlineData(900u, PelnelixTraceLevel.Trace900)]
    [InlineData(901u, PelnelixTraceLevel.Trace1000)]
    public void LevelRoundsUpToTheNextHundred(uint level, PelnelixTraceLevel expected)
    {
        // Exact hundreds stay put, while 101 goes to Trace200 and 901 to Trace1000.
        Assert.Equal(expected, Module1.RoundTraceLevel(level));
    }
}
