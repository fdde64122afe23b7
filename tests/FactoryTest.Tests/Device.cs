using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Threading;
using FenvoVel;

namespace FactoryTest.Tests
{
    /// <summary>
    /// A device stand-in behind a pty linked as the given port, started as stubs/start starts it:
    /// socat joins the pty to a second address, the board or meter program or a second pty.
    /// </summary>
    sealed class Device : IDisposable
    {
        public readonly string Port;
        private string peer;
        private readonly string logFile = Path.GetTempFileName();
        private readonly Process socat;

        private Device(string port, string other)
        {
            Port = port;
            socat = Process.Start(new ProcessStartInfo("/bin/sh", "-c \"exec socat pty,link=" + port + ",raw,echo=0 " + other + " 2>" + logFile + "\"") { UseShellExecute = false });
            for (int i = 0; i < 100 && !File.Exists(port); i++) Thread.Sleep(50);
        }

        /// <summary>The board, or with "--meter MODEL --current MA" an ammeter.</summary>
        public static Device Board(string port, string arguments = "")
        {
            return new Device(port, "'EXEC:mono " + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HartBoard.exe") + " " + arguments + "'");
        }

        /// <summary>A bare line whose far end, linked as peer, the test answers itself.</summary>
        public static Device Line(string port, string peer)
        {
            var line = new Device(port, "pty,link=" + peer + ",raw,echo=0") { peer = peer };
            for (int i = 0; i < 100 && !File.Exists(peer); i++) Thread.Sleep(50);
            return line;
        }

        /// <summary>A Uart on this port with the line settings the window gives its devices.</summary>
        public Uart Uart(int baudRate, Parity parity)
        {
            var uart = new Uart(new SerialPort(), baudRate, 8, parity, StopBits.One);
            uart.SetPortName(Port);
            return uart;
        }

        /// <summary>What the board wrote to its log.</summary>
        public string Log
        {
            get { return File.ReadAllText(logFile); }
        }

        public void Dispose()
        {
            socat.Kill();
            socat.WaitForExit();
            File.Delete(Port);
            if (peer != null) File.Delete(peer);
            File.Delete(logFile);
        }
    }
}
