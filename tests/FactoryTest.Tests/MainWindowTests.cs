/*
 * Opens the main window on the shared UI thread and checks its start state, its test counter, and
 * how closing confirms and then releases the day's log. Clicks are posted, so each test reads
 * results through Ui.Call, which runs on the same thread after the queued click. HeldOpen searches
 * this process's open file descriptors to tell whether the log file is still open.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars.Navigation;
using Xunit;

namespace FactoryTest.Tests
{
    public class MainWindowTests
    {
        internal static global::FactoryTest.FactoryTest OpenWindow()
        {
            // The window is constructed and shown on the UI thread so that its controls belong to
            // that thread's message loop.
            return Ui.Call(() =>
            {
                var window = new global::FactoryTest.FactoryTest();
                window.Show();
                return window;
            });
        }

        internal static void CloseWindow(Form window)
        {
            // Close is posted because it shows a modal confirmation, which Answer then accepts
            // with Yes.
            Ui.Post(() => window.Close());
            Ui.Answer(DialogResult.Yes);
            Ui.WaitUntil(() => window.IsDisposed);
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int readlink(string path, byte[] buffer, int size);

        private static bool HeldOpen(string file)
        {
            var buffer = new byte[4096];
            // Each entry of /proc/self/fd is a link to the file that descriptor has open. readlink
            // returns the length of the target without a terminating NUL, so exactly n bytes are
            // decoded.
            return Directory.GetFiles("/proc/self/fd").Any(fd =>
            {
                int n = readlink(fd, buffer, buffer.Length);
                return n > 0 && Encoding.UTF8.GetString(buffer, 0, n) == file;
            });
        }

        [Fact]
        public void Window_StartsWithGreyLampsAndPortsAndCountsTests()
        {
            var window = OpenWindow();
            try
            {
                Assert.Equal("出厂检测   V1.0.2", Ui.Call(() => window.Text));
                var tabs = Ui.Call(() => Ui.Find<TabPane>(window, "tabPane"));
                Assert.Equal(new[] { "VL3051", "VL2051" }, Ui.Call(() => tabs.TabPages.Cast<TabPage>().Select(p => p.Text).ToArray()));
                Ui.Do(() => tabs.SelectedPageIndex = 1);
                Assert.Equal("tabPage_VL2051", Ui.Call(() => tabs.SelectedTab.Name));
                Ui.Do(() => tabs.SelectedPageIndex = 0);
                // A pixel of the HART lamp image must be grey (128,128,128) before any connection
                // is made.
                Color lamp = Ui.Call(() => ((Bitmap)Ui.Find<Button>(window, "VL3051_HART_Ico").BackgroundImage).GetPixel(4, 4));
                Assert.Equal(Color.FromArgb(128, 128, 128).ToArgb(), lamp.ToArgb());
                // The port box lists exactly the system's serial ports, in the same order.
                Assert.Equal(SerialPort.GetPortNames(), Ui.Call(() => Ui.Find<ComboBox>(window, "VL2051_HART_Com").Items.Cast<string>().ToArray()));

                Func<string> count = () => Ui.Call(() => Ui.Find<Label>(window, "VL3051_TestNum").Text);
                Ui.Click(window, "VL3051_btnAdd1");
                Ui.Click(window, "VL3051_btnAdd1");
                Assert.Equal("2", count());
                Ui.Click(window, "VL3051_btnSub1");
                Assert.Equal("1", count());
                Ui.Click(window, "VL3051_btnZero");
                // After zeroing, a subtract leaves the count at 0 rather than taking it negative.
                Ui.Click(window, "VL3051_btnSub1");
                Assert.Equal("0", count());
            }
            finally
            {
                CloseWindow(window);
            }
        }

        [Fact]
        public void Closing_AsksFirstAndClosesTheDaysLog()
        {
            var window = OpenWindow();
            string line = "log line " + Guid.NewGuid();
            Ui.Do(() => window.Log_AppendLog(line));
            // The log is named for the current date and lies in a Log folder beside the program's
            // start path.
            string logFile = Path.Combine(Application.StartupPath, "Log", DateTime.Now.ToString("yyyy-MM-dd") + ".log");
            Assert.Contains(line, File.ReadAllText(logFile));
            // The window keeps the log file open while it runs.
            Assert.True(HeldOpen(logFile));

            try
            {
                Ui.Post(() => window.Close());
                // Answering No to the exit question leaves the window open.
                Assert.Equal("确定退出吗？", Ui.Answer(DialogResult.No));
                Assert.True(Ui.Call(() => window.Visible));
                CloseWindow(window);
                // Once the window is gone, the log file is no longer held.
                Assert.False(HeldOpen(logFile));
            }
            finally
            {
                // The test host is the program here: its log lies beside the host.
                File.Delete(logFile);
                // The Log folder is removed only if this test's file was its last entry.
                if (!Directory.EnumerateFileSystemEntries(Path.GetDirectoryName(logFile)).Any()) Directory.Delete(Path.GetDirectoryName(logFile));
            }
        }
    }
}
