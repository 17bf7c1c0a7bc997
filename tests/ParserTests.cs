/*
 * Unit tests feed single reply lines to a Parser bound to a fresh Master and then check the
 * Master's fields, getters and events, with no serial port involved. xUnit creates the class anew
 * for each test, so the constructor gives every test its own Master and Parser. Malformed lines
 * are expected either to be dropped without effect or to throw ParserException. One test sets the
 * private paramIOActive flag by reflection to show that a reply that fails to parse still leaves
 * the Master idle.
 */
using System;
using System.Reflection;
using IOLMaster;
using Xunit;

namespace Tests
{
    public class ParserTests
    {
        readonly Master master = new Master();
        readonly Parser parser;

        public ParserTests()
        {
            parser = new Parser(master);
        }

        [Fact]
        public void ModeReportsRaiseTheModeAndDropUnparseableOnes()
        {
            // Starting at 99 makes a missing event visible as a failed assert.
            uint mode = 99;
            master.IOLModeChangedEvent += (s, e) => mode = ((IOLModeChangedEventArgs)e).State;
            parser.Parse("MODE=4");
            Assert.Equal(4u, mode);
            // An unparseable value raises no event, so mode stays 4.
            parser.Parse("MODE=x");
            Assert.Equal(4u, mode);
        }

        [Fact]
        public void DevInfoFillsTheMasterOnlyWithNineFields()
        {
            // Of the nine fields, the fourth and fifth give input and output bit counts (32, 16)
            // and the eighth and ninth give vendor and device ID (815, 41).
            parser.Parse("DEVINFO=[20,2,2,32,16,1,1,815,41]");
            Assert.Equal(815u, master.vendorID);
            Assert.Equal(41u, master.deviceID);
            Assert.Equal(32u, master.pdInBits);
            Assert.Equal(16u, master.pdOutBits);
            // An eight-field line changes nothing, so deviceID still holds 41.
            parser.Parse("DEVINFO=[20,2,2,32,16,1,1,815]");
            Assert.Equal(41u, master.deviceID);
        }

        [Fact]
        public void GetParamRepliesCarryIndexSubindexAndBytes()
        {
            IOLParamReadFinishedEventArgs read = null;
            master.IOLParamReadFinishedEvent += (s, e) => read = (IOLParamReadFinishedEventArgs)e;
            // The bracketed numbers become Index 96 and SubIndex 0, and each hex pair becomes one
            // data byte.
            parser.Parse("GETPARAM[96][0]=[03,E8,FF,38,64]");
            Assert.Equal(96u, read.Index);
            Assert.Equal(0u, read.SubIndex);
            Assert.Equal(new byte[] { 0x03, 0xE8, 0xFF, 0x38, 0x64 }, read.Data);
            // a reply that fails to parse still ends the outstanding request
            var outstanding = typeof(Master).GetField("paramIOActive", BindingFlags.NonPublic | BindingFlags.Instance);
            // The flag is set by hand as if a request were outstanding, so ParamIdle can show that
            // it was cleared despite the exception.
            outstanding.SetValue(master, true);
            Assert.Throws<ParserException>(() => parser.Parse("GETPARAM[96][0]=[03,ZZ]"));
            Assert.True(master.ParamIdle());
            outstanding.SetValue(master, true);
            // Here the malformed part sits between the brackets rather than in the data.
            Assert.Throws<ParserException>(() => parser.Parse("GETPARAM[96]x[0]=[03]"));
            Assert.True(master.ParamIdle());
        }

        [Fact]
        public void ErrGetParamReturnsItsStatus()
        {
            CommandReturnEventArgs ret = null;
            master.CommandReturnEvent += (s, e) => ret = (CommandReturnEventArgs)e;
            // The ERR line splits into the command text and a trailing status number, 21.
            parser.Parse("ERR GETPARAM[321][0] 21");
            Assert.Equal(CommandReturnEventArgs.ERR, ret.Type);
            Assert.Equal("GETPARAM[321][0]", ret.Command);
            Assert.Equal(21u, ret.Status);
        }

        [Fact]
        public void PdinStoresBytesAndRaisesAPendingEventOnce()
        {
            int pending = 0;
            master.IOLEventPendingEvent += (s, e) => pending++;
            // The trailing 1 flags a pending event; two flagged lines in a row raise the event
            // once, while pdIn takes the newest bytes.
            parser.Parse("PDIN=[04,B0,10,08],1");
            parser.Parse("PDIN=[04,B1,10,08],1");
            Assert.Equal(new byte[] { 0x04, 0xB1, 0x10, 0x08 }, master.pdIn);
            Assert.Equal(1, pending);
            // An unflagged PDIN line leaves pdIn as it was, so B1 from the line before remains.
            parser.Parse("PDIN=[04,B0,10,08]");
            Assert.Equal(0xB1, master.pdIn[1]);
            // an EV reply that fails to parse still ends the query
            parser.Parse("EV=[1,2]");
            // With the query ended by the EV line, the next flagged PDIN raises a second event.
            parser.Parse("PDIN=[04,B0,10,08],1");
            Assert.Equal(2, pending);
        }

        [Fact]
        public void ProcessOutputTakesWholeBytesForItsBitWidth()
        {
            // The fifth field, 4, sets four process output bits.
            parser.Parse("DEVINFO=[20,2,2,32,4,1,1,815,41]");
            // The ID reply connects the master; its startup commands find no port here.
            Assert.Throws<InvalidOperationException>(() => parser.Parse("ID=\"DC-IOLINK\""));
            parser.Parse("MODE=4");
            var outputs = new byte[1];
            // 4 bits take one byte: the length passes, and only the send finds no port
            Assert.Equal("Port not initialized", Assert.Throws<InvalidOperationException>(() => master.SetPDOut(ref outputs)).Message);
        }

        [Fact]
        public void CountersCycleTimeAndTestMode()
        {
            // The four values map in order to read total, write total, read errors and write
            // errors; a three-value line throws.
            parser.Parse("ERRCNT=[10,20,1,2]");
            Assert.Equal(new uint[] { 10, 20, 1, 2 },
                new[] { master.GetReadTotal(), master.GetWriteTotal(), master.GetReadErrors(), master.GetWriteErrors() });
            Assert.Throws<ParserException>(() => parser.Parse("ERRCNT=[10,20,1]"));

            parser.Parse("DEMOCTIME=1.25");
            Assert.Equal(1.25f, master.GetDemoCycleTime());

            parser.Parse("TESTMODE=1");
            Assert.True(master.GetEMCTestActive());
            parser.Parse("TESTMODE=0");
            Assert.False(master.GetEMCTestActive());
        }

        [Fact]
        public void EventsReadCodeTypeInstanceMode()
        {
            IOLEventReceivedEventArgs ev = null;
            master.IOLEventReceivedEvent += (s, e) => ev = (IOLEventReceivedEventArgs)e;
            // Fields are read as code, type, instance and mode, so type 2 equals WARNING and mode
            // 3 equals APPEARS.
            parser.Parse("EV=[35840,2,4,3]");
            Assert.Equal(new uint[] { 35840, IOLEventReceivedEventArgs.WARNING, 4, IOLEventReceivedEventArgs.APPEARS },
                new[] { ev.Code, ev.Type, ev.Instance, ev.Mode });
        }
    }
}
