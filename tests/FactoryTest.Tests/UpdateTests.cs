/*
 * Runs the update check's download and INI steps against UpdateServer.exe, a local process reached
 * as the HTTP proxy. Each test gets fresh served and runDir folders, and Dispose kills the server
 * and removes both. StartServer lays out config.ini and upgrade.exe in the folders the two URLs
 * name, and downloads may run only after the server prints its listening line. The expected INI
 * texts fix how Profile matches sections and keys and where it places what it writes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using FenvoVel;
using Xunit;

namespace FactoryTest.Tests
{
    /// <summary>
    /// 帮助 → 检查版本 as the window does it: the update server stand-in is reached as the HTTP proxy
    /// that http_proxy names, the files are saved under a folder path ending in "\\" (MONO_IOMAP),
    /// and the saved INI files are read and written through Profile.
    /// </summary>
    public class UpdateTests : IDisposable
    {
        /// <summary>
        /// The URLs' host is reached only through the proxy, and their paths match the folders
        /// StartServer creates under served.
        /// </summary>
        private const string AppUrl = "http://updates.example/pcTools/FactoryTest/";
        private const string UpgradeExeUrl = "http://updates.example/pcTools/upgrade/";
        /// <summary>
        /// The field is static, so the port is chosen and http_proxy is set once, before any
        /// request of the run.
        /// </summary>
        private static readonly int ProxyPort = SetProxy();
        private readonly string served = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
        /// <summary>
        /// The trailing backslash matches how folders are passed to Download; the test reaches the
        /// same files by trimming it and joining with /.
        /// </summary>
        private readonly string runDir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName + "\\";
        private Process server;

        /// <summary>Mono reads http_proxy once, at the first request: one port serves the whole run.</summary>
        private static int SetProxy()
        {
            // Binding port 0 makes the system pick a free port, which is released at once so the
            // server can bind it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + port + "/");
            return port;
        }

        private void StartServer(string config)
        {
            Directory.CreateDirectory(Path.Combine(served, "pcTools", "FactoryTest"));
            Directory.CreateDirectory(Path.Combine(served, "pcTools", "upgrade"));
            File.WriteAllText(Path.Combine(served, "pcTools", "FactoryTest", "config.ini"), config);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "upgrade.exe"), Path.Combine(served, "pcTools", "upgrade", "upgrade.exe"));
            server = Process.Start(new ProcessStartInfo("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UpdateServer.exe") + " " + served + " " + ProxyPort)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // This blocks until the server reports that it is listening, so no download starts
            // before the server can serve it.
            Assert.StartsWith("listening", server.StandardOutput.ReadLine());
        }

        public void Dispose()
        {
            if (server != null) server.Kill();
            Directory.Delete(served, true);
            // The backslash is trimmed to get the real folder path.
            Directory.Delete(runDir.TrimEnd('\\'), true);
        }

        [Fact]
        public void CheckVersion_SavesTheServersConfigAndUpdaterAndRecordsItsVersion()
        {
            StartServer("[VERSION]\r\nAppVerCode=3\r\nUpgradeVerCode=4\r\nUpgradeVerName=V1.0.4\r\n");
            // The local config has a lower-case section header and key, a blank line, and a second
            // section with its own UpgradeVerCode.
            File.WriteAllText(runDir.TrimEnd('\\') + "/config.ini", "[Version]\nappvercode = 2\nUpgradeVerCode = 1\n\n[Other]\nUpgradeVerCode=9\n");

            Assert.True(Upgrade.Download(AppUrl, "config.ini", runDir, "config_.ini"));
            Assert.Equal(3, Profile.ReadIntValue("VERSION", "AppVerCode", runDir + "config_.ini"));
            // Sections and keys match regardless of case: [Version] answers VERSION and gives 1,
            // not the 9 from [Other].
            Assert.Equal(1, Profile.ReadIntValue("VERSION", "UpgradeVerCode", runDir + "config.ini"));
            int online = Profile.ReadIntValue("VERSION", "UpgradeVerCode", runDir + "config_.ini");
            Assert.Equal(4, online);

            Assert.True(Upgrade.Download(UpgradeExeUrl, "upgrade.exe", runDir, "upgrade.exe"));
            Assert.Equal(File.ReadAllBytes(Path.Combine(served, "pcTools", "upgrade", "upgrade.exe")), File.ReadAllBytes(runDir.TrimEnd('\\') + "/upgrade.exe"));
            Profile.WriteIntValue("VERSION", "UpgradeVerCode", online, runDir + "config.ini");
            Profile.WriteStringValue("VERSION", "UpgradeVerName", Profile.ReadStringValue("VERSION", "UpgradeVerName", runDir + "config_.ini"), runDir + "config.ini");
            // The existing key is rewritten in place as key=value without spaces. The new key is
            // added at the end of its section, after the blank line. Every other line keeps its
            // text.
            Assert.Equal("[Version]\nappvercode = 2\nUpgradeVerCode=4\n\nUpgradeVerName=V1.0.4\n[Other]\nUpgradeVerCode=9\n", File.ReadAllText(runDir.TrimEnd('\\') + "/config.ini"));
        }

        [Fact]
        public void Download_FailsWhenTheServerIsDownOrLacksTheFile()
        {
            // No server is listening yet, so the download fails.
            Assert.False(Upgrade.Download(AppUrl, "config.ini", runDir, "config_.ini"));
            StartServer("[VERSION]\nAppVerCode=2\n");
            Assert.False(Upgrade.Download(AppUrl, "missing.ini", runDir, "missing.ini"));
            // A failed download leaves no file behind.
            Assert.False(File.Exists(runDir.TrimEnd('\\') + "/missing.ini"));
        }

        [Fact]
        public void Profile_GivesDefaultsForMissingKeysAndCutsLongValues()
        {
            string ini = runDir + "config.ini";
            // A missing file or key reads as an empty string.
            Assert.Equal("", Profile.ReadStringValue("VERSION", "UpgradeVerName", ini));
            Profile.WriteStringValue("VERSION", "UpgradeVerName", new string('x', 250), ini);
            // The 250 characters come back as 199, and lower-case names still find the upper-case
            // section and key.
            Assert.Equal(199, Profile.ReadStringValue("version", "upgradevername", ini).Length);
            // A missing int key gets no numeric default: the read throws FormatException.
            Assert.Throws<FormatException>(() => Profile.ReadIntValue("VERSION", "AppVerCode", ini));
            Profile.WriteStringValue("VERSION", "UpgradeVerName", null, ini);
            // Writing null removes the key and leaves only the section header.
            Assert.Equal("[VERSION]\n", File.ReadAllText(runDir.TrimEnd('\\') + "/config.ini"));
        }
    }
}
