/*
 * Reads DC current in milliamps from one of several bench meters, chosen by an integer type code;
 * the manual code does no I/O and reports success. Ammeter passes each call to a per-meter class.
 * The 8808A, DM3058 and 34401A classes open the Uart on every call, send CRLF-terminated text
 * commands, read the reply into a static 50-byte buffer and close the port. The M3500A keeps a
 * VISA USB session in a static field from Init to DeInit, so its reads succeed only between those
 * calls. Each reader scales the meter's amps by 1000, and exceptions become a false result.
 */
using NationalInstruments.VisaNS;
using System;
using System.Linq;
using System.Text;

namespace FenvoVel
{
    public class Ammeter
    {
        /// <summary>
        /// Type codes the three dispatchers accept; a code that matches none of them leaves the
        /// result false.
        /// </summary>
        public const int AMMETER_MANUAL = 0;
        public const int AMMETER_8808A  = 1;
        public const int AMMETER_DM3058 = 2;
        public const int AMMETER_M3500A = 3;
        public const int AMMETER_34401A = 4;
        /// <summary>
        /// Manual mode returns true without touching the port; an unknown code returns false.
        /// </summary>
        static public bool InitConfig(Uart uart, int type)
        {
            bool bRet = false;
            if(AMMETER_MANUAL == type)
                return true;
            
            if(AMMETER_8808A == type)
                bRet = Ammeter_8808A.Init(uart);
            else if(AMMETER_DM3058 == type)
                bRet = Ammeter_DM3058.Init(uart);
            else if(AMMETER_M3500A == type)
                bRet = Ammeter_M3500A.Init(uart);
            else if(AMMETER_34401A == type)
                bRet = Ammeter_34401A.Init(uart);
            
            return bRet;
        }
        
        /// <summary>
        /// Same dispatch as InitConfig; the 8808A and DM3058 have nothing to undo and simply return
        /// true.
        /// </summary>
        static public bool DeInit(Uart uart, int type)
        {
            bool bRet = false;
            if(AMMETER_MANUAL == type)
                return true;
            
            if(AMMETER_8808A == type)
                bRet = Ammeter_8808A.DeInit(uart);
            else if(AMMETER_DM3058 == type)
                bRet = Ammeter_DM3058.DeInit(uart);
            else if(AMMETER_M3500A == type)
            	bRet = Ammeter_M3500A.DeInit(uart);
            else if(AMMETER_34401A == type)
                bRet = Ammeter_34401A.DeInit(uart);

            return bRet;
        }
        
        /// <summary>
        /// current is zeroed before dispatch, so manual mode succeeds with a current of 0 and an
        /// unknown code fails with 0.
        /// </summary>
        static public bool ReadCurrent(Uart uart, int type, out float current)
        {
            bool bRet = false;
            current = 0f;
            if(AMMETER_MANUAL == type)
                return true;
            
            if(AMMETER_8808A == type)
                bRet = Ammeter_8808A.ReadCurrent(uart, out current);
            else if(AMMETER_DM3058 == type)
                bRet = Ammeter_DM3058.ReadCurrent(uart, out current);
            else if(AMMETER_M3500A == type)
                bRet = Ammeter_M3500A.ReadCurrent(uart, out current);
            else if(AMMETER_34401A == type)
                bRet = Ammeter_34401A.ReadCurrent(uart, out current);
            
            return bRet;
        }
    }
    
