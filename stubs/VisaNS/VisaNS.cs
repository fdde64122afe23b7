/*
 * Stand-in for NationalInstruments.VisaNS. Each VISA resource sits on a serial line named by the
 * VISA_RESOURCES environment variable: "NAME=DEVICE[;NAME=DEVICE...]", for example
 * "USB0::0x164E::0x0DAD::TW00001::INSTR=/tmp/m3500a". A session writes each message with a
 * newline and reads one reply line.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Text.RegularExpressions;

namespace NationalInstruments.VisaNS
{
    public class ResourceManager
    {
        private static readonly ResourceManager local = new ResourceManager();

        public static ResourceManager GetLocalManager()
        {
            return local;
        }

        private static Dictionary<string, string> Resources()
        {
            var resources = new Dictionary<string, string>();
            string setting = Environment.GetEnvironmentVariable("VISA_RESOURCES") ?? "";
            foreach (string entry in setting.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = entry.LastIndexOf('=');
                if (eq > 0) resources[entry.Substring(0, eq)] = entry.Substring(eq + 1);
            }
            return resources;
        }

        /// <summary>VISA's expression: '?' stands for one character and '*' for any run of them.</summary>
        public string[] FindResources(string expression)
        {
            var pattern = new Regex("^" + Regex.Escape(expression).Replace("\\?", ".").Replace("\\*", ".*") + "$");
            return Resources().Keys.Where(name => pattern.IsMatch(name)).ToArray();
        }

        public Session Open(string resourceName)
        {
            string device;
            if (!Resources().TryGetValue(resourceName, out device))
                throw new ArgumentException("No such VISA resource: " + resourceName);
            return new MessageBasedSession(device);
        }
    }

    public class Session : IDisposable
    {
        public virtual void Dispose() { }
    }

    public class MessageBasedSession : Session
    {
        private readonly SerialPort port;

        internal MessageBasedSession(string device)
        {
            port = new SerialPort(device) { NewLine = "\n", ReadTimeout = 2000 };
            port.Open();
        }

        /// <summary>Milliseconds that ReadString waits for a reply line.</summary>
        public int Timeout
        {
            get { return port.ReadTimeout; }
            set { port.ReadTimeout = value; }
        }

        public void Write(string message)
        {
            port.WriteLine(message);
        }

        public string ReadString()
        {
            return port.ReadLine();
        }

        public override void Dispose()
        {
            port.Close();
        }
    }
}
