/*
 * Runs frames through AsciiScale, MemoryDatabase and MemoryTable together, then checks the scale
 * type, display text, sequence numbers and stored rows. A second case checks that a rejected frame
 * still fills both out parameters.
 */
using System.Text;
using DralaRex.Utility;
using Xunit;

namespace Example.Tests
{
    public class ChainTests
    {
        [Fact]
        public void FramesLandInTheTableWithTheirOwnSequenceNumbers()
        {
            var table = new MemoryTable("WeightTable", "ASCII");
            IProcessesScaleData scale = new AsciiScale(new MemoryDatabase(table));
            // Keeps the exact objects ProcessesData returned, so the stored values can be compared
            // against them.
            var inserted = new IStruct[2];
            var frames = new[] { "01,12.50", "02,3" };
            for (int i = 0; i < frames.Length; i++)
            {
                var scaleInfo = new ScaleInfo();
                Assert.True(scale.ProcessesData(Encoding.ASCII.GetBytes(frames[i]), ref scaleInfo, out inserted[i], out _));
                Assert.Equal("ASCII", scaleInfo.ScaleType);
                string display = "";
                var sequenceNumber = scale.GenerateSequenceNumber((IScaleDataStruct)inserted[i], scaleInfo);
                Assert.True(scale.InsertData(inserted[i], sequenceNumber, scaleInfo, ref display));
                Assert.Equal($"WeightTable: inserted {sequenceNumber}", display);
            }
            // The counter runs across scale numbers, so scale "02" gets 0002 rather than 0001. The
            // check also expects the keys in insertion order.
            Assert.Equal(new[] { "ASCII-01-0001", "ASCII-02-0002" }, table.Rows.Keys);
            Assert.Equal(inserted, table.Rows.Values);
        }

        [Fact]
        public void UnparsableFrameReturnsFalseWithBothOutputsSet()
        {
            // No tables are given because parsing fails before any insert.
            IProcessesScaleData scale = new AsciiScale(new MemoryDatabase());
            var scaleInfo = new ScaleInfo();
            Assert.False(scale.ProcessesData(Encoding.ASCII.GetBytes("01;x"), ref scaleInfo, out var dataStruct, out var outdata));
            Assert.NotNull(dataStruct);
            Assert.NotNull(outdata);
        }
    }
}
