/*
 * Pins down Common's arithmetic and hex text helpers, and the text form of Msg, by exact expected
 * values.
 */
using System;
using System.Text;
using FenvoVel;
using Xunit;

namespace FactoryTest.Tests
{
    public class CommonRulesTests
    {
        [Fact]
        public void Checksums_TakeAnEndIndexAndWrap()
        {
            // The end index is exclusive, so indexes 1 and 2 give 2 + 3 = 5. An end past the array
            // still sums 200 + 100 = 300, which a byte keeps as 44.
            Assert.Equal(5, Common.COM_CheckSum(new byte[] { 1, 2, 3, 250 }, 1, 3));
            Assert.Equal(44, Common.COM_CheckSum(new byte[] { 200, 100 }, 0, 9));
            // 0x29B1 is the standard check value of CRC-16/CCITT-FALSE over the ASCII text
            // 123456789.
            Assert.Equal(0x29B1, Common.COM_Crc16(Encoding.ASCII.GetBytes("123456789"), 0, 9));
        }

        [Fact]
        public void HexConversions()
        {
            // Only the first count bytes are written, each as two upper-case hex digits followed
            // by a space.
            Assert.Equal("0A FF ", Common.COM_Bytes2String(new byte[] { 0x0A, 0xFF, 0x01 }, 2));
            // Separators and the trailing NUL are skipped, and a lone last digit is dropped.
            Assert.Equal("ABC", Common.COM_ByteStr2String("41 42-43\0"));
            Assert.Equal("A", Common.COM_ByteStr2String("414"));
        }

        /// <summary>
        /// Halves go to the even neighbour: 2.5 to 2, 3.5 to 4 and -3.5 to -4.
        /// </summary>
        [Theory]
        [InlineData(2.4f, 2)]
        [InlineData(2.7f, 3)]
        [InlineData(2.56f, 3)]
        [InlineData(2.5f, 2)]
        [InlineData(3.5f, 4)]
        [InlineData(-3.5f, -4)]
        public void Ftoi_RoundsHalvesToEven(float value, int expected)
        {
            Assert.Equal(expected, Common.COM_ftoi(value));
        }

        [Fact]
        public void Ftof_RoundsAtAPrecisionOfAtMostFourPlaces()
        {
            Assert.Equal(1.24f, Common.COM_ftof(1.235f, 2));
            // A precision of 6 is cut to 4 places.
            Assert.Equal(1.2346f, Common.COM_ftof(1.23456789f, 6));
        }

        [Fact]
        public void Msg_FormatsAsTimeTabTextAlsoThroughAnObject()
        {
            var time = new DateTime(2026, 12, 18, 9, 30, 0);
            object msg = new Msg(time, "text", MsgType.Information);
            // ToString is an override, so it applies even through an object reference.
            Assert.Equal(time + "\ttext\n", msg.ToString());
        }
    }
}
