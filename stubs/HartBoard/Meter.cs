/*
 * Stand-in for the bench's ammeters: the 8808A, DM3058, 34401A and M3500A text commands that the
 * drivers in src/FenvoVel/Ammeter.cs send, answered with the current given at the start, a reading
 * taking the integration time that the NPLC and sample count settings give at 50 Hz mains.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;

namespace HartBoard
{
    /// <summary>An ammeter answering the text commands of its model's driver, in amperes.</summary>
    class Meter
    {
        readonly string model;
        readonly string amps;
        readonly Stream output;
        bool dcCurrent;
        double cycles;
        int samples = 1;

        public Meter(string model, double amps, Stream output)
        {
            this.model = model.ToUpperInvariant();
            this.amps = amps.ToString("0.000000E+00", CultureInfo.InvariantCulture);
            this.output = output;
        }

        public void Run(Stream input)
        {
            var line = new StringBuilder();
            int b;
            while ((b = input.ReadByte()) >= 0)
            {
                if (b != '\n')
                {
                    if (b != '\r') line.Append((char)b);
                    continue;
                }
                string reply = Answer(line.ToString().Trim().ToUpperInvariant());
                line.Clear();
                byte[] bytes = Encoding.ASCII.GetBytes(reply);
                output.Write(bytes, 0, bytes.Length);
                output.Flush();
            }
        }

        string Answer(string command)
        {
            string[] words = command.Split(' ');
            if (words[0].EndsWith("NPLC")) cycles = double.Parse(words[1], CultureInfo.InvariantCulture);
            if (words[0] == "SAMPLE:COUNT") samples = int.Parse(words[1]);
            if (command == "READ?") Thread.Sleep((int)(samples * cycles * 20));
            switch (model)
            {
                case "8808A":
                    return command == "VAL1?" ? amps + "\r\n=>\r\n" : "=>\r\n";
                case "DM3058":
                    if (command == ":FUNCTION:CURRENT:DC") dcCurrent = true;
                    if (command == ":FUNCTION?") return dcCurrent ? "DCI\n" : "DCV\n";
                    return command == ":MEASURE:CURRENT:DC?" ? amps + "\n" : "";
                case "34401A":
                    return command == "READ?" ? amps + "\n" : "";
                case "M3500A":
                    return command == "READ?" ? amps + "," + amps + "," + amps + "\n" : "";
            }
            throw new ArgumentException("unknown meter " + model);
        }
    }
}
