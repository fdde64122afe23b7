/*
 * Wraps a SerialPort for the protocol code. It derives per-byte timing from the line settings,
 * opens and closes the port while swallowing its exceptions, and reads a reply in chunks until the
 * line stays quiet for mByteDelay milliseconds. Send clears the input buffer first, so the next
 * Receive sees only bytes that arrive after the request.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;

namespace FenvoVel
{
    public class Uart
    {
        /// <summary>
        /// Milliseconds to transmit one byte, and the pause Receive waits for more bytes; the
        /// constructor sets both, and the HART callers overwrite mByteDelay.
        /// </summary>
        public int mByteUsedTime = 0;
        public int mByteDelay = 0;

        public SerialPort mSerialPort;

        public Uart(SerialPort serialPort, int baudRate = 9600, int dataBits = 8, Parity parity = Parity.None, StopBits stopBits = StopBits.One)
        {
            int bitDelay = 1;

            mSerialPort = serialPort;
            mSerialPort.BaudRate = baudRate;
            mSerialPort.DataBits = dataBits;
            mSerialPort.Parity = parity;
            mSerialPort.StopBits = stopBits;

            // Bits per byte are one start bit plus the data and stop bits, plus one for parity.
            // For 9600 baud 8N1 that is 10 bits and 10000 / 9600 = 1 ms per byte, and mByteDelay 3
            // is raised to the 20 ms floor.
            bitDelay += mSerialPort.DataBits + (int)mSerialPort.StopBits;
            if (mSerialPort.Parity != Parity.None) bitDelay++;
            mByteUsedTime = (bitDelay * 1000) / mSerialPort.BaudRate;
            mByteDelay = mByteUsedTime + 2;
            if (mByteDelay < 20) mByteDelay = 20;
        }

        public void Refresh(ComboBox comNo)
        {
            string[] names = SerialPort.GetPortNames();

            comNo.Items.Clear();
            foreach (string val in names)
            {
                comNo.Items.Add(val);
            }
            // Selects the first port whenever any exist.
            if (comNo.Items.Count > 0) comNo.SelectedIndex = 0;
        }

        public bool Open()
        {
            if (!mSerialPort.IsOpen)
            {
                try
                {
                    mSerialPort.Open();
                }
                catch { }
            }

            // Open failures are swallowed, so the return value is the only sign that the port
            // opened.
            return mSerialPort.IsOpen;
        }

        public bool Open(string portName)
        {
            if (portName.Length == 0)
            {
                return false;
            }

            // is open and correct port , return true
            if (mSerialPort.IsOpen && mSerialPort.PortName.Equals(portName))
            {
                return true;
            }

            // is open ,close then open
            if (mSerialPort.IsOpen)
            {
                try
                {
                    mSerialPort.Close();
                }
                catch { }
            }

            // PortName can only change while the port is closed, which the steps above arrange.
            mSerialPort.PortName = portName;

            try
            {
                mSerialPort.Open();
            }
            catch { }

            return mSerialPort.IsOpen;
        }

        public void Close()
        {
            if (mSerialPort.IsOpen)
            {
                try
                {
                    mSerialPort.Close();
                }
                catch { }
            }
        }

        public bool IsOpen()
        {
            return mSerialPort.IsOpen;
        }

        public void SetPortName(string portName)
        {
            // The name changes only while the port is closed and the new name is non-empty;
            // otherwise the call does nothing.
            if (!mSerialPort.IsOpen && portName != "")
            {
                mSerialPort.PortName = portName;
            }
        }

        public string GetPortName()
        {
            return mSerialPort.PortName;
        }

        /// <summary>
        /// The first Read blocks up to ReadTimeout for data. A Read that fails ends the loop with the
        /// bytes received so far, 0 when the first one times out. After each chunk it sleeps
        /// mByteDelay and stops if nothing more has arrived; otherwise it reads what is waiting.
        /// </summary>
        public int Receive(byte[] recvBuf, int bufLen)
        {
            int recvLen = 0;
            int len = 0;
            int btr = bufLen;

            do
            {
                try
                {
                    len = mSerialPort.Read(recvBuf, recvLen, btr);
                }
                catch
                {
                    len = 0;
                }

                if (len > 0)
                {
                    recvLen += len;

                    Thread.Sleep(mByteDelay);

                    try
                    {
                        btr = mSerialPort.BytesToRead;
                    }
                    catch
                    {
                    }

                    if (btr == 0)
                    {
                        break;
                    }

                    // Clips the next read to the room left in recvBuf.
                    if ((recvLen + btr) > bufLen) btr = bufLen - recvLen;
                }
            }
            while (len > 0 && mSerialPort.IsOpen);
        
            return recvLen;
        }

        public void Send(byte[] data, int dataLen)
        {
            try
            {
                if (mSerialPort.IsOpen)
                {
                    // Drops stale input so a late reply to an earlier request is not read as the
                    // answer to this one; write errors are swallowed.
                    mSerialPort.DiscardInBuffer();
                    mSerialPort.Write(data, 0, dataLen);
                }
            }
            catch { }
        }

        public void Send(string data)
        {
            try
            {
                if (mSerialPort.IsOpen)
                {
                    mSerialPort.DiscardInBuffer();
                    mSerialPort.Write(data);
                }
            }
            catch { }
        }
    }
}
