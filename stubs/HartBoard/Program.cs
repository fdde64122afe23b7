/*
 * Stand-in for the devices on the bench's serial lines, talking on standard input and output (socat
 * joins it to a pty). By default it is a VL3051 / VL2051 board answering HART requests; with
 * "--meter 8808A|DM3058|34401A|M3500A" it is that ammeter, and "--current MA" sets the current it
 * measures (0.5 mA unless given). Each value the board stores goes to standard error.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;

namespace HartBoard
{
    static class Program
    {
        static int Main(string[] args)
        {
            string meter = null;
            double current = 0.5;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--meter") meter = args[i + 1];
                else if (args[i] == "--current") current = double.Parse(args[i + 1], CultureInfo.InvariantCulture);
            }
            Stream input = Console.OpenStandardInput();
            Stream output = Console.OpenStandardOutput();
            if (meter == null) new Board(output).Run(input);
            else new Meter(meter, current / 1000, output).Run(input);
            return 0;
        }
    }
}
