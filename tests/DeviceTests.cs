/*
 * Unit tests for CRG, reached through EncodingProbe, a subclass that exposes its protected value
 * encoders. xUnit builds a fresh Master, TestView and probe for each test. The encoder tests check
 * byte forms and the bounds that throw, the SetCyclic test reads back what the device pushed into
 * the view, and the last test feeds reply lines to a Parser on the same Master.
 */
using System;
using System.Text;
using IOLMaster;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Hands Device's protected encoders to the tests.
    /// </summary>
    class EncodingProbe : CRG
    {
        public EncodingProbe(Master master, IViewCRG view) : base(master, view) { }
        public byte[] Pos(float pos) => __PosToByte(pos);
        public byte[] Dist(float dist) => __DistToByte(dist);
        public byte[] Force(byte force) => __ForceToByte(force);
        public byte[] RTO(byte rto, byte max) => __RTOToByte(rto, max);
    }

    public class DeviceTests
    {
        readonly TestView view = new TestView();
        readonly Master master = new Master();
        readonly EncodingProbe device;

        public DeviceTests()
        {
            device = new EncodingProbe(master, view);
        }

        [Fact]
        public void PositionsRoundHalfAwayFromZeroInHundredths()
        {
            // 12.345 is 1234.5 hundredths, rounded away from zero to 1235 = 0x04D3; -0.127 gives
            // -13, which is 0xFFF3 as big-endian 16-bit two's complement.
            Assert.Equal(new byte[] { 0x04, 0xD3 }, device.Pos(12.345f));
            Assert.Equal(new byte[] { 0xFF, 0xF3 }, device.Pos(-0.127f));
            Assert.Throws<OverflowException>(() => device.Pos(327.67f));
        }

        [Fact]
        public void DistancesAreUnsignedHundredthsUpTo255()
        {
            // 1.5 gives 150 = 0x96 and 2.55 gives 255; zero and 256 hundredths both throw, so only
            // 1 to 255 hundredths pass.
            Assert.Equal(new byte[] { 0x00, 0x96 }, device.Dist(1.5f));
            Assert.Equal(new byte[] { 0x00, 0xFF }, device.Dist(2.55f));
            Assert.Throws<OverflowException>(() => device.Dist(0f));
            Assert.Throws<OverflowException>(() => device.Dist(2.56f));
        }

        [Fact]
        public void ForceAndRTOHaveInclusiveUpperBounds()
        {
            Assert.Equal(new byte[] { 100 }, device.Force(100));
            Assert.Throws<OverflowException>(() => device.Force(101));
            // The RTO bound is the second argument: 200 with limit 200 passes, while 101 with
            // limit 100 throws.
            Assert.Equal(new byte[] { 200 }, device.RTO(200, 200));
            Assert.Throws<OverflowException>(() => device.RTO(101, 100));
        }

        [Fact]
        public void ChecksumIsCrc32Mpeg2OverLittleEndianWordsAndChains()
        {
            // Each word is read little-endian, so "4321" "8765" is CRC-32/MPEG-2 of "12345678".
            byte[] data = Encoding.ASCII.GetBytes("43218765");
            Assert.Equal(0x49E3C2FBu, device.ChecksumCreate(ref data, 0, 8, 0xFFFFFFFF));
            uint first = device.ChecksumCreate(ref data, 0, 4, 0xFFFFFFFF);
            // Resuming at offset 4 from the first half's result must match the one-pass value,
            // here with a count of 100 that runs past the eight bytes.
            Assert.Equal(0x49E3C2FBu, device.ChecksumCreate(ref data, 4, 100, first));

            byte[] tail = { 1, 2, 3, 4, 5, 6 };
            byte[] padded = { 1, 2, 3, 4, 5, 6, 0, 0 };
            // Six bytes give the same checksum as those bytes padded with two zeros, so a short
            // last word counts as zero-filled.
            Assert.Equal(device.ChecksumCreate(ref padded, 0, 8, 0), device.ChecksumCreate(ref tail, 0, 6, 0));
        }

        [Fact]
        public void CyclicDataDecodesStatePositionSwitchesAndFlags()
        {
            // Position is bytes 0-1, signed hundredths (0x04B0 = 1200 gives 12.00). The switches
            // are bits 4-7 of byte 2 (0x50 sets bits 4 and 6). Byte 3 carries the four flags in
            // its high nibble and the grip state (8 is HOLDING) below them.
            device.SetCyclic(new byte[] { 0x04, 0xB0, 0x50, 0x08 });
            Assert.Equal(GripState.HOLDING, view.GripState);
            Assert.Equal(12.00f, view.Position);
            Assert.Equal(new[] { true, false, true, false }, view.Switches);
            Assert.Equal(new[] { false, false, false, false }, view.Flags);

            device.SetCyclic(new byte[] { 0xFF, 0x38, 0x80, 0xF0 });
            Assert.Equal(GripState.FAULT, view.GripState);
            Assert.Equal(-2.00f, view.Position);
            Assert.Equal(new[] { false, false, false, true }, view.Switches);
            Assert.Equal(new[] { true, true, true, true }, view.Flags);

            device.SetCyclic(new byte[] { 0, 0, 0, 0x00 });
            Assert.Equal(GripState.NOT_INITIALIZED, view.GripState);
            Assert.Throws<ArgumentOutOfRangeException>(() => device.SetCyclic(new byte[] { 0, 0, 0, 0x03 }));
        }

        [Fact]
        public void QueryRepliesReachTheView()
        {
            var parser = new Parser(master);
            parser.Parse("DEMOCTIME=812.5");
            Assert.Equal(812.5f, view.Last["SetDemoCycleTime"]);
            parser.Parse("ERRCNT=[10,20,1,2]");
            Assert.Equal(new uint[] { 10, 20, 1, 2 }, view.Last["SetErrorCount"]);
            // GetTestConfig asks (and fails here, with no link) until the TESTMODE reply ends the pending query
            Assert.Throws<InvalidOperationException>(() => device.GetTestConfig());
            device.GetTestConfig();
            parser.Parse("TESTMODE=1");
            Assert.Equal(true, view.Last["SetEMCTestActive"]);
            Assert.Throws<InvalidOperationException>(() => device.GetTestConfig());
            parser.Parse("DQ=1");
            Assert.Equal(true, view.Last["SetDQ"]);
        }
    }
}
