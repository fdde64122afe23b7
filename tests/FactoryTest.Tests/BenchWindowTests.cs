using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace FactoryTest.Tests
{
    /// <summary>The operator's jobs in the main window against the board and meter stand-ins.</summary>
    public class BenchWindowTests : IDisposable
    {
        /// <summary>
        /// Lamp colours are compared as ARGB. Lamp samples a single pixel, which is enough because
        /// each lamp image is one colour.
        /// </summary>
        private static readonly int Green = Color.FromArgb(0, 192, 0).ToArgb(), Red = Color.FromArgb(224, 0, 0).ToArgb();
        private readonly Device board = Device.Board("/dev/ttyUSB94");
        private global::FactoryTest.FactoryTest window;

        /// <summary>
        /// The window is closed before the board, and the finally block releases the board even if
        /// closing the window throws.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (window != null) MainWindowTests.CloseWindow(window);
            }
            finally
            {
                board.Dispose();
            }
        }

        private void Set(string name, string text)
        {
            Ui.Do(() => Ui.Find<Control>(window, name).Text = text);
        }

        private void Tick(string name, bool on)
        {
            Ui.Do(() => Ui.Find<CheckBox>(window, name).Checked = on);
        }

        private void Select(string name, string item)
        {
            Ui.Do(() => Ui.Find<ComboBox>(window, name).SelectedItem = item);
        }

        private string Text(string name)
        {
            return Ui.Call(() => Ui.Find<Control>(window, name).Text);
        }

        private int Lamp(string name)
        {
            // Pixel (4, 4) is read, so the lamp image must be at least 5 by 5 pixels.
            return Ui.Call(() => ((Bitmap)Ui.Find<Button>(window, name).BackgroundImage).GetPixel(4, 4).ToArgb());
        }

        /// <summary>Raises the control's own event handler, as a key press or a drop-down does.</summary>
        private void Raise(string name, string handler, EventArgs e)
        {
            // GetMethod with NonPublic also finds protected methods that the control's runtime
            // type inherits, such as OnKeyPress from Control. The call is posted rather than run
            // inline because the handler may open a form that the test then answers, as Enter in
            // VL3051_Board_SN does with TestKey.
            Ui.Post(() =>
            {
                Control control = Ui.Find<Control>(window, name);
                control.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
            });
        }

        private void WaitForRunEnd(int timeoutMs = 20000)
        {
            // A run counts as ended only when the button reads Start (开始) again and the HART port
            // list is enabled again. The list is disabled while a check runs, as asserted at 1029.
            Ui.WaitUntil(() => Text("VL3051_Start") == "开始" && Ui.Find<Control>(window, "VL3051_HART_Com").Enabled, timeoutMs);
        }

        private void OpenWindowOnBoard()
        {
            window = MainWindowTests.OpenWindow();
            Select("VL3051_HART_Com", board.Port);
            Select("VL2051_HART_Com", board.Port);
        }

        [Fact]
        public void VL3051_WriteSN_ChecksTheInputsThenWritesTheBoard()
        {
            OpenWindowOnBoard();
            // Each click is answered with one message box, and write returns its text. The window
            // checks its inputs in a fixed order: HART port, then the ammeter port (only while a
            // meter type other than 无 is chosen), minimum current, pressure AD limit if PAD is
            // ticked, temperature AD limit if TAD is ticked, board serial, and tester. Each step
            // below clears one gap so that the next prompt shows.
            Func<string> write = () => { Ui.Click(window, "VL3051_btnWriteSN"); return Ui.Answer(); };
            Ui.Do(() => Ui.Find<ComboBox>(window, "VL3051_HART_Com").SelectedIndex = -1);
            Assert.Equal("请选择【HART串口】", write());
            Select("VL3051_HART_Com", board.Port);
            Select("VL3051_Ammeter_Type", "8808A");
            Ui.Do(() => Ui.Find<ComboBox>(window, "VL3051_Ammeter_Com").SelectedIndex = -1);
            Assert.Equal("请选择【电流表串口】", write());
            Select("VL3051_Ammeter_Type", "无");
            Set("VL3051_MinCurrent_Limit", "");
            Assert.Equal("请输入【最小电流】判断标准", write());
            Set("VL3051_MinCurrent_Limit", "1.000");
            Tick("VL3051_PAD", true);
            Assert.Equal("请输入【压力AD】判断标准", write());
            Tick("VL3051_PAD", false);
            Tick("VL3051_TAD", true);
            Assert.Equal("请输入【温度AD】判断标准", write());
            Tick("VL3051_TAD", false);
            Assert.Equal("请输入【主板序号】", write());
            Set("VL3051_Board_SN", "B0002");
            Set("VL3051_Tester", "");
            Assert.Equal("请输入【检测人员】", write());
            Set("VL3051_Tester", "08");

            // With every input present, the write goes through. The counter reaching 1 marks its
            // end, and the board has by then logged the board serial, the same text as user serial
            // (command 125), and the tag (command 18).
            Ui.Click(window, "VL3051_btnWriteSN");
            Ui.WaitUntil(() => Text("VL3051_TestNum") == "1");
            Assert.Contains("board SN = B0002", board.Log);
            Assert.Contains("user SN = B0002", board.Log);
            Assert.Contains("tag = EDX7000", board.Log);

            Set("VL3051_Board_SN", "B0003");
            // Enter in the serial box writes B0003 and also starts a check. Because the key step
            // is ticked at this point, the check opens TestKey, and confirming it ends with a
            // green key lamp.
            Raise("VL3051_Board_SN", "OnKeyPress", new KeyPressEventArgs('\r'));
            Ui.Click(Ui.OpenForm<TestKey>(), "btnConfirm");
            Assert.Contains("board SN = B0003", board.Log);
            Assert.Equal("2", Text("VL3051_TestNum"));
            WaitForRunEnd();
            Assert.Equal(Green, Lamp("VL3051_Key_Ico"));
        }

        [Fact]
        public void VL3051_Check_RunsTheCheckedStepsInOrder()
        {
            OpenWindowOnBoard();
            Set("VL3051_Board_SN", "B0004");
            Ui.Click(window, "VL3051_btnWriteSN");
            Ui.WaitUntil(() => Text("VL3051_TestNum") == "1");
            // All nine steps are ticked. LCD type index 1 is sent to the board by command 241. A
            // PAD limit of 100 passes, while a TAD limit of 0 makes the temperature AD step fail,
            // which gives the one red lamp expected at 1043.
            foreach (string step in new[] { "LCD", "Light", "Key", "HART", "MinCurrent", "PAD", "TAD", "TempChip", "Flash" }) Tick("VL3051_" + step, true);
            Ui.Do(() => Ui.Find<ComboBox>(window, "VL3051_Lcd_type").SelectedIndex = 1);
            Set("VL3051_PAD_Limit", "100");
            Set("VL3051_TAD_Limit", "0");

            Ui.Click(window, "VL3051_Start");
            var light = Ui.OpenForm<TestLight>();
            Assert.Contains("LCD type = 1", board.Log);
            Assert.False(Ui.Call(() => Ui.Find<Control>(window, "VL3051_HART_Com").Enabled));
            Ui.Do(() => Ui.Find<CheckBox>(light, "Light_Pass").Checked = true);
            Ui.Click(light, "btnConfirm");
            Ui.Click(Ui.OpenForm<TestKey>(), "btnConfirm");
            // Waiting for the HART lamp's image to be cleared shows that the HART step has begun.
            Ui.WaitUntil(() => Ui.Find<Button>(window, "VL3051_HART_Ico").BackgroundImage == null, 3000);
            Ui.Do(() => Thread.Sleep(2000)); // the window is busy until the HART result and the current step are both posted
            var current = Ui.OpenForm<TestCurrent>();
            // Three HART exchanges were sent and all three were answered. The board logged command
            // 170 with work mode 2 and then work mode 0, each with the value 4.
            Assert.Equal("发送：3 / 成功：3", Text("VL3051_HART_NG_Lost"));
            Assert.Contains("work mode = 2, value = 4", board.Log);
            Assert.Contains("work mode = 0, value = 4", board.Log);
            Ui.Do(() => Ui.Find<CheckBox>(current, "Current_Pass").Checked = true);
            Ui.Click(current, "btnConfirm");
            WaitForRunEnd();

            Assert.Equal(new[] { Green, Green, Green, Green, Green, Green, Red, Green, Green },
                new[] { "LCD", "Light", "Key", "HART", "MinCurrent", "PAD", "TAD", "TempChip", "Flash" }.Select(step => Lamp("VL3051_" + step + "_Ico")));
            // The HART pass box is ticked by the window itself once the HART step succeeds.
            Assert.True(Ui.Call(() => Ui.Find<CheckBox>(window, "VL3051_HART_Pass").Checked));
        }

        [Fact]
        public void VL3051_Check_ReadsTheMeterAndStopsWhenAsked()
        {
            using (var meter = Device.Board("/dev/ttyUSB95", "--meter 8808A --current 0.5"))
            {
                OpenWindowOnBoard();
                Select("VL3051_Ammeter_Type", "8808A");
                Select("VL3051_Ammeter_Com", meter.Port);
                Tick("VL3051_Key", false);
                Tick("VL3051_MinCurrent", true);
                Ui.Click(window, "VL3051_Start");
                WaitForRunEnd();
                Assert.Equal(Green, Lamp("VL3051_MinCurrent_Ico"));

                // A meter of another model gives no reading, and no reading is no pass.
                Select("VL3051_Ammeter_Type", "DM3058");
                Ui.Click(window, "VL3051_Start");
                WaitForRunEnd();
                Assert.Equal(Red, Lamp("VL3051_MinCurrent_Ico"));
                Select("VL3051_Ammeter_Type", "8808A");

                // 0.5 mA against a limit of 0.4 mA fails, so this run ends red. Answering No to
                // the stop question (确定停止检测吗？) lets the run go on to its end.
                Set("VL3051_MinCurrent_Limit", "0.4");
                Ui.Click(window, "VL3051_Start");
                Ui.WaitUntil(() => Text("VL3051_Start") == "停止");
                Ui.Click(window, "VL3051_Start");
                Assert.Equal("确定停止检测吗？", Ui.Answer(DialogResult.No));
                WaitForRunEnd();
                Assert.Equal(Red, Lamp("VL3051_MinCurrent_Ico"));

                Ui.Click(window, "VL3051_Start");
                Ui.WaitUntil(() => Text("VL3051_Start") == "停止");
                Ui.Click(window, "VL3051_Start");
                // Answering Yes stops the run, so it must end within 1 s instead of the usual 20
                // s.
                Assert.Equal("确定停止检测吗？", Ui.Answer(DialogResult.Yes));
                WaitForRunEnd(1000);
            }
        }

        [Fact]
        public void VL2051_WriteSN_ChecksTheInputsThenWritesTheBoard()
        {
            OpenWindowOnBoard();
            // Page index 1 is the VL2051 tab. Its write asks for the HART port and then for the
            // board serial only.
            Ui.Do(() => Ui.Find<DevExpress.XtraBars.Navigation.TabPane>(window, "tabPane").SelectedPageIndex = 1);
            Ui.Do(() => Ui.Find<ComboBox>(window, "VL2051_HART_Com").SelectedIndex = -1);
            Ui.Click(window, "VL2051_btnWriteSN");
            Assert.Equal("请选择【HART串口】", Ui.Answer());
            Select("VL2051_HART_Com", board.Port);
            Ui.Click(window, "VL2051_btnWriteSN");
            Assert.Equal("请输入【主板序号】", Ui.Answer());
            Set("VL2051_Board_SN", "C0001");
            // Enter in the VL2051 serial box writes the board. The wait holds until the board has
            // logged C0001 and the write button is enabled again.
            Raise("VL2051_Board_SN", "OnKeyPress", new KeyPressEventArgs('\r'));
            Ui.WaitUntil(() => board.Log.Contains("board SN = C0001") && Ui.Find<Button>(window, "VL2051_btnWriteSN").Enabled);
        }

        [Fact]
        public void PortLists_RefreshOnDropDownAndTabChange()
        {
            window = MainWindowTests.OpenWindow();
            Func<string, string[]> ports = name => Ui.Call(() => Ui.Find<ComboBox>(window, name).Items.Cast<string>().ToArray());
            // The port lists are filled when the window opens, so the board's line is there from
            // the start.
            Assert.Contains(board.Port, ports("VL3051_Ammeter_Com"));
            using (var meter = Device.Board("/dev/ttyUSB95", "--meter DM3058"))
            {
                // A line created after the window opened stays out of the list until the list is
                // refreshed, either by its drop-down or by a tab change (1112).
                Assert.DoesNotContain(meter.Port, ports("VL3051_Ammeter_Com"));
                Raise("VL3051_Ammeter_Com", "OnDropDown", EventArgs.Empty);
                Assert.Contains(meter.Port, ports("VL3051_Ammeter_Com"));
                Ui.Do(() => Ui.Find<DevExpress.XtraBars.Navigation.TabPane>(window, "tabPane").SelectedPageIndex = 1);
                Assert.Contains(meter.Port, ports("VL2051_HART_Com"));
            }
            // Once the meter's line is gone, a drop-down refresh or a tab change removes
            // /dev/ttyUSB95 from each list.
            Raise("VL2051_HART_Com", "OnDropDown", EventArgs.Empty);
            Assert.DoesNotContain("/dev/ttyUSB95", ports("VL2051_HART_Com"));
            Ui.Do(() => Ui.Find<DevExpress.XtraBars.Navigation.TabPane>(window, "tabPane").SelectedPageIndex = 0);
            Assert.DoesNotContain("/dev/ttyUSB95", ports("VL3051_HART_Com"));
        }
    }
}
