/*
 * Checks Hart's frame building, frame parsing and field packing byte for byte, each call working
 * on buffers and offsets the caller supplies, with no port involved. Every checksum below is the
 * XOR of all bytes from the delimiter through the last data byte.
 */
using System.Linq;
using FenvoVel;
using Xunit;

namespace FactoryTest.Tests
{
    /// <summary>The frame and field rules that every HART command of the bench rests on.</summary>
    public class HartRulesTests
    {
        [Fact]
        public void BuildRequest_ShortAndLongAddressFrames()
        {
            var frame = new byte[300];
            // The frame is five preambles, delimiter 0x02, the address byte 0x41 sent as 0x01,
            // command 0 and byte count 0. Its checksum is 02^01^00^00 = 0x03.
            int len = Hart.HART_BuildRequest(frame, 5, (byte)0x41, 0, null, 0);
            Assert.Equal(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x02, 0x01, 0x00, 0x00, 0x03 }, frame.Take(len));

            // A five-byte address selects delimiter 0x82, and its first byte keeps only its low
            // six bits: 0xE6 becomes 0x26, just as 0x41 became 0x01 above. The checksum over 82 26
            // 11 22 33 44 82 02 01 02 is 0x63.
            len = Hart.HART_BuildRequest(frame, 5, new byte[] { 0xE6, 0x11, 0x22, 0x33, 0x44 }, 130, new byte[] { 1, 2 }, 2);
            Assert.Equal(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x82, 0x26, 0x11, 0x22, 0x33, 0x44, 0x82, 0x02, 0x01, 0x02, 0x63 }, frame.Take(len));
        }

        [Fact]
        public void ParseFrame_ReadsResponseCodeAndDataOfLongAndShortReplies()
        {
            var frame = new HartFrame();
            // The stray 0x00 before the preambles is skipped. Byte count 5 covers the two response
            // code bytes 00 40, which leaves three data bytes; the checksum is 0xFE.
            byte[] reply = { 0x00, 0xFF, 0xFF, 0xFF, 0x86, 0x26, 0x11, 0x22, 0x33, 0x44, 0x82, 0x05, 0x00, 0x40, 0xAA, 0xBB, 0xCC, 0xFE };
            Assert.True(Hart.HART_ParseFrame(frame, reply, reply.Length));
            Assert.Equal(new byte[] { 0x26, 0x11, 0x22, 0x33, 0x44 }, frame.address);
            Assert.Equal(new byte[] { 0x00, 0x40 }, frame.respCode);
            Assert.Equal(new byte[] { 0xAA, 0xBB, 0xCC }, frame.data.Take(3));

            // Two preambles suffice here. This short reply has delimiter 0x06 and checksum
            // 06^02^40 = 0x44.
            byte[] shortReply = { 0xFF, 0xFF, 0x06, 0x00, 0x00, 0x02, 0x40, 0x00, 0x44 };
            Assert.True(Hart.HART_ParseFrame(frame, shortReply, shortReply.Length));
            Assert.Equal(0x06, frame.delimiter);
            Assert.Equal(64, frame.respCode[0]);
        }

        [Fact]
        public void ParseFrame_RefusesBadChecksumAndSinglePreamble()
        {
            var frame = new HartFrame();
            byte[] badChecksum = { 0xFF, 0xFF, 0x06, 0x00, 0x00, 0x02, 0x40, 0x00, 0x45 };
            Assert.False(Hart.HART_ParseFrame(frame, badChecksum, badChecksum.Length));
            byte[] onePreamble = { 0xFF, 0x06, 0x00, 0x00, 0x02, 0x40, 0x00, 0x44 };
            // The same frame with only one preamble is refused.
            Assert.False(Hart.HART_ParseFrame(frame, onePreamble, onePreamble.Length));
        }

        [Fact]
        public void PackedAscii_PacksFourCharactersInThreeBytesAndBack()
        {
            var mem = new byte[12];
            Hart.HART_PutPackedASCII(mem, 0, "abcd", 3);
            // Packed ASCII stores 6 bits per character and raises lower case, so A to D are 1 to
            // 4. The bits 000001 000010 000011 000100 give 04 20 C4.
            Assert.Equal(new byte[] { 0x04, 0x20, 0xC4 }, mem.Take(3));
            Assert.Equal("ABCD", Hart.HART_PickPackedASCII(mem, 0, 3));

            Hart.HART_PutPackedASCII(mem, 0, "EDX7000-TOO-LONG", 6);
            // Six bytes hold eight characters, so longer text is cut.
            Assert.Equal("EDX7000-", Hart.HART_PickPackedASCII(mem, 0, 6));
            Hart.HART_PutPackedASCII(mem, 0, "TAG", 6);
            // The filler after a short text is dropped on reading.
            Assert.Equal("TAG", Hart.HART_PickPackedASCII(mem, 0, 6));
        }

        [Fact]
        public void Fields_AreMostSignificantByteFirst()
        {
            var mem = new byte[8];
            Hart.HART_PutInt24(mem, 0, 0x01ABCDEF);
            // Only the low three bytes are stored, so the 0x01 is lost.
            Assert.Equal(new byte[] { 0xAB, 0xCD, 0xEF }, mem.Take(3));
            Assert.Equal(0xABCDEF, Hart.HART_PickInt24(mem, 0));

            Hart.HART_PutInt32(mem, 0, 0x12345678);
            Assert.Equal(new byte[] { 0x12, 0x34, 0x56, 0x78 }, mem.Take(4));
            Assert.Equal(0x12345678, Hart.HART_PickInt32(mem, 0));

            Hart.HART_PutFloat(mem, 0, 4f);
            // 4.0 as a big-endian IEEE 754 single is 40 80 00 00.
            Assert.Equal(new byte[] { 0x40, 0x80, 0x00, 0x00 }, mem.Take(4));
            Assert.Equal(4f, Hart.HART_PickFloat(mem, 0));

            Hart.HART_PutDate(mem, 0, "2026-12-18");
            // The date is stored as day, month, then year less 1900, so 2026 becomes 126.
            Assert.Equal(new byte[] { 18, 12, 126 }, mem.Take(3));
            Assert.Equal("2026-12-18", Hart.HART_PickDate(mem, 0));
        }
    }
}
