/*
 * Static helpers with no shared state: a sleep that keeps Windows Forms messages flowing, a byte
 * sum and a CRC-16 over a byte range, hex and MD5 text conversions, struct marshalling to and from
 * byte arrays, epoch timestamps, and float rounding that sends exact halves to the even neighbour.
 * No function depends on another having run first, apart from COM_ftof reusing COM_ftoi's rounding
 * rule in its own code.
 */
using System;
using System.Linq;
using System.Text;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace FenvoVel {
    public class Common
    {
        /// <summary>
        /// Sleeps in 100 ms steps, rounding up, and runs Application.DoEvents after each step.
        /// Example: 250 ms gives (250 + 99) / 100 = 3 steps, or 300 ms; zero or negative values
        /// return at once.
        /// </summary>
        public static void COM_Sleep(int sleepMs)
        {
            int SleepCnt = ( sleepMs + 99) / 100;
            while(SleepCnt-- > 0)
            {
                Thread.Sleep(100);
                Application.DoEvents();
            }
        }
        
        /// <summary>
        /// Sums bytes modulo 256. len works as an end index rather than a count: bytes from start
        /// up to len - 1 are added, stopping early at the array end.
        /// </summary>
        public static byte COM_CheckSum (byte[] data, int start, int len)
        {
            byte ret = 0;
            for (int i = start; i < len && i < data.Length; i++)
            {
                ret += data[i];
            }
            return ret;
        }

        /// <summary>
        /// Byte-wise CRC-16 with polynomial 0x1021, a start value of 0xFFFF and no final XOR. Each
        /// pass swaps the register's bytes, XORs in the data byte and folds it through shifts
        /// instead of a table lookup. As in COM_CheckSum, len is an end index.
        /// </summary>
        public static ushort COM_Crc16 (byte[] pBuf, int startPos, int len)
        {
            ushort wCrc16=0xFFFF;
            for (int i = startPos; i < len && i < pBuf.Length; i++) 
            {
                wCrc16 = (ushort)((wCrc16>> 8)|(wCrc16<< 8));
                wCrc16^=pBuf[i];
                wCrc16= (ushort)(wCrc16^((wCrc16&0xFF)>>4));
                wCrc16=(ushort)(wCrc16^(wCrc16<<12));
                wCrc16=(ushort)(wCrc16^((wCrc16&0xFF)<<5));
            }
            return wCrc16;
        }

        public static string COM_ReverseStr (string str)
        {
            char[] values = str.ToCharArray();
            System.Array.Reverse(values);
            return new string(values);
        }

        /// <summary>
        /// Hashes the text's bytes in the system default encoding and returns 32 lowercase hex
        /// digits with the dashes removed.
        /// </summary>
        public static string COM_Md5 (string strText)
        {                       
            System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            byte[] result = md5.ComputeHash(System.Text.Encoding.Default.GetBytes(strText));            
            return System.BitConverter.ToString(result).ToLower().Replace("-",""); 
        }
        
        /// <summary>
        /// Formats the first length bytes as uppercase hex pairs, each followed by a space; for
        /// example, {0x0A, 0xFF} gives "0A FF ".
        /// </summary>
        public static string COM_Bytes2String(byte[] data, int length)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder(length*2);
            for(int i = 0; i < length; i++)
            {
                sb.AppendFormat("{0:X2} ", data[i]);
            }
            return sb.ToString();
        }
        
        /// <summary>
        /// Parses hex text into a string. Each digit or ASCII letter adds a 4-bit value, every
        /// second one completes a byte, and other characters such as spaces are skipped. Example:
        /// "41 42" and "4142" both give bytes 0x41 and 0x42, decoded with the default encoding; a
        /// lone last digit is dropped and trailing NULs are trimmed.
        /// </summary>
        public static string COM_ByteStr2String(string data)
        {
            byte bTmp = 0;
            // At most Length / 2 bytes can be completed, so this buffer always has room.
            byte[] bResult = new byte[data.Length / 2 + 1];
            int resCnt = 0, cnt = 0;
            for(int i = 0; i < data.Length; i++)
            {
                if(data[i] >= '0' && data[i] <= '9')
                {
                    bTmp <<= 4;
                    bTmp += (byte)(data[i] - '0');
                    cnt++;
                }
                else if(data[i] >= 'a' && data[i] <= 'z')
                {
                    bTmp <<= 4;
                    bTmp += (byte)(data[i] - 'a' + 10);
                    cnt++; 
                }
                else if(data[i] >= 'A' && data[i] <= 'Z')
                {
                    bTmp <<= 4;
                    bTmp += (byte)(data[i] - 'A' + 10);
                    cnt++; 
                }
                
                if(cnt >= 2)
                {
                    bResult[resCnt++] = bTmp;
                    cnt = 0;
                }
            }
            return System.Text.Encoding.Default.GetString(bResult, 0, resCnt).Trim('\0');
        }
        
        /// <summary>
        /// Marshals the struct into unmanaged memory and copies its Marshal.SizeOf bytes into the
        /// caller's array, which must be at least that long; returns that byte count.
        /// </summary>
        public static int COM_StructToBytes(object stObj, byte[] bytes)
        {
            int size = Marshal.SizeOf(stObj);
            IntPtr buffer = Marshal.AllocHGlobal(size);
            Marshal.StructureToPtr(stObj, buffer, false);
            Marshal.Copy(buffer, bytes, 0, size);
            Marshal.FreeHGlobal(buffer);
            return size;
        }
        
        public static Byte[] COM_StructToBytes(object stObj)
        {
            int size = Marshal.SizeOf(stObj);
            byte[] bytes = new byte[size];
            IntPtr buffer = Marshal.AllocHGlobal(size);
            Marshal.StructureToPtr(stObj, buffer, false);
            Marshal.Copy(buffer, bytes, 0, size);
            Marshal.FreeHGlobal(buffer);
            return bytes;
        }
        
        /// <summary>
        /// byteCnt is the end of the data, so byteCnt - start bytes are available, and at most the
        /// struct's marshalled size is copied. Example: with start 4, byteCnt 20 and a 12-byte
        /// struct, all 12 bytes are copied.
        /// </summary>
        public static Object COM_BytesToStruct(byte[] bytes, int start, int byteCnt, Type type)
        {
            int iSize = Math.Min(Marshal.SizeOf(type), byteCnt - start);
            IntPtr buffer = Marshal.AllocHGlobal(Marshal.SizeOf(type));
            Marshal.Copy(bytes, start, buffer, iSize);
            Object retObj = Marshal.PtrToStructure(buffer, type);
            Marshal.FreeHGlobal(buffer);
            return retObj;
        }
        
        /// <summary>
        /// The start time has unspecified kind, which ToLocalTime treats as UTC, so the seconds are
        /// counted from the epoch in UTC and then shown in local time.
        /// </summary>
        public static DateTime UnixTimeStampToDateTime(double unixTimeStamp)
        {
            System.DateTime startTime = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            startTime = startTime.AddSeconds(unixTimeStamp).ToLocalTime();
            return startTime;
        }
            
        /// <summary>
        /// Counts from the epoch on DateTime.Now, the local clock; Convert.ToInt64 rounds the
        /// seconds to the nearest whole number.
        /// </summary>
        public static string GetTimeStampString()
        {
        	return Convert.ToInt64(( System.DateTime.Now - new System.DateTime(1970, 1, 1, 0, 0, 0, 0) ).TotalSeconds).ToString();
        }
        
        /// <summary>
        /// Same count as GetTimeStampString, but the cast truncates the fraction instead of
        /// rounding it.
        /// </summary>
        public static uint GetTimeStampSeconds()
        {
        	return (uint)((DateTime.Now - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds);
        }
        
        public static uint GetTimeStampMilliSeconds()
        {
        	return (uint)((DateTime.Now - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalMilliseconds);
        }
	
		/// <summary>
		/// Scales the difference and the tolerance by coeff and truncates both to int, so they are
		/// compared at a resolution of 1/coeff. Example: dest 2.0, cur 2.58, deviation 0.5 and
		/// coeff 10 give 5.8, truncated to 5, which is at most 5, so the result is true.
		/// </summary>
		public static bool CompareValue(float dest, float cur, float deviation, int coeff)
		{
			bool bRet = false;
			float tmp = Math.Abs(dest - cur);
			if(((int)(tmp*coeff)) <= ((int)(deviation*coeff)))
				bRet = true;
			return bRet;
		}
		
		/// <summary>
		/// Rounds to an integer using only the first two decimals. A first decimal of 6-9 rounds
		/// up, a 5 followed by a non-zero second decimal rounds up, and exactly .50 goes to the
		/// even neighbour. Examples: 2.5 gives 2, 3.5 gives 4 and 2.57 gives 3. The sign is removed
		/// first and restored at the end, so -3.5 gives -4.
		/// </summary>
		public static int COM_ftoi(float fVal)
		{
			int SignFactor = 1;
			if(fVal < 0)
			{
				SignFactor = -1;
				fVal = fVal * -1;
			}
			  
			int iBit2;
			int ret = (int)fVal;
			
			// The int cast drops digits past the second decimal, so 2.509 is treated as 2.50 and
			// rounds to 2.
			int Dec2 = (int)((fVal - ret) * 100);
			iBit2 = Dec2 / 10;
			if(iBit2 >= 6)
				ret++;
			else if(iBit2 == 5)
			{
				if((Dec2 % 10) != 0)
					ret++;
				else if((ret % 10) % 2 != 0)
					ret++;
			}

			ret *= SignFactor;
			return ret;
		}
		
		/// <summary>
		/// Rounds to iPrecision decimals, at most 4. It scales the value up by 10^iPrecision,
		/// applies COM_ftoi's two-digit half-to-even rule, then scales back down. Example: 1.25 at
		/// precision 1 becomes 12.5, stays 12 because 12 is even, and returns 1.2.
		/// </summary>
		public static float COM_ftof(float fVal, int iPrecision)
		{
			int SignFactor = 1;
			if(fVal < 0)
			{
				SignFactor = -1;
				fVal = fVal * -1;
			}
			
			if(iPrecision > 4)
				iPrecision = 4;
			
			fVal = fVal * (float)Math.Pow(10, iPrecision);
			
			int iBit2;
			int iRet = (int)fVal;
			float ret;
			
			int Dec2 = (int)((fVal - iRet) * 100);
			iBit2 = Dec2 / 10;
			if(iBit2 >= 6)
				iRet++;
			else if(iBit2 == 5)
			{
				if((Dec2 % 10) != 0)
					iRet++;
				else if((iRet % 10) % 2 != 0)
					iRet++;
			}
			iRet *= SignFactor;
			
			ret = (float) (iRet / Math.Pow(10, iPrecision));
			return ret;
		}
    }
}