    public class Ammeter_8808A
    {
        /// <summary>
        /// Reply buffer shared by every call of this class and never cleared between them, so only
        /// its first iRecv bytes belong to the latest reply.
        /// </summary>
        static byte[] mRespBuf = new byte[50];
        static public bool Init(Uart uart)
        {
            bool bRet = false;
            int  iRecv = 0;

            // The port is held only for this exchange; the Close after the try/catch runs whether
            // setup passes, fails a check or throws.
            if(!uart.Open())
                return bRet;

            try
            {
	            string[] sSetCmds = new string[]{
	                "ADC\r\n",
	                "AUTO\r\n",
	                "RATE S\r\n"
	            };
	            
	            bRet = true;
	            uart.mSerialPort.ReadTimeout = 1000;
	            // bRet starts true, so the loop only has to clear it: each command must be
	            // answered with a reply that contains the "=>\r\n" prompt, and the first command
	            // that is not answered this way ends setup with false.
	            for(int i = 0; i < sSetCmds.Count(); i++)
	            {
	                uart.Send(sSetCmds[i]);
	                iRecv = uart.Receive(mRespBuf, mRespBuf.Length);
	                // Only the bytes of this reply are decoded, since the buffer is never cleared and
	                // can still hold the tail of an earlier, longer reply.
	                if(iRecv >= 4 && System.Text.Encoding.Default.GetString(mRespBuf, 0, iRecv).Trim('\0').Contains("=>\r\n"))
	                    continue;
	                bRet = false;
	                break;
	            }
	        }
	        catch
	        {bRet = false;}
	            uart.Close();
            return bRet;
        }
        
        static public bool DeInit(Uart uart)
        {
           return true;
        }
        
        static public bool ReadCurrent(Uart uart, out float current, int readCnt = 1)
        {
            bool bRet = false;
            int  iRecv = 0;
            current = 0f;
            if(!uart.Open())
                return bRet;
            
            try
            {
                uart.mSerialPort.ReadTimeout = 500;
                uart.Send("VAL1?\r\n");
                iRecv = uart.Receive(mRespBuf, mRespBuf.Length);
	            // A reply of 6 bytes or fewer counts as no reading and leaves bRet false.
	            if(iRecv > 6)
	            {
	                string result = System.Text.Encoding.Default.GetString(mRespBuf, 0, iRecv).Trim('\0');
	                // The reply is the value, CRLF, then the "=>" prompt, so splitting on '\r'
	                // leaves the value in lines[0]. Example: "0.01234\r\n=>\r\n" parses to 0.01234
	                // A and is returned as 12.34 mA.
	                if(result.Contains("\r\n=>"))
	                {
	                	string[] lines = result.Split('\r');
	                	if(lines.Count() > 1)
	                	{
	                 		// If parsing fails, current becomes 0 and the call reports failure.
	                 		bRet = float.TryParse(lines[0], out current);
	                 		current = current * 1000; //mA
	                 	}
	                }                
	            }
	        }
	        catch
	        {}
            uart.Close();
            return bRet;
        }
    }
    
    public class Ammeter_DM3058
    {
        static byte[] mRespBuf = new byte[50];
        static public bool Init(Uart uart)
        {
            bool bRet = false;
            int  iRecv = 0;
            if(!uart.Open())
                return bRet;
            
            try
            {
	            string[] sSetCmds = new string[]{
	                ":FUNCtion:CURRent:DC\r\n",
	                ":FUNCtion?\r\n"
	            };
	            bRet = true;
	            uart.mSerialPort.ReadTimeout = 1000;

                uart.Send(sSetCmds[0]);
                // Waits 1 s between selecting DC current and querying the function, in 100 ms
                // steps that keep the UI responsive; setup succeeds only if the query reply
                // contains "DCI".
                Common.COM_Sleep(1000);
                uart.Send(sSetCmds[1]);
                iRecv = uart.Receive(mRespBuf, mRespBuf.Length);
                if(iRecv < 3 || !System.Text.Encoding.Default.GetString(mRespBuf, 0, iRecv).Trim('\0').Contains("DCI"))
	            {
	                bRet = false;
	            }
	        }
	        catch
	        {bRet = false;}
            uart.Close();
            return bRet;
        }
        
        static public bool DeInit(Uart uart)
        {
           return true;
        }
        
