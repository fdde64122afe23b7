/*
 * Drives the bench's HART commands over a pty, both to the HartBoard program that Device starts
 * and to a bare line that the test answers itself. Each command leaves its results in static
 * fields: PubData.HartParam, Hart.mHartFrame and Hart.mRespLen. The asserts therefore read those
 * fields right after each call, and the tests only hold when run one at a time.
 */
using System.IO.Ports;
using System.Text;
using System.Threading.Tasks;
using FenvoVel;
using Xunit;
using Bench = global::FactoryTest.FactoryTest;

namespace FactoryTest.Tests
{
    /// <summary>The window's HART commands against the board stand-in, and the ways an exchange fails.</summary>
    public class BoardTests
    {
        [Fact]
        public void HartCommands_WriteTheSerialNumbersThatTheBoardThenHolds()
        {
            using (var board = Device.Board("/dev/ttyUSB90"))
            {
                // These are HART's line settings: 1200 baud and odd parity, while Device.Uart
                // fixes 8 data bits and one stop bit.
                var uart = board.Uart(1200, Parity.Odd);
                // Command 0 fills longAddr, which the asserts below and the DoCommand call in the
                // next test use.
                Assert.True(Bench.HartCmd0(uart));
                Assert.Equal(new byte[] { 0x26, 0x51, 0x00, 0x30, 0x51 }, PubData.HartParam.longAddr);
                Assert.Equal(0x3051, PubData.HartParam.devID);
                Assert.Equal(3, PubData.HartParam.hwVer);
                Assert.True(Bench.HartCmd130(uart));
                Assert.Equal("S00000000001", PubData.HartParam.sensorSN);

                Assert.True(Bench.HartCmd131(uart, "B0001"));
                Assert.True(Bench.HartCmd125(uart, "B0001"));
                Assert.True(Bench.HartCmd18(uart, "Edx7000"));
                // This is cleared so that the next command 130 must fill boardSN itself; a value
                // left over from the write would otherwise pass the assert.
                PubData.HartParam.boardSN = null;
                Assert.True(Bench.HartCmd130(uart));
                Assert.Equal("B0001", PubData.HartParam.boardSN);
                Assert.Equal("B0001", PubData.HartParam.devSN);
                Assert.Equal(20240101, PubData.HartParam.buildVer);
                // The board logs the tag in upper case because packed ASCII holds no lower-case
                // letters, as the HART rules tests show.
                Assert.Contains("user SN = B0001", board.Log);
                Assert.Contains("tag = EDX7000, descriptor = EDX7000", board.Log);
            }
        }

        [Fact]
        public void DoCommand_FailsOnAnErrorCodeOrWhenNoBoardAnswers()
        {
            Uart uart;
            using (var board = Device.Board("/dev/ttyUSB90"))
            {
                uart = board.Uart(1200, Parity.Odd);
                Assert.True(Bench.HartCmd0(uart));
                // Command 99 gets an answer that carries response code 64, and DoCommand still
                // returns false.
                Assert.False(Hart.DoCommand(uart, PubData.HartParam.longAddr, 99, null, 0));
                Assert.Equal(64, Hart.mHartFrame.respCode[0]);
                Assert.False(Hart.DoCommandOta(uart, 0, 99, null, 0));
                // A long address that differs from the board's gets no reply, so nothing is
                // received and mRespLen stays 0.
                Assert.False(Hart.DoCommand(uart, new byte[] { 0x26, 0x51, 0, 0, 0 }, 130, null, 0));
                Assert.Equal(0, Hart.mRespLen);
            }
            // Disposing the board killed socat and deleted the pty link, so the same Uart can no
            // longer reach a board.
            Assert.False(Bench.HartCmd0(uart));
        }

        [Fact]
        public void DoCommand_FailsOnAReplyWithABadChecksum()
        {
            using (var line = Device.Line("/dev/ttyUSB91", "/tmp/ttyUSB91.board"))
            using (var peer = new SerialPort("/tmp/ttyUSB91.board") { ReadTimeout = 5000 })
            {
                peer.Open();
                // This is a short ack frame with a wrong last byte: the XOR of 06 00 00 02 00 00
                // is 0x04, not 0x05.
                var reply = new byte[] { 0xFF, 0xFF, 0xFF, 0x06, 0x00, 0x00, 0x02, 0x00, 0x00, 0x05 };
                var device = Task.Run(() =>
                {
                    // Each of the two tries sends the 10-byte command 0 request.
                    for (int answered = 0; answered < 2; answered++)
                    {
                        // The request is drained before answering: 5 preambles plus delimiter,
                        // address, command, byte count and checksum make 10 bytes.
                        for (int i = 0; i < 10; i++) peer.ReadByte();
                        peer.Write(reply, 0, reply.Length);
                    }
                });
                Assert.False(Bench.HartCmd0(line.Uart(1200, Parity.Odd)));
                // Both tries must have run, so the task finishes soon after HartCmd0 gives up.
                Assert.True(device.Wait(1000));
                // The whole reply was read; only its checksum made the command fail.
                Assert.Equal(reply.Length, Hart.mRespLen);
            }
        }
    }
}
