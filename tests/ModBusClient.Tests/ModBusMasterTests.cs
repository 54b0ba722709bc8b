/*
 * Exercises ModBusMaster against Device's coils and registers: CRC, connecting, bit and word reads
 * and writes, and the exception messages for a closed port, a bad address and a silent slave.
 */
using System;
using Xunit;

// The stand-in controller is shared by all tests
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ModBusClient.Tests
{
    public class ModBusMasterTests
    {
        [Fact]
        public void Crc16OfStandardFrame()
        {
            byte[] frame = { 0x01, 0x01, 0x00, 0x00, 0x00, 0x01 };
            // Pins CRC16's result for a read-coils frame: slave 1, function 1, address 0, quantity
            // 1.
            Assert.Equal(0xFDCA, new ModBusMaster().CRC16(frame, 6));
        }

        [Fact]
        public void ConnectReadsCoilAndDisconnects()
        {
            using (ModBusMaster mb = new ModBusMaster())
            {
                Assert.Equal("COM1", mb.AvailablePortStr(0));
                // An index equal to the port count is past the list, so Connect returns false
                // instead of throwing.
                Assert.False(mb.Connect(mb.AvailablePortCount()));
                Assert.True(mb.Connect(0));
                Assert.True(mb.IsOpen());
                Device.Coils[12] = true;
                // Slave 1 must match the slave number Device loaded, or the request times out.
                Assert.True(mb.RequestBit(1, 12));
                mb.Disconnect();
                Assert.False(mb.IsOpen());
            }
        }

        [Fact]
        public void SetBitSwitchesCoilOnAndOff()
        {
            using (ModBusMaster mb = new ModBusMaster())
            {
                mb.Connect(0);
                Assert.True(mb.SetBit(1, 30, true));
                Assert.True(mb.RequestBit(1, 30));
                Assert.True(mb.SetBit(1, 30, false));
                Assert.False(mb.RequestBit(1, 30));
            }
        }

        [Fact]
        public void WordsAreReadHighByteFirstAndWritten()
        {
            using (ModBusMaster mb = new ModBusMaster())
            {
                mb.Connect(0);
                Device.Holding[40] = 0x0102;
                Device.Input[40] = 0x0304;
                Device.Input[41] = 0x0506;
                Assert.Equal(new byte[] { 1, 2 }, mb.RequestWords(1, 40, 1, true));
                // Each word comes back high byte first, so two input registers give four bytes in
                // address order.
                Assert.Equal(new byte[] { 3, 4, 5, 6 }, mb.RequestWords(1, 40, 2, false));
                Assert.True(mb.SetWords(1, 41, 0x0A0B));
                Assert.Equal(new byte[] { 0x0A, 0x0B }, mb.RequestWords(1, 41, 1, true));
            }
        }

        [Fact]
        public void ErrorsReachCallerAsMessages()
        {
            using (ModBusMaster mb = new ModBusMaster())
            {
                Assert.Equal("Не установлено соединение с устройством", Assert.Throws<EModBusException>(() => mb.RequestWords(1, 0, 1, true)).Message);
                mb.Connect(0);
                // Registers 250..259 run past 256, so Device answers with exception code 2.
                Assert.Equal("Неправильный адрес", Assert.Throws<EModBusException>(() => mb.RequestWords(1, 250, 10, true)).Message);
                // Coil 300 is past Device's 256 entries, so it gets the same address error.
                Assert.Equal("Неправильный адрес", Assert.Throws<EModBusException>(() => mb.SetBit(1, 300, true)).Message);
                // Device stays silent for slave 2, so the master gives up with a timeout.
                Assert.Equal("Таймаут или сбой передачи", Assert.Throws<EModBusException>(() => mb.RequestBit(2, 0)).Message);
            }
        }
    }
}
