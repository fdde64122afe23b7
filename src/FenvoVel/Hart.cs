/*
 * Builds and parses HART-style serial frames for the device under test and runs one request–reply
 * exchange over a Uart. A request is assembled in the static mRequestBuf by one of the
 * HART_BuildRequest overloads and sent. The reply is read into mRespBuf, and HART_ParseFrame walks
 * it with a byte-by-byte state machine that fills the shared mHartFrame. After a true return,
 * callers read results from mHartFrame and decode payload fields with the HART_Pick helpers, while
 * the HART_Put helpers lay out request data most significant byte first. All buffers and the
 * parsed frame are static, so each exchange overwrites the previous one.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;

namespace FenvoVel
{
    public class Hart
    {
        /// <summary>
        /// Number of 0xFF preamble bytes placed before every request that the DoCommand methods
        /// build.
        /// </summary>
        private static byte PREAMBLE_NUM = 5;

        /// <summary>
        /// Parser states, one per frame field and visited in the order listed; HART_ParseFrame
        /// falls back to HART_IO_IDLE whenever a byte does not fit the expected field.
        /// </summary>
        private const byte HART_IO_IDLE = 0;
        private const byte HART_WAIT_NEXT_PREAMBLE = 1;
        private const byte HART_WAIT_DELIMITER = 2;
        private const byte HART_WAIT_ADDRESS = 3;
        private const byte HART_WAIT_CMD_NO = 4;
        private const byte HART_WAIT_LEN = 5;
        private const byte HART_WAIT_RESP_CODE = 6;
        private const byte HART_WAIT_DATA = 7;
        private const byte HART_WAIT_CHK = 8;

        /// <summary>
        /// Length of the last request built and of the last reply received; every DoCommand call
        /// resets both.
        /// </summary>
        public static int mRequestLen;
        public static int mRespLen;
        public static HartFrame mHartFrame = new HartFrame();
        /// <summary>
        /// Fixed 300-byte buffers for one request and one reply; the builders index them directly,
        /// so preamble, header, data and checksum together must stay within 300 bytes.
        /// </summary>
        public static byte[] mRequestBuf = new byte[300];
        public static byte[] mRespBuf = new byte[300];

        /// <summary>
        /// Accepts only the six delimiter bytes listed; any other byte sends the parser back to
        /// idle.
        /// </summary>
        private static bool hartIsValidDelimiter(byte c)
        {
            switch (c)
            {
                case 0x01:  //short frame host-to-slave request
                case 0x02:  //long frame host-to-slave request
                case 0x06:  //long frame host-to-slave request, but waiting ack or nack
                case 0x81:  //short frame slave-to-host response
                case 0x82:  //long frame slave-to-host response
                case 0x86:  //long frame slave-to-host burst mode response
                    return true;
            }

            return false;
        }

        public static void HART_PutInt8(byte[] mem, int offset, byte value)
        {
            mem[offset] = value;
        }

        /// <summary>
        /// Writes most significant byte first: on a little-endian host GetBytes puts the low byte
        /// first, so the order is swapped and 0x1234 is stored as 0x12, 0x34.
        /// </summary>
        public static void HART_PutInt16(byte[] mem, int offset, Int16 value)
        {
            byte[] b = BitConverter.GetBytes(value);

            mem[offset] = b[1];
            mem[offset + 1] = b[0];
        }

        /// <summary>
        /// Stores only the low three bytes of value, most significant first; the top byte is
        /// dropped, so 0x01ABCDEF is written as 0xAB, 0xCD, 0xEF.
        /// </summary>
        public static void HART_PutInt24(byte[] mem, int offset, int value)
        {
            byte[] b = BitConverter.GetBytes(value);

            mem[offset] = b[2];
            mem[offset + 1] = b[1];
            mem[offset + 2] = b[0];
        }

        public static void HART_PutInt32(byte[] mem, int offset, int value)
        {
            byte[] val = BitConverter.GetBytes(value);

            mem[offset] = val[3];
            mem[offset + 1] = val[2];
            mem[offset + 2] = val[1];
            mem[offset + 3] = val[0];
        }

        /// <summary>
        /// Same byte reversal as HART_PutInt32, applied to the four bytes of the single-precision
        /// value.
        /// </summary>
        public static void HART_PutFloat(byte[] mem, int offset, float value)
        {
            byte[] b = BitConverter.GetBytes(value);

            mem[offset] = b[3];
            mem[offset + 1] = b[2];
            mem[offset + 2] = b[1];
            mem[offset + 3] = b[0];
        }

        /// <summary>
        /// Expects year-month-day separated by hyphens and writes day, month, then the year minus
        /// 1900 so it fits one byte. A string without exactly three parts leaves mem untouched, and
        /// a part that fails to parse is written as 0.
        /// </summary>
        public static void HART_PutDate(byte[] mem, int offset, string value)
        {
            string[] date = value.Split('-');
            if (date != null && date.Length == 3)
            {
                byte.TryParse(date[2], out mem[offset]);
                byte.TryParse(date[1], out mem[offset + 1]);
                int v;
                int.TryParse(date[0], out v);
                mem[offset + 2] = (byte)(v - 1900); // year need sub 1900
            }
        }

        /// <summary>
        /// Packs four characters into three bytes by keeping the low six bits of each upper-cased
        /// character. The field is first filled with 0xFF, then each three-byte group is built from
        /// the next four characters. srclen caps the input at packedLen / 3 * 4 characters, so a
        /// 24-byte field holds 32 characters and longer text is cut off. Always returns 0.
        /// </summary>
        public static int HART_PutPackedASCII(byte[] mem, int offset, string src, int packedLen)
        {
            int i, j;
            byte[] sixBits = new byte[4];
            byte[] threeBytes = new byte[3];
            byte[] srcbytes = System.Text.Encoding.Default.GetBytes(src.ToUpper());
            int srclen = Math.Min(srcbytes.Length, packedLen / 3 * 4);

            for (i = 0; i < packedLen; i++) mem[offset + i] = 0xff;

            for (j = i = 0; i < packedLen; i += 3)
            {
                // Space padding, so a short or used-up string fills the unused slots with space
                // codes.
                sixBits[0] = 0x20;
                sixBits[1] = 0x20;
                sixBits[2] = 0x20;
                sixBits[3] = 0x20;

                if (j < srclen)
                {
                    Array.Copy(srcbytes, j, sixBits, 0, Math.Min(4, srclen - j));
                    j += 4;
                }

                // Keeps the low six bits; 'A' (0x41) becomes 0x01, while a space stays 0x20.
                sixBits[0] &= 0x3f;
                sixBits[1] &= 0x3f;
                sixBits[2] &= 0x3f;
                sixBits[3] &= 0x3f;

                // packet
                threeBytes[0] = (byte)((sixBits[0] << 2) | (sixBits[1] >> 4));
                // Spreads four 6-bit values over 24 bits; for example, ABCD masks to 0x01 0x02
                // 0x03 0x04 and packs to 0x04 0x20 0xC4.
                threeBytes[1] = (byte)((sixBits[1] << 4) | ((sixBits[2] >> 2) & 0xf));
                threeBytes[2] = (byte)((sixBits[2] << 6) | (sixBits[3]));

                // When packedLen is not a multiple of three, the last group is cut short and only
                // its leading bytes are kept.
                Array.Copy(threeBytes, 0, mem, offset + i, Math.Min(3, packedLen - i));	// write less than 3 bytes
            }

            return 0;
        }

        public static byte HART_PickInt8(byte[] mem, int offset)
        {
            return mem[offset];
        }

        /// <summary>
        /// Swaps the two bytes inside mem before reading, so the buffer is changed and a second
        /// read at the same offset sees the other order; 0x12, 0x34 reads as 0x1234.
        /// </summary>
        public static Int16 HART_PickInt16(byte[] mem, int offset)
        {
            mem[offset] ^= mem[offset + 1];
            mem[offset + 1] ^= mem[offset];
            mem[offset] ^= mem[offset + 1];

            return BitConverter.ToInt16(mem, offset);
        }

        /// <summary>
        /// Reverses the outer bytes in place and zero-extends through a fourth zero byte, so
        /// results run from 0 to 0xFFFFFF with no sign; 0xAB, 0xCD, 0xEF yields 0xABCDEF.
        /// </summary>
        public static int HART_PickInt24(byte[] mem, int offset)
        {
            byte[] tmp = new byte[4];

            mem[offset] ^= mem[offset + 2];
            mem[offset + 2] ^= mem[offset];
            mem[offset] ^= mem[offset + 2];

            tmp[0] = mem[offset];
            tmp[1] = mem[offset + 1];
            tmp[2] = mem[offset + 2];
            tmp[3] = 0x00;

            return BitConverter.ToInt32(tmp, 0);
        }

        /// <summary>
        /// Reverses all four bytes in place with XOR swaps, then reads them as a little-endian int;
        /// the buffer is left reversed.
        /// </summary>
        public static int HART_PickInt32(byte[] mem, int offset)
        {
            mem[offset] ^= mem[offset + 3];  //0+3
            mem[offset + 3] ^= mem[offset];
            mem[offset] ^= mem[offset + 3];

            mem[offset + 1] ^= mem[offset + 2];  //1+2
            mem[offset + 2] ^= mem[offset + 1];
            mem[offset + 1] ^= mem[offset + 2];

            return BitConverter.ToInt32(mem, offset);
        }

        /// <summary>
        /// Same in-place reversal as HART_PickInt32, then reads the four bytes as a
        /// single-precision float.
        /// </summary>
        public static float HART_PickFloat(byte[] mem, int offset)
        {
            mem[offset] ^= mem[offset + 3];
            mem[offset + 3] ^= mem[offset];
            mem[offset] ^= mem[offset + 3];

            mem[offset + 1] ^= mem[offset + 2];
            mem[offset + 2] ^= mem[offset + 1];
            mem[offset + 1] ^= mem[offset + 2];

            return BitConverter.ToSingle(mem, offset);
        }

        /// <summary>
        /// Inverse of HART_PutDate: the day, month and year-minus-1900 bytes become a zero-padded
        /// year-month-day string.
        /// </summary>
        public static string HART_PickDate(byte[] mem, int offset)
        {
            int day = mem[offset];
            int mon = mem[offset + 1];
            int year = mem[offset + 2] + 1900;

            return String.Format("{0:D4}-{1:D2}-{2:D2}", year, mon, day);
        }

        /// <summary>
        /// Decodes len raw bytes with the system default code page and drops trailing NULs.
        /// </summary>
        public static string HART_PickASCII(byte[] mem, int offset, int len)
        {
            byte[] ascii = new byte[len];
            Array.Copy(mem, offset, ascii, 0, len);

            return System.Text.Encoding.Default.GetString(ascii).TrimEnd('\0');
        }

        /// <summary>
        /// Reverses HART_PutPackedASCII: each three bytes yield four 6-bit codes, and codes below
        /// 0x20 gain 0x40. So 0x01 becomes 'A', while codes 0x20 to 0x3F stay as space, digits and
        /// punctuation. The output holds packedLen / 3 * 4 characters before trimming.
        /// </summary>
        public static string HART_PickPackedASCII(byte[] mem, int offset, int packedLen)
        {
            int i, j, w = 0;
            byte[] ascii = new byte[packedLen / 3 * 4];
            byte[] threeBytes = new byte[3];
            byte[] sixBits = new byte[4];
            sixBits[0] = 0;
            sixBits[1] = 0;
            sixBits[2] = 0;
            sixBits[3] = 0;

            for (i = 0; i < packedLen; i += 3)
            {
                // Filler for a short final group; traced through the shifts below, 0x82 0x08 0x20
                // unpacks to four 0x20 spaces, which the trailing trim then removes.
                threeBytes[0] = 0x82;
                threeBytes[1] = 0x08;
                threeBytes[2] = 0x20;
                Array.Copy(mem, offset + i, threeBytes, 0, Math.Min(3, packedLen - i));	//packedLen + 1 may cross the boundary

                sixBits[0] = (byte)(threeBytes[0] >> 2);
                sixBits[1] = (byte)(((threeBytes[0] & 3) << 4) | (threeBytes[1] >> 4));
                sixBits[2] = (byte)(((threeBytes[1] & 15) << 2) | (threeBytes[2] >> 6));
                sixBits[3] = (byte)(threeBytes[2] & 0x3f);

                for (j = 0; j < 4; j++)
                    if (sixBits[j] < 0x20) sixBits[j] += 0x40;

                Array.Copy(sixBits, 0, ascii, w, 4);
                w += 4;
            }

            // Turns trailing spaces into NULs so TrimEnd drops them; the loop stops at index 0, so
            // the first character is kept even when it is a space.
            for (j = i = w - 1; i != 0 && ascii[i] == 0x20; i--) ascii[i] = 0;

            return System.Text.Encoding.Default.GetString(ascii).TrimEnd('\0');
        }

        /// <summary>
        /// XOR of len bytes starting at offset; a frame's checksum covers the delimiter through the
        /// last data byte and leaves out the preamble.
        /// </summary>
        public static byte HART_CalcCheckSum(byte[] mem, int offset, int len)
        {
            byte chk = 0;
            int i;

            for (i = 0; i < len; i++)
            {
                chk ^= mem[offset + i];
            }

            return chk;
        }

        // 
        // preamble, call a slave
        //
        public static int HART_BuildRequest(byte[] outBuf, byte preambleNum, byte[] address, byte cmd, byte[] data, byte dataLen)
        {
            int i = 0;
            int outLen = 0;

            // Layout: preambleNum 0xFF bytes, delimiter 0x82, five address bytes, command, byte
            // count, data, then checksum; with five preambles and no data the returned length is
            // 14.
            for (i = 0; i < preambleNum; i++) outBuf[outLen++] = 0xff;

            outBuf[outLen++] = 0x82;

            // Only the low six bits of the first address byte are sent, so bits 0x40 and 0x80 are
            // always cleared.
            outBuf[outLen++] = (byte)(address[0] & 0x3f);
            outBuf[outLen++] = address[1];
            outBuf[outLen++] = address[2];
            outBuf[outLen++] = address[3];
            outBuf[outLen++] = address[4];

            outBuf[outLen++] = cmd;
            outBuf[outLen++] = dataLen;	//only one cmd

            if (data != null && dataLen > 0)
            {
                // data must hold at least dataLen bytes; a null data or a zero dataLen gives a
                // frame with no payload.
                Array.Copy(data, 0, outBuf, outLen, dataLen);
                outLen += dataLen;
            }

            // The checksum starts after the preamble; outLen - preambleNum counts the delimiter
            // through the last data byte.
            outBuf[outLen] = HART_CalcCheckSum(outBuf, preambleNum, outLen - preambleNum);	//preambleNum + 1 + 5 + 1 + 1 + dataLen
            outLen++;

            return outLen;
        }

        // 
        // preamble, call a slave
        //
        public static int HART_BuildRequest(byte[] outBuf, byte preambleNum, byte address, byte cmd, byte[] data, byte dataLen)
        {
            int i = 0;
            int outLen = 0;

            // Single-byte address form with delimiter 0x02. With five preambles and dataLen 0, it
            // fills indexes 0 to 8, puts the checksum of bytes 5 to 8 at index 9 and returns 10.
            for (i = 0; i < preambleNum; i++) outBuf[outLen++] = 0xff;

            outBuf[outLen++] = 0x02;

            // The address is masked to six bits, as in the five-byte form.
            outBuf[outLen++] = (byte)(address & 0x3f);

            outBuf[outLen++] = cmd;
            outBuf[outLen++] = dataLen;	//only one cmd

            if (data != null && dataLen > 0)
            {
                Array.Copy(data, 0, outBuf, outLen, dataLen);
                outLen += dataLen;
            }

            outBuf[outLen] = HART_CalcCheckSum(outBuf, preambleNum, outLen - preambleNum);
            outLen++;

            return outLen;
        }

        /// <summary>
        /// Scans data for the first complete frame and returns true only when its XOR checksum
        /// matches. Fields are written into frame as they are read, so a false result can leave
        /// frame partly filled. At least two 0xFF bytes must come before the delimiter, and bytes
        /// after a matching checksum are ignored.
        /// </summary>
        public static bool HART_ParseFrame(HartFrame frame, byte[] data, int dataLen)
        {
            byte state = HART_IO_IDLE;
            // respCodeLen counts the two response-code bytes that byteCount includes, so the data
            // phase stops two bytes sooner for those frames.
            byte respCodeLen = 0;
            byte sum = 0;
            byte fieldPos = 0;

            int i = 0;
            byte b;
            for (; i < dataLen; i++)
            {
                b = data[i];
                switch (state)
                {
                    case HART_IO_IDLE:
                        if (b == 0xff)
                        {
                            state = HART_WAIT_NEXT_PREAMBLE;
                        }
                        break;

                    case HART_WAIT_NEXT_PREAMBLE:
                        if (b == 0xff)
                        {
                            state = HART_WAIT_DELIMITER;
                        }
                        else
                        {
                            state = HART_IO_IDLE;
                        }
                        break;

                    case HART_WAIT_DELIMITER:
                        if (b == 0xff)
                        {  //skip more preamble
                            break;
                        }

                        if (hartIsValidDelimiter(b))
                        {
                            // The low six bits pick the frame form: 1 and 6 carry a response code
                            // after the count, while 2 goes straight to data.
                            if ((b & 0x3f) == 2 || (b & 0x3f) == 6 || (b & 0x3f) == 1)
                            {
                                state = HART_WAIT_ADDRESS;
                                frame.delimiter = b;
                                fieldPos = 0;
                                sum = b;
                            }
                            else
                            {
                                state = HART_IO_IDLE;
                            }
                        }
                        else
                        {
                            state = HART_IO_IDLE;
                        }
                        break;

                    case HART_WAIT_ADDRESS:
                        // Delimiter bit 0x80 set means a five-byte address follows; otherwise a
                        // single address byte.
                        if ((frame.delimiter & 0x80) == 0x80)	//master address
                        {
                            frame.address[fieldPos++] = b;
                            sum ^= b;
                            if (fieldPos >= 5)
                            {
                                state = HART_WAIT_CMD_NO;
                                fieldPos = 0;
                            }
                        }
                        else
                        { //slave,short frame
                            frame.address[0] = b;
                            sum ^= b;
                            state = HART_WAIT_CMD_NO;
                        }
                        break;

                    case HART_WAIT_CMD_NO:
                        frame.commandNo = b;
                        sum ^= b;
                        state = HART_WAIT_LEN;
                        break;

                    case HART_WAIT_LEN:
                        frame.byteCount = b;
                        sum ^= b;
                        fieldPos = 0;
                        // A zero byte count goes straight to the checksum, skipping the response
                        // code and data.
                        if (b == 0)
                        {
                            state = HART_WAIT_CHK;
                        }
                        else if ((frame.delimiter & 0x3f) == 0x06 || (frame.delimiter & 0x3f) == 0x01)
                        {
                            // For forms 1 and 6, the first two counted bytes are the response
                            // code; byteCount 5 gives two response-code bytes and then three data
                            // bytes.
                            state = HART_WAIT_RESP_CODE;
                            respCodeLen = 2;
                        }
                        else
                        {
                            state = HART_WAIT_DATA;
                            respCodeLen = 0;
                        }
                        break;

                    case HART_WAIT_RESP_CODE:
                        frame.respCode[fieldPos++] = b;
                        sum ^= b;
                        if (fieldPos >= 2)
                        {
                            state = HART_WAIT_DATA;
                            fieldPos = 0;
                            // A byteCount of 2 means the response code was the whole payload.
                            if (frame.byteCount == 2)	//data len=0
                            {
                                state = HART_WAIT_CHK;
                            }
                        }
                        break;

                    case HART_WAIT_DATA:
                        frame.data[fieldPos++] = b;
                        sum ^= b;
                        // byteCount 5 with respCodeLen 2 stops after three data bytes; with
                        // respCodeLen 0 it stops after five.
                        if ((fieldPos + respCodeLen) >= frame.byteCount)
                        {
                            state = HART_WAIT_CHK;
                            fieldPos = 0;
                        }
                        break;

                    case HART_WAIT_CHK:
                        // On a mismatch the parser returns to idle, and scanning continues with
                        // the next byte.
                        state = HART_IO_IDLE;
                        if (sum == b)
                        {
                            return true;
                        }
                        break;

                    default:
                        state = HART_IO_IDLE;
                        break;
                }
            }

            return false;
        }

        /// <summary>
        /// Sends a single-byte-address request and retries up to tryTimes until a reply parses with
        /// a zero first response-code byte. The port is opened and closed around the exchange; if
        /// it cannot be opened, nothing is sent and false is returned. On true, the reply is in
        /// mHartFrame and mRespBuf.
        /// </summary>
        public static bool DoCommand(Uart uart, byte address, byte cmd, byte[] data, byte dataLen, int tryTimes = 2)
        {
            bool ret = false;

            mRequestLen = HART_BuildRequest(mRequestBuf, PREAMBLE_NUM, address, cmd, data, dataLen);

            // Writes never time out, each read waits up to one second, and Receive pauses 100 ms
            // between chunks before it treats the reply as ended.
            uart.mSerialPort.WriteTimeout = -1;
            uart.mSerialPort.ReadTimeout = 1000;
            uart.mByteDelay = 100;

            if (uart.Open())
            {
                for (int i = 0; i < tryTimes && !ret; i++)
                {
                    mRespLen = 0;

                    uart.Send(mRequestBuf, mRequestLen);

                    // Waits about as long as the request takes to shift out, mByteUsedTime
                    // milliseconds per byte; at 9600 baud that is 1 ms per byte.
                    Common.COM_Sleep(uart.mByteUsedTime * mRequestLen);

                    mRespLen = uart.Receive(mRespBuf, mRespBuf.Length);

                    if (mRespLen > 0)
                    {
                        ret = HART_ParseFrame(mHartFrame, mRespBuf, mRespLen);
                     
                        if (!ret || mHartFrame.respCode[0] != 0)
                        {
                            ret = false;
                        }
                    }
                }

                uart.Close();
            }

            return ret;
        }

        /// <summary>
        /// Same exchange as the other DoCommand overload, but with the five-byte address frame.
        /// </summary>
        public static bool DoCommand(Uart uart, byte[] address, byte cmd, byte[] data, byte dataLen, int tryTimes = 2)
        {
            bool ret = false;

            mRequestLen = HART_BuildRequest(mRequestBuf, PREAMBLE_NUM, address, cmd, data, dataLen);

            uart.mSerialPort.WriteTimeout = -1;
            uart.mSerialPort.ReadTimeout = 1000;
            uart.mByteDelay = 100;

            if (uart.Open())
            {
                for (int i = 0; i < tryTimes && !ret; i++)
                {
                    mRespLen = 0;

                    uart.Send(mRequestBuf, mRequestLen);

                    Common.COM_Sleep(uart.mByteUsedTime * mRequestLen);

                    mRespLen = uart.Receive(mRespBuf, mRespBuf.Length);

                    if (mRespLen > 0)
                    {
                        ret = HART_ParseFrame(mHartFrame, mRespBuf, mRespLen);

                        if (!ret || mHartFrame.respCode[0] != 0)
                        {
                            ret = false;
                        }
                    }
                }

                uart.Close();
            }

            return ret;
        }

        /// <summary>
        /// Single attempt with no retry and no pause after sending; instead it relies on a longer
        /// read timeout. At 9600 baud with a 100-byte request the timeout is 1000 + 1 * 100 * 2 =
        /// 1200 ms, which is then raised to the 2000 ms minimum.
        /// </summary>
        public static bool DoCommandOta(Uart uart, byte address, byte cmd, byte[] data, byte dataLen)
        {
            bool ret = false;

            mRequestLen = HART_BuildRequest(mRequestBuf, PREAMBLE_NUM, address, cmd, data, dataLen);

            uart.mSerialPort.WriteTimeout = -1;
            uart.mSerialPort.ReadTimeout = 1000 + uart.mByteUsedTime * mRequestLen * 2;
            if (uart.mSerialPort.ReadTimeout < 2000)
            {
                uart.mSerialPort.ReadTimeout = 2000;
            }
            // A 400 ms pause in Receive allows longer gaps between reply chunks before the reply
            // counts as finished.
            uart.mByteDelay = 400;

            if (uart.Open())
            {
                {
                    mRespLen = 0;

                    uart.Send(mRequestBuf, mRequestLen);

                    mRespLen = uart.Receive(mRespBuf, mRespBuf.Length);

                    if (mRespLen > 0)
                    {
                        ret = HART_ParseFrame(mHartFrame, mRespBuf, mRespLen);

                        if (!ret || (mHartFrame.respCode[0] != 0 && mHartFrame.respCode[0] != 5))
                        {
                            ret = false;
                        }
                    }
                }

                uart.Close();
            }

            return ret;
        }
    }

    /// <summary>
    /// Parsed reply fields with one-byte packing and fixed array sizes, giving the object a
    /// byte-exact sequential layout; the constructor allocates the arrays to these sizes, and
    /// HART_ParseFrame writes into them by index.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class HartFrame
    {
        [MarshalAs(UnmanagedType.U1)]
        public byte delimiter;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] address;

        [MarshalAs(UnmanagedType.U1)]
        public byte commandNo;

        [MarshalAs(UnmanagedType.U1)]
        public byte byteCount;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] respCode;

        /// <summary>
        /// Holds up to 255 bytes, the largest value a one-byte count can give.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 255)]
        public byte[] data;

        public HartFrame()
        {
            address = new byte[5];
            respCode = new byte[2];
            data = new byte[255];
        }
    }
}