        static public bool ReadCurrent(Uart uart, out float current, int readCnt = 1)
        {
            bool bRet = false;
            int  iRecv = 0;
            current = 0f;
            if(!uart.Open())
                return bRet;
            
            try
            {
                uart.mSerialPort.ReadTimeout = 500;
                // Up to two attempts. An attempt counts only when the reply is longer than 6 bytes
                // and holds a newline. The first such reply ends the loop, whether or not its
                // value parses.
                for(int i = 0; i < 2; i++)
                {
	                uart.Send(":MEASure:CURRent:DC?\r\n");
	                iRecv = uart.Receive(mRespBuf, mRespBuf.Length);
		            if(iRecv > 6)
		            {
		                string result = System.Text.Encoding.Default.GetString(mRespBuf, 0, iRecv).Trim('\0');
		                if(result.Contains("\n"))
		                {
		                	// Example: "1.234000e-03\n" gives lines[0] = "1.234000e-03", which
		                	// float.TryParse accepts in exponent form as 0.001234 A, returned as
		                	// 1.234 mA.
		                	string[] lines = result.Split('\n');
		                	if(lines.Count() < 1)
		                	    continue;
		                	
		                 	// Only the first line is parsed; a parse failure counts as a failed
		                 	// read, with a value of 0.
		                 	bRet = float.TryParse(lines[0], out current);
		                 	current = current * 1000; //mA
		                 	break;
		                }                
		            }
	            }
	        }
	        catch
	        {}
            uart.Close();
            return bRet;
        }
    }
    
    public class Ammeter_M3500A
    {
        /// <summary>
        /// Session kept open between Init and DeInit; null means no meter is connected, and
        /// ReadCurrent then returns false at once.
        /// </summary>
        static MessageBasedSession mbSession = null;
        static public bool Init(Uart uart)
        {
            bool bRet = false;
            // Lists every VISA resource, so the meter is found by its USB identifier rather than
            // by a fixed address.
            String[] siList = ResourceManager.GetLocalManager().FindResources("?*");
            
            // A session left from an earlier Init is returned to local control and closed first,
            // so each Init starts from a single fresh session.
            if(null != mbSession)
            {
                try
                {
                    mbSession.Write("system:local");
                    mbSession.Dispose();
                    mbSession = null;
                }
                catch{mbSession = null;}
            }
            
            // The first resource whose name contains the USB identifier is opened and configured,
            // and the loop stops there whether or not configuration succeeds; with no match, bRet
            // stays false.
            foreach(string si in siList)
            {
                if(si.IndexOf("USB0::0x164E::0x0DAD") > -1)
                {
                    mbSession = (MessageBasedSession)ResourceManager.GetLocalManager().Open(si);
                }

                if(null != mbSession)
                {
                    try
                    {
                        mbSession.Timeout = 1000;
                        mbSession.Write("*CLS");
                        mbSession.Write("CONF:CURR:DC");
                        // A long integration time makes each reading slow: three samples of 100
                        // power-line cycles take about 6 s at 50 Hz, so the timeout is raised to
                        // 10000 ms afterwards.
                        mbSession.Write("SENS:CURR:DC:NPLC 100");
                        // No trigger delay, an immediate trigger and three samples per read,
                        // stored as readings; ReadCurrent averages the three values it gets back.
                        mbSession.Write("TRIG:DELAY 0");
                        mbSession.Write("TRIGger:SOURce IMMediate");
                        mbSession.Write("SAMPle:COUNt 3");
                        mbSession.Write("DATA:FEED RDG_STORE");
                        mbSession.Timeout = 10000;
                        bRet = true;
                    }
                    catch{mbSession.Dispose(); mbSession = null;}
                    break;
                }
            }
            return bRet;
        }
        
        /// <summary>
        /// Returns the instrument to local control and closes the session, as Init does with one
        /// left from an earlier call.
        /// </summary>
        static public bool DeInit(Uart uart)
        {
            if(null != mbSession)
            {
                try
                {
                    mbSession.Write("system:local");
                    mbSession.Dispose();
                }
                catch{}
                mbSession = null;
            }
            return true;
        }
        
