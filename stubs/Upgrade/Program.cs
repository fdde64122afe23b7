/*
 * Stand-in for the maker's updater, upgrade.exe, which the bench starts to replace itself: it only
 * logs the arguments it was started with, to standard output and to upgrade.log beside itself.
 */
using System;
using System.IO;

namespace UpgradeStandIn
{
    static class Program
    {
        static void Main(string[] args)
        {
            string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " upgrade.exe " + string.Join(" ", args);
            Console.WriteLine(line);
            File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "upgrade.log"), line + Environment.NewLine);
        }
    }
}