        static public bool ReadCurrent(Uart uart, out float current)
        {
            bool bRet = false;
            current = 0f;
            if(null == mbSession)
                return bRet;
            
            try
            {
                // "read?" triggers the configured samples and returns them as comma-separated
                // text. Example: "1.0E-03,2.0E-03,3.0E-03" gives 1 + 2 + 3 = 6 mA, divided by 3
                // samples, for 2 mA.
                mbSession.Write("read?");
                string result = mbSession.ReadString();
                
                float sum, sample;
                string[] samples = result.Split(',');
                sum = 0;
                for(int i = 0; i < samples.Length; i++)
                {
                	// A field that fails to parse fails the read, leaving current at 0.
                	if(!float.TryParse(samples[i], out sample))
                	    return bRet;
                	sum += (sample * 1000); //mA
                }
                current = sum / samples.Length;
                bRet = true;
	                
	        }
	        catch
	        {}
            return bRet;
        }
    }
    
    
    public class Ammeter_34401A
    {
        static byte[] mRespBuf = new byte[50];
        static public bool Init(Uart uart)
        {
            bool bRet = false;
            if(!uart.Open())
                return bRet;
            
            try
            {
	            string[] sSetCmds = new string[]{
	            	"SYST:REM\r\n",
	                "CONF:CURR:DC\r\n",
	                "CURR:RANG 0.100000\r\n",
	                "CURR:NPLC 100\r\n"
	            };
	            // Setup reports success once the port opens unless a send or receive throws,
	            // because replies are read but not checked.
	            bRet = true;
	            // Remote mode, DC current, a fixed 0.1 A range and 100-cycle integration; each
	            // reply is read with a 200 ms timeout and discarded.
	            uart.mSerialPort.ReadTimeout = 200;
	            // DTR is asserted on every exchange with this meter, in Init, DeInit and
	            // ReadCurrent alike.
	            uart.mSerialPort.DtrEnable = true;
	            for(int i = 0; i < sSetCmds.Count(); i++)
	            {
	                uart.Send(sSetCmds[i]);
	                uart.Receive(mRespBuf, mRespBuf.Length);

	            }
	        }
	        catch
	        {bRet = false;}
            uart.Close();
            return bRet;
        }

        /// <summary>
        /// Turns the display on, clears any display text and returns the meter to local control;
        /// replies are read and discarded, so only an open failure or an exception gives false.
        /// </summary>
        static public bool DeInit(Uart uart)
        {
            bool bRet = false;
            if(!uart.Open())
                return bRet;
            
            try
            {
                string[] sSetCmds = new string[]{
                    "DISP ON\r\n",
                    "DISP:TEXT:CLE;:SYST:LOC\r\n"
                };
                bRet = true;
                uart.mSerialPort.ReadTimeout = 200;
                uart.mSerialPort.DtrEnable = true;
                for(int i = 0; i < sSetCmds.Count(); i++)
                {
                    uart.Send(sSetCmds[i]);
                    uart.Receive(mRespBuf, mRespBuf.Length);
                }
            }
            catch
            {bRet = false;}
            uart.Close();
            return bRet;
        }
        
        static public bool ReadCurrent(Uart uart, out float current, int readCnt = 1)
        {
            bool bRet = false;
            int  iRecv = 0;
            current = 0f;
            if(!uart.Open())
                return bRet;
            
            try
            {
                // At 100 power-line cycles per reading, one READ? takes about 2 s or more at 50
                // Hz, so this timeout is far longer than the 200 ms used for setup.
                uart.mSerialPort.ReadTimeout = 6000;
                uart.mSerialPort.DtrEnable = true;
                // The loop runs once, so continue and break both just end it; the value is parsed
                // from the text before the first newline and scaled to mA.
                for(int i = 0; i < 1; i++)
                {
	                uart.Send("READ?\r\n");
	                iRecv = uart.Receive(mRespBuf, mRespBuf.Length);
		            if(iRecv > 6)
		            {
		                string result = System.Text.Encoding.Default.GetString(mRespBuf, 0, iRecv).Trim('\0');
		                if(result.Contains("\n"))
		                {
		                	string[] lines = result.Split('\n');
		                	if(lines.Count() < 1)
		                	    continue;

		                 	bRet = float.TryParse(lines[0], out current);
		                 	current = current * 1000; //mA
		                 	break;
		                }                
		            }
                }
	        }
	        catch
	        {}
            uart.Close();
            return bRet;
        }
    }
    
}
