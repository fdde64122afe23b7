/*
 * Runs factory checks on two HART boards and writes serial numbers to them. The VL3051 tab uses a
 * background worker that reads the shared mRunData each loop pass: the UI thread sets testStep and
 * bTesting, and the worker runs the step that testStep names. Each step handler finishes by
 * calling VL3051_NextStep, which jumps to the next ticked check box or to TEST_STEP_END, and the
 * end step hands control back to the UI through VL3051_TestEnd. Operator dialogs are posted to the
 * UI thread with BeginInvoke, and the worker polls the bWaitUserConfirm/bUserConfirmed flags until
 * the operator answers, while a one-second UI timer blinks the icon of the current step. Serial
 * writing sends HART commands 0, 130 and 131 in that order; only the VL3051 path also sends 125
 * and 18. A menu item compares local and online version numbers kept in ini files and can hand off
 * to an external upgrade program.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Threading;
using DevExpress.XtraEditors;

namespace FactoryTest
{
    public partial class FactoryTest : DevExpress.XtraEditors.XtraForm
    {
        #region 固定参数
        /// <summary>
        /// The upgrade program's own download location, used only when the online ini reports a
        /// newer UpgradeVerCode.
        /// </summary>
        private static readonly string mUpgradeExeUrl = "http://updates.example/pcTools/upgrade/";        //自动更新路径
        /// <summary>
        /// Used to fetch the online ini, and passed on as the first pipe-separated field of the
        /// upgrade program's argument string.
        /// </summary>
        private static readonly string mAppUrl = "http://updates.example/pcTools/FactoryTest/";            //应用程序自动更新路径
        private static readonly string mUpgradeName = "upgrade.exe";                                      //自动更新程序
        private static readonly string mAppName = "FactoryTest.exe";                                      //应用程序
        /// <summary>
        /// The local ini holds the versions installed here, and the online ini is the downloaded
        /// copy they are compared against.
        /// </summary>
        private static readonly string mIniName = "config.ini";                                           //配置文件
        private static readonly string mOnlineIniName = "config_.ini";                                    //在线配置文件
        /// <summary>
        /// Ends in a backslash so file names can be appended directly, as in mRunDir + mIniName.
        /// </summary>
        private static String mRunDir = System.Windows.Forms.Application.StartupPath + "\\";
        /// <summary>
        /// Adds an extended window style to every window handle the form creates.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // 0x02000000 is WS_EX_COMPOSITED, which makes the window paint itself and its
                // child controls bottom to top through an off-screen buffer. This reduces flicker
                // when the form is moved or repainted.
                cp.ExStyle |= 0x02000000;   //防止窗口移动闪烁
                return cp;
            }
        }
        #endregion
        #region 全局变量
        /// <summary>
        /// Created in the constructor and disposed when the form closes. Log_AppendLog checks it
        /// for null before writing.
        /// </summary>
        private FenvoVel.Log mObjLog = null;
        /// <summary>
        /// Shared by the UI thread and the VL3051 worker thread: test step, testing flag,
        /// confirmation flags, HART counters, limits and ammeter type all live here.
        /// </summary>
        private FenvoVel.PubData.RunData mRunData = null;
        #endregion
        #region 窗体初始化
        /// <summary>
        /// The order matters here. The controls must exist before the port combos are filled, and
        /// mRunData must exist before VL3051_Init starts the worker, because the worker reads
        /// mRunData on its first loop pass.
        /// </summary>
        public FactoryTest()
        {
            // Sets double-buffered painting and a repaint on every resize. UpdateStyles applies
            // these flags to the form right away.
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
            //
            InitializeComponent();
            //设定窗体标题
            this.Text = TITLE_NAME + SW_VER_NAME;
            //
            bTaskExit = false;
            //
            mObjLog = new FenvoVel.Log();
            //
            VL3051_Ammeter_Type.SelectedIndex = 0;
            //
            mRunData = new FenvoVel.PubData.RunData();
            //
            FenvoVel.PubData.DevUart.hart = new FenvoVel.Uart(serialPort_Hart, 1200, 8, Parity.Odd, StopBits.One);
            // A single HART port object serves both tabs, so each tab's combo is filled from the
            // same object.
            FenvoVel.PubData.DevUart.hart.Refresh(VL3051_HART_Com);
            FenvoVel.PubData.DevUart.hart.Refresh(VL2051_HART_Com);
            // The ammeter port is opened at 9600 baud, 8 data bits, no parity and one stop bit.
            // HART uses 1200 baud with odd parity.
            FenvoVel.PubData.DevUart.ammeter = new FenvoVel.Uart(serialPort_Ammeter, 9600, 8, Parity.None, StopBits.One);
            FenvoVel.PubData.DevUart.ammeter.Refresh(VL3051_Ammeter_Com);
            //
            VL3051_Init();
        }
        #endregion
        #region 窗体关闭
        /// <summary>
        /// Asks the operator for confirmation before closing. Only a Yes answer lets the close go
        /// ahead and releases the log.
        /// </summary>
        private void FactoryTest_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult.Yes == MessageBox.Show("确定退出吗？", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                // The form is hidden first so it disappears at once while the log is being
                // disposed.
                this.Hide();
                //
                mObjLog.Dispose();
                e.Cancel = false;
            }
            else
            {
                // Setting Cancel to true keeps the form open, along with any test that is running.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Used by the upgrade path. Setting bTaskExit ends the worker's while loop, and then the
        /// form and the application are shut down.
        /// </summary>
        private void Application_Exit()
        {
            bTaskExit = true;

            this.Hide();
            mObjLog.Dispose();
            this.Close();
            Dispose(true);
            System.Windows.Forms.Application.Exit();
        }
        #endregion
        #region 日志打印
        /// <summary>
        /// Lets Log_AppendLog re-post itself to the UI thread with both of its arguments.
        /// </summary>
        public delegate void AppendLogDelegate(string logStr, bool show = true);
        /// <summary>
        /// Can be called from any thread. Calls made off the UI thread are queued with BeginInvoke
        /// and do not wait.
        /// </summary>
        public void Log_AppendLog(string logStr, bool show = true)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new AppendLogDelegate(Log_AppendLog), new object[] { logStr, show });
            }
            else
            {
                // Each entry gets a month/day and 24-hour time prefix and ends with CRLF. The
                // invariant culture keeps the separators the same on every system locale.
                string log = "[" + DateTime.Now.ToString("MM/dd HH:mm:ss", System.Globalization.DateTimeFormatInfo.InvariantInfo) + "]: " + logStr + "\r\n";
                //写入日志
                if (mObjLog != null)
                {
                    mObjLog.Write(log, FenvoVel.MsgType.Information);
                }
                //
                if (show)
                {
                }
            }
        }
        #endregion
        #region 串口号选择
        /// <summary>
        /// The port list is refreshed every time the drop-down opens, so ports plugged in after
        /// start-up can be picked without restarting.
        /// </summary>
        private void VL3051_HART_Com_DropDown(object sender, EventArgs e)
        {
            FenvoVel.PubData.DevUart.hart.Refresh(VL3051_HART_Com);
        }

        private void VL2051_HART_Com_DropDown(object sender, EventArgs e)
        {
            FenvoVel.PubData.DevUart.hart.Refresh(VL2051_HART_Com);
        }

        private void VL3051_Ammeter_Com_DropDown(object sender, EventArgs e)
        {
            FenvoVel.PubData.DevUart.ammeter.Refresh(VL3051_Ammeter_Com);
        }
        #endregion
        #region 状态灯
        /// <summary>
        /// Matches ChangeIco's signature so that calls made off the UI thread can be re-posted with
        /// BeginInvoke.
        /// </summary>
        public delegate void ChangeIcoDelegate(Button obj, Bitmap ico);
        /// <summary>
        /// Sets the icon image and flips the button's Enabled flag. Callers may be on the worker
        /// thread, so the work is marshalled to the UI thread.
        /// </summary>
        private void ChangeIco(Button obj, Bitmap ico)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new ChangeIcoDelegate(ChangeIco), new object[] { obj, ico });
            }
            else
            {
                obj.BackgroundImage = ico;
                // Enabled is used as the blink phase, not as clickability. Every call flips it,
                // and VL3051_IcoFlash reads it to choose blank or grey on the next tick.
                obj.Enabled = !obj.Enabled;
            }
        }
        #endregion
        #region
        /// <summary>
        /// Re-lists ports for whichever tab has just become visible. Index 0 is VL3051, which needs
        /// both HART and ammeter ports; index 1 is VL2051, which needs only HART.
        /// </summary>
        private void tabPane_SelectedPageChanged(object sender, DevExpress.XtraBars.Navigation.SelectedPageChangedEventArgs e)
        {
            switch (tabPane.SelectedPageIndex)
            {
                case 0:
                    FenvoVel.PubData.DevUart.hart.Refresh(VL3051_HART_Com);
                    FenvoVel.PubData.DevUart.ammeter.Refresh(VL3051_Ammeter_Com);
                    break;
                case 1:
                    FenvoVel.PubData.DevUart.hart.Refresh(VL2051_HART_Com);
                    break;
            }
        }

        /// <summary>
        /// A Windows Forms timer, so this runs on the UI thread. Only the VL3051 tab has blinking
        /// icons.
        /// </summary>
        private void timer_IcoFlash_Tick(object sender, EventArgs e)
        {
            switch (tabPane.SelectedPageIndex)
            {
                case 0:
                    VL3051_IcoFlash();
                    break;
                case 1:
                    break;
            }
        }
        #endregion
        #region
        /// <summary>
        /// Matches MessageBoxUser's parameters so the worker thread can queue it with BeginInvoke.
        /// </summary>
        public delegate void MessageBoxUserDelegate(FenvoVel.PubData.TestStep step, float fVal, bool result);
        /// <summary>
        /// Called from the worker. It returns at once because BeginInvoke does not wait. The modal
        /// dialog then runs on the UI thread, and the worker learns the outcome only through
        /// mRunData.bUserConfirmed.
        /// </summary>
        public void MessageBoxUser(FenvoVel.PubData.TestStep step, float fVal = 0.0f, bool result = true)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MessageBoxUserDelegate(MessageBoxUser), new object[] { step, fVal, result });
            }
            else
            {
                // The dialog's Pass/NG flags are copied into the read-only check boxes. The step
                // handlers then read those boxes to choose a green or red icon.
                if (step == FenvoVel.PubData.TestStep.TEST_STEP_LCD)
                {
                    TestLCD obj = new TestLCD();
                    obj.ShowDialog();
                    //
                    VL3051_LCD_Pass.Checked = obj.bPass;
                    VL3051_LCD_NG_1.Checked = obj.bNG1;
                    VL3051_LCD_NG_2.Checked = obj.bNG2;
                    VL3051_LCD_NG_3.Checked = obj.bNG3;
                    VL3051_LCD_NG_4.Checked = obj.bNG4;
                }
                else if (step == FenvoVel.PubData.TestStep.TEST_STEP_LIGHT)
                {
                    TestLight obj = new TestLight();
                    obj.ShowDialog();
                    //
                    VL3051_Light_Pass.Checked = obj.bPass;
                    VL3051_Light_NG.Checked = obj.bNG;
                }
                else if (step == FenvoVel.PubData.TestStep.TEST_STEP_KEY)
                {
                    TestKey obj = new TestKey();
                    obj.ShowDialog();
                    //
                    VL3051_Key_Pass.Checked = obj.bPass;
                    VL3051_Key_NG_M.Checked = obj.bNG_M;
                    VL3051_Key_NG_S.Checked = obj.bNG_S;
                    VL3051_Key_NG_Z.Checked = obj.bNG_Z;
                }
                else if (step == FenvoVel.PubData.TestStep.TEST_STEP_MIN_CURRENT)
                {
                    TestCurrent obj = new TestCurrent(fVal);
                    obj.ShowDialog();
                    //
                    VL3051_MinCurrent_Pass.Checked = obj.bPass;
                    VL3051_MinCurrent_NG.Checked = obj.bNG;
                }
                else if (step == FenvoVel.PubData.TestStep.TEST_STEP_HART)
                {
                    // For HART the result is already known, so no dialog is shown. The early
                    // return leaves bUserConfirmed untouched, because VL3051_HartTest does not
                    // wait on it.
                    VL3051_HART_Pass.Checked = result;
                    VL3051_HART_NG.Checked = !result;
                    return;
                }
                // Reached after any dialog closes. This is the signal the worker polls to leave
                // its waiting phase.
                mRunData.bUserConfirmed = true;
            }
        }
        #endregion
        #region 自动更新
        /// <summary>
        /// Passes a single argument of four pipe-separated fields to the upgrade program, then
        /// quits this application.
        /// </summary>
        private void StartUpgradeProcess()
        {
            // Field order: application base path, application exe name, local ini name, online ini
            // name.
            string arg = mAppUrl + "|" + mAppName + "|" + mIniName + "|" + mOnlineIniName;
            
            if (File.Exists(mRunDir + mUpgradeName))
            {
                System.Diagnostics.Process.Start(mRunDir + mUpgradeName, arg);

                // The application exits right after starting the upgrader.
                Application_Exit();
            }
            else
            {  
                MessageBox.Show("升级文件缺失，无法完成版本升级。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Downloads the online ini into the run directory. The later version reads expect to find
        /// it at mRunDir + mOnlineIniName.
        /// </summary>
        private void ToolStripMenuItemVer_Click(object sender, EventArgs e)
        {
            // If the download fails, nothing is compared and the operator is told that no version
            // information was found.
            if (FenvoVel.Upgrade.Download(mAppUrl, mIniName, mRunDir, mOnlineIniName))
            {
                //本地配置文件不存在，以在线版本为默认版本
                if (!File.Exists(mRunDir + mIniName))
                {
                    // On a first run with no local ini, the online copy becomes the local one.
                    // Local and online upgrade codes then match, and the upgrader is not
                    // re-downloaded.
                    File.Copy(mRunDir + mOnlineIniName, mRunDir + mIniName, true);
                }
                //检查自动升级程序
                Int32 upgradeVerLocal = FenvoVel.Profile.ReadIntValue(INI_VER_SECTION, UPGRADE_VERCODE_KEY, mRunDir + mIniName);
                Int32 upgradeVerOnline = FenvoVel.Profile.ReadIntValue(INI_VER_SECTION, UPGRADE_VERCODE_KEY, mRunDir + mOnlineIniName);
                // The upgrade program is refreshed only when the online code is strictly higher.
                // After a successful download, the local ini records the new code and name so the
                // next check matches.
                if (upgradeVerLocal < upgradeVerOnline)
                {
                    //更新自动升级程序及配置文件
                    if (FenvoVel.Upgrade.Download(mUpgradeExeUrl, mUpgradeName, mRunDir, mUpgradeName))
                    {
                        // Writes the online upgrade code and name into the local ini. This happens
                        // only after the download succeeded.
                        FenvoVel.Profile.WriteIntValue(INI_VER_SECTION, UPGRADE_VERCODE_KEY, upgradeVerOnline, mRunDir + mIniName);
                        FenvoVel.Profile.WriteStringValue(INI_VER_SECTION, UPGRADE_VERNAME_KEY, FenvoVel.Profile.ReadStringValue(INI_VER_SECTION, UPGRADE_VERNAME_KEY, mRunDir + mOnlineIniName), mRunDir + mIniName);
                    }
                }
                //检查应用程序版本
                Int32 appVerLocal = SW_VER_CODE;
                // The application version is compared against the compiled constant, not the ini.
                // For example, SW_VER_CODE 2 against online 3 offers the upgrade, while 2 against
                // 2 reports that this is the latest version.
                Int32 appVerOnline = FenvoVel.Profile.ReadIntValue(INI_VER_SECTION, APP_VERCODE_KEY, mRunDir + mOnlineIniName);
                // An equal or lower online code counts as up to date.
                if (appVerLocal < appVerOnline)
                {
                    if (DialogResult.Yes == MessageBox.Show("发现新版本，是否立即升级？", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        StartUpgradeProcess();
                    }
                }
                else
                {
                    MessageBox.Show("已是最新版本。", "询问", MessageBoxButtons.OK);
                }
            }
            else
            {
                MessageBox.Show("未检测到版本信息。", "询问", MessageBoxButtons.OK);
            }
        }
        #endregion
        #region VL3051 HART板测试程序
        //定义参数
        private const string TITLE_NAME = "出厂检测   ";
        /// <summary>
        /// The number the update check compares. It must be raised together with SW_VER_NAME, which
        /// only appears in the title bar.
        /// </summary>
        private const Int32 SW_VER_CODE = 2;
        private const string SW_VER_NAME = "V1.0.2";
        private const string INI_VER_SECTION = "VERSION";           //版本ini文件结构
        private const string APP_VERCODE_KEY = "AppVerCode";        //版本代码
        private const string UPGRADE_VERCODE_KEY = "UpgradeVerCode";//版本代码
        private const string UPGRADE_VERNAME_KEY = "UpgradeVerName";//版本名称
        /// <summary>
        /// The HART step sends this many echo commands, and passes only if every one of them
        /// succeeds.
        /// </summary>
        private const Int32 VL3051_HART_TEST_MAX = 3;               //HART测试次数

        //创建任务线程
        private Thread mVL3051TaskThread = null;
        /// <summary>
        /// Set to false in the constructor and to true by Application_Exit. It is the worker loop's
        /// only exit condition.
        /// </summary>
        private bool bTaskExit = false;
        //
        private Int32 mVL3051TestNum = 0;
        //
        private void VL3051_Init()
        {
            // Started once at construction and runs for the life of the form. It stays idle while
            // mRunData.bTesting is false.
            mVL3051TaskThread = new Thread(VL3051_TaskThreadFunc);
            // As a background thread it does not keep the process alive after the UI exits.
            mVL3051TaskThread.IsBackground = true;
            mVL3051TaskThread.Start();
        }

        /// <summary>
        /// Turns the port, SN, tester, step-selection and limit inputs on or off together, so
        /// nothing can change while a run is in progress.
        /// </summary>
        private void VL3051_ChangeStatus(bool bStatus)
        {
            VL3051_HART_Com.Enabled = bStatus;
            VL3051_Ammeter_Type.Enabled = bStatus;
            VL3051_Ammeter_Com.Enabled = bStatus;
            VL3051_Board_SN.Enabled = bStatus;
            VL3051_Tester.Enabled = bStatus;

            VL3051_LCD.Enabled = bStatus;
            VL3051_Light.Enabled = bStatus;
            VL3051_Key.Enabled = bStatus;
            VL3051_HART.Enabled = bStatus;
            VL3051_MinCurrent.Enabled = bStatus;
            VL3051_MinCurrent_Limit.Enabled = bStatus;
            VL3051_PAD.Enabled = bStatus;
            VL3051_PAD_Limit.Enabled = bStatus;
            VL3051_TAD.Enabled = bStatus;
            VL3051_TAD_Limit.Enabled = bStatus;
            VL3051_TempChip.Enabled = bStatus;
            VL3051_Flash.Enabled = bStatus;
        }

        /// <summary>
        /// Returns every step row to the not-yet-run state. Each icon becomes grey with Enabled set
        /// to true, which is the blink phase VL3051_IcoFlash expects at the start.
        /// </summary>
        private void VL3051_ResetStatus()
        {
            //
            VL3051_LCD_Ico.Enabled = true;
            VL3051_LCD_Ico.BackgroundImage = Properties.Resources.round_Grey;
            VL3051_LCD_Pass.Checked = false;
            VL3051_LCD_NG_1.Checked = false;
            VL3051_LCD_NG_2.Checked = false;
            VL3051_LCD_NG_3.Checked = false;
            VL3051_LCD_NG_4.Checked = false;
            //
            VL3051_Light_Ico.Enabled = true;
            VL3051_Light_Ico.BackgroundImage = Properties.Resources.round_Grey;
            VL3051_Light_Pass.Checked = false;
            VL3051_Light_NG.Checked = false;
            //
            VL3051_Key_Ico.Enabled = true;
            VL3051_Key_Ico.BackgroundImage = Properties.Resources.round_Grey;
            VL3051_Key_Pass.Checked = false;
            VL3051_Key_NG_M.Checked = false;
            VL3051_Key_NG_S.Checked = false;
            VL3051_Key_NG_Z.Checked = false;
            //
            VL3051_HART_Ico.Enabled = true;
            VL3051_HART_Ico.BackgroundImage = Properties.Resources.round_Grey;
            VL3051_HART_Pass.Checked = false;
            VL3051_HART_NG.Checked = false;
            // Clears the HART send/success counter text left from the previous run.
            VL3051_HART_NG_Lost.Text = "";
            //
            VL3051_MinCurrent_Ico.Enabled = true;
            VL3051_MinCurrent_Ico.BackgroundImage = Properties.Resources.round_Grey;
            VL3051_MinCurrent_Pass.Checked = false;
            VL3051_MinCurrent_NG.Checked = false;
            VL3051_MinCurrent_Val.Text = "";
            //
            VL3051_PAD_Ico.Enabled = true;
            VL3051_PAD_Ico.BackgroundImage = Properties.Resources.round_Grey;
            VL3051_PAD_Pass.Checked = false;
            VL3051_PAD_NG.Checked = false;
            VL3051_PAD_Val.Text = "";
            //
            VL3051_TAD_Ico.Enabled = true;
            VL3051_TAD_Ico.BackgroundImage = Properties.Resources.round_Grey;
            VL3051_TAD_Pass.Checked = false;
            VL3051_TAD_NG.Checked = false;
            VL3051_TAD_Val.Text = "";
            //
            VL3051_TempChip_Ico.Enabled = true;
            VL3051_TempChip_Ico.BackgroundImage = Properties.Resources.round_Grey;
            VL3051_TempChip_Pass.Checked = false;
            VL3051_TempChip_NG.Checked = false;
            VL3051_TempChip_Val.Text = "";
            //
            VL3051_Flash_Ico.Enabled = true;
            VL3051_Flash_Ico.BackgroundImage = Properties.Resources.round_Grey;
            VL3051_Flash_Pass.Checked = false;
            VL3051_Flash_NG.Checked = false;
            VL3051_Flash_NG_Tip.Text = "";
        }

        /// <summary>
        /// The counter is a field shown in a label. VL3051_WriteSN also increments it.
        /// </summary>
        private void VL3051_btnAdd1_Click(object sender, EventArgs e)
        {
            mVL3051TestNum++;
            VL3051_TestNum.Text = mVL3051TestNum.ToString();
        }

        private void VL3051_btnSub1_Click(object sender, EventArgs e)
        {
            // Stops at zero, so the count never goes negative.
            if (mVL3051TestNum > 0)
            {
                mVL3051TestNum--;
                VL3051_TestNum.Text = mVL3051TestNum.ToString();
            }
        }

        private void VL3051_btnZero_Click(object sender, EventArgs e)
        {
            mVL3051TestNum = 0;
            VL3051_TestNum.Text = mVL3051TestNum.ToString();
        }

        /// <summary>
        /// Validates ports and inputs before a run or a serial write. A type of 0 (run start) skips
        /// the board SN check; any other value (1 from VL3051_WriteSN) requires it. It also loads
        /// the limits into mRunData.
        /// </summary>
        private bool VL3051_CheckData(int type)
        {
            //检查HART串口
            if (VL3051_HART_Com.SelectedIndex < 0)
            {
                MessageBox.Show("请选择【HART串口】");
                return false;
            }
            // The port is opened and then closed again straight away, only to confirm that it can
            // be opened. The real traffic later opens it again.
            FenvoVel.PubData.DevUart.hart.SetPortName(VL3051_HART_Com.Text);
            if (!FenvoVel.PubData.DevUart.hart.Open())
            {
                MessageBox.Show("【HART串口】操作失败");
                return false;
            }
            // Closed here so the port is not held open between the check and the commands.
            FenvoVel.PubData.DevUart.hart.Close();
            //检查电流串口
            if (VL3051_Ammeter_Type.SelectedIndex != FenvoVel.Ammeter.AMMETER_MANUAL)
            {
                if (VL3051_Ammeter_Com.SelectedIndex < 0)
                {
                    MessageBox.Show("请选择【电流表串口】");
                    return false;
                }
                FenvoVel.PubData.DevUart.ammeter.SetPortName(VL3051_Ammeter_Com.Text);
                if (!FenvoVel.PubData.DevUart.ammeter.Open())
                {
                    MessageBox.Show("【电流表串口】操作失败");
                    return false;
                }
                FenvoVel.PubData.DevUart.ammeter.Close();
                // The combo index is stored directly as the ammeter type code, so the list order
                // in the combo must match the codes the ammeter helper uses.
                mRunData.ammeterType = VL3051_Ammeter_Type.SelectedIndex;
            }
            else
            {
                mRunData.ammeterType = FenvoVel.Ammeter.AMMETER_MANUAL;
            }

            //检查输入
            mRunData.bMinCurrentSet = false;
            // Runs just after bMinCurrentSet is cleared, which makes the automatic current step
            // re-initialise the ammeter on the next run. A minimum current limit is always
            // required, even when that step is not ticked.
            if (VL3051_MinCurrent_Limit.Text == "")
            {
                MessageBox.Show("请输入【最小电流】判断标准");
                return false;
            }
            else
            {
                // TryParse stores 0 when parsing fails, so input such as "abc" passes this check
                // and becomes a limit of 0.
                Single.TryParse(VL3051_MinCurrent_Limit.Text, out mRunData.fMinCurrent);
                if (VL3051_PAD.Checked && VL3051_PAD_Limit.Text == "")
                {
                    MessageBox.Show("请输入【压力AD】判断标准");
                    return false;
                }
                else
                {
                    // When PAD is not ticked the box may be empty, and TryParse then stores 0.
                    Int32.TryParse(VL3051_PAD_Limit.Text, out mRunData.PAD);
                    if (VL3051_TAD.Checked && VL3051_TAD_Limit.Text == "")
                    {
                        MessageBox.Show("请输入【温度AD】判断标准");
                        return false;
                    }
                    else
                    {
                        Int32.TryParse(VL3051_TAD_Limit.Text, out mRunData.TAD);
                        // The tester name is checked only when the SN check does not fire first.
                        // Either check failing returns false.
                        if (type != 0 && VL3051_Board_SN.Text == "")
                        {
                            MessageBox.Show("请输入【主板序号】");
                            return false;
                        }
                        else if (VL3051_Tester.Text == "")
                        {
                            MessageBox.Show("请输入【检测人员】");
                            return false;
                        }
                    }
                }
                //
                return true;
            }
        }

        /// <summary>
        /// Writes the board serial number to the VL3051 device. The order is required: command 0
        /// obtains the long address that every later command uses, and command 130 reads sensorSN,
        /// which command 131 sends back.
        /// </summary>
        private bool VL3051_WriteSN()
        {
            bool bRet = true;
            if (!VL3051_CheckData(1))
            {
                return false;
            }
            //
            VL3051_Board_SN.Enabled = false;
            // Disabled so a second Enter or click cannot start another write while this one runs.
            VL3051_btnWriteSN.Enabled = false;
            //
            if (!HartCmd0(FenvoVel.PubData.DevUart.hart))
            {
                // If command 0 fails, the inputs are restored and the method returns before the
                // counter is incremented.
                VL3051_Board_SN.Enabled = true;
                VL3051_btnWriteSN.Enabled = true;
                return false;
            }
            //
            if (HartCmd130(FenvoVel.PubData.DevUart.hart))
            {
                // Command 131 writes only after command 130 has read the current device info
                // successfully.
                if (HartCmd131(FenvoVel.PubData.DevUart.hart, VL3051_Board_SN.Text))
                {
                    // Stores the SN that was written in the shared HART parameters.
                    FenvoVel.PubData.HartParam.boardSN = VL3051_Board_SN.Text;
                    System.Media.SystemSounds.Beep.Play();
                }
                else
                {
                    MessageBox.Show("写入主板序号失败，请重试。");
                    bRet = false;
                }
            }
            else
            {
                MessageBox.Show("读取序列号失败.");
                bRet = false;
            }
            //
            if (!HartCmd125(FenvoVel.PubData.DevUart.hart, VL3051_Board_SN.Text))
            {
                // Command 125 is sent regardless of whether 130 or 131 succeeded.
                MessageBox.Show("写入用户序号失败，请重试。");
                bRet = false;
            }
            //
            
            if (VL3051_Tag.Text != "")
            {
                // The tag is written only when the tag box is not empty. It fills both the tag and
                // the descriptor fields of command 18.
                if (!HartCmd18(FenvoVel.PubData.DevUart.hart, VL3051_Tag.Text))
                {
                    MessageBox.Show("写入用户序号失败，请重试。");
                    bRet = false;
                }
            }
            // The inputs are re-enabled whether the writes succeeded or failed.
            VL3051_Board_SN.Enabled = true;
            VL3051_btnWriteSN.Enabled = true;
            //
            VL3051_Board_SN.Focus();
            // Selecting the old text lets the next entry replace it as it is typed.
            VL3051_Board_SN.SelectAll();

            //测试数量加1
            mVL3051TestNum++;
            // Once command 0 has succeeded, the count goes up even if a later write failed.
            VL3051_TestNum.Text = mVL3051TestNum.ToString();
            //
            return bRet;
        }

        /// <summary>
        /// Enter (0x0D) in the SN box writes the serial number and, only if every write succeeded,
        /// goes straight on to start or stop the check run.
        /// </summary>
        private void VL3051_Board_SN_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 0x0D)
            {
                if (VL3051_WriteSN())
                {
                    VL3051_StartCheck();
                }
            }
        }

        /// <summary>
        /// The button only writes; it never starts a run.
        /// </summary>
        private void VL3051_btnWriteSN_Click(object sender, EventArgs e)
        {
            VL3051_WriteSN();
        }

        /// <summary>
        /// Prepares mRunData for a new run: it clears the HART counters and points testStep at the
        /// first ticked step.
        /// </summary>
        private void VL3051_UpdateData()
        {
            FenvoVel.PubData.TestStep[] arrayStep = new FenvoVel.PubData.TestStep[] 
                    { FenvoVel.PubData.TestStep.TEST_STEP_LCD, FenvoVel.PubData.TestStep.TEST_STEP_LIGHT, FenvoVel.PubData.TestStep.TEST_STEP_KEY,
                        FenvoVel.PubData.TestStep.TEST_STEP_HART, FenvoVel.PubData.TestStep.TEST_STEP_MIN_CURRENT, FenvoVel.PubData.TestStep.TEST_STEP_PAD,
                        FenvoVel.PubData.TestStep.TEST_STEP_TAD, FenvoVel.PubData.TestStep.TEST_STEP_TEMP_CHIP, FenvoVel.PubData.TestStep.TEST_STEP_FLASH
                    };
            // Parallel to arrayStep, so the same index gives a step and its check box. Both arrays
            // must keep the same order.
            CheckEdit[] arrayCheckEdit = new CheckEdit[] { VL3051_LCD , VL3051_Light, VL3051_Key, VL3051_HART, VL3051_MinCurrent,
                VL3051_PAD, VL3051_TAD, VL3051_TempChip, VL3051_Flash };

            mRunData.testDevType = FenvoVel.PubData.DevType.DEVICE_TYPE_VL3051;
            mRunData.sendCmdCnt = 0;
            mRunData.cmdSuccessCnt = 0;
            mRunData.testStep = FenvoVel.PubData.TestStep.TEST_STEP_NONE;
            // If no box is ticked, testStep stays TEST_STEP_NONE, and the worker's default branch
            // ends the run on its next pass.
            for (int i = 0; i < arrayCheckEdit.Length; i++)
            {
                if (arrayCheckEdit[i].Checked)
                {
                    mRunData.testStep = arrayStep[i];
                    break;
                }
            }
        }

        /// <summary>
        /// Runs on each timer tick and blinks the icon of the step in progress, alternating between
        /// blank and grey.
        /// </summary>
        private void VL3051_IcoFlash()
        {
            Button[] arrayIcoButton = new Button[] { VL3051_LCD_Ico, VL3051_Light_Ico, VL3051_Key_Ico, VL3051_HART_Ico, VL3051_MinCurrent_Ico,
                VL3051_PAD_Ico, VL3051_TAD_Ico, VL3051_TempChip_Ico, VL3051_Flash_Ico };
            if (mRunData.testStep >= FenvoVel.PubData.TestStep.TEST_STEP_LCD &&
                mRunData.testStep <= FenvoVel.PubData.TestStep.TEST_STEP_FLASH)
            {
                // Relies on TEST_STEP_LCD through TEST_STEP_FLASH being consecutive values
                // starting at 1, in the same order as arrayIcoButton, so that LCD maps to index 0.
                Int32 index = (Int32)mRunData.testStep - 1;
                // If Enabled is true while testing, the image is cleared and ChangeIco flips
                // Enabled to false; the next tick then restores grey and flips it back. Once
                // bTesting is false the icon is set to grey.
                if (arrayIcoButton[index].Enabled && mRunData.bTesting)
                {
                    ChangeIco(arrayIcoButton[index], null);
                }
                else
                {
                    ChangeIco(arrayIcoButton[index], Properties.Resources.round_Grey);
                }
            }
        }

        public delegate void VL3051_UpdateDelegate(LabelControl obj, string str);
        /// <summary>
        /// Lets the worker thread set label text by posting the change to the UI thread.
        /// </summary>
        private void VL3051_UpdateLabel(LabelControl obj, string str)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new VL3051_UpdateDelegate(VL3051_UpdateLabel), new object[] { obj, str });
            }
            else
            {
                obj.Text = str;
            }
        }

        public delegate void VL3051_TestEndDelegate();
        /// <summary>
        /// Ends a run from any thread by queuing the UI reset on the UI thread.
        /// </summary>
        private void VL3051_TestEnd()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new VL3051_TestEndDelegate(VL3051_TestEnd));
            }
            else
            {
                // bTesting is cleared first so the worker goes back to its one-second idle sleep.
                mRunData.bTesting = false;
                //
                timer_IcoFlash.Stop();
                //
                VL3051_ChangeStatus(true);
                //
                mRunData.testStep = FenvoVel.PubData.TestStep.TEST_STEP_NONE;
                //
                VL3051_Start.Text = "开始";
                //
                VL3051_Board_SN.Focus();
                // Returns focus to the SN box so the next board can be entered right away.
                VL3051_Board_SN.SelectAll();
            }
        }

        /// <summary>
        /// The button text doubles as the run state: "开始" starts a run, and any other text asks
        /// whether to stop.
        /// </summary>
        private void VL3051_StartCheck()
        {
            // Disabled for the duration of the handler and re-enabled at its end.
            VL3051_Start.Enabled = false;
            //开始
            if (VL3051_Start.Text == "开始")
            {
                // Type 0, so an empty board SN does not block a run.
                if (VL3051_CheckData(0))
                {
                    //
                    VL3051_ChangeStatus(false);
                    VL3051_ResetStatus();
                    //
                    VL3051_UpdateData();
                    //启动自动流程
                    timer_IcoFlash.Start();
                    //
                    VL3051_Start.Text = "停止";
                    // Set last, after testStep and the UI are ready, so the worker never sees a
                    // half-prepared run.
                    mRunData.bTesting = true;
                }
            }
            //停止
            else
            {
                // Stopping needs confirmation. If the answer is No, the run continues.
                if (DialogResult.Yes == MessageBox.Show("确定停止检测吗？", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    // The worker sees this on its next pass and drops back to idle.
                    mRunData.bTesting = false;
                    //
                    timer_IcoFlash.Stop();
                    //
                    while (timer_IcoFlash.Enabled)
                    {
                        ;
                    }
                    //
                    VL3051_ChangeStatus(true);
                    //
                    VL3051_IcoFlash();
                    //
                    mRunData.testStep = FenvoVel.PubData.TestStep.TEST_STEP_NONE;
                    //
                    VL3051_Start.Text = "开始";
                }
            }
            // Re-enabled on every path, including a failed check or a declined stop.
            VL3051_Start.Enabled = true;
        }

        private void VL3051_Start_Click(object sender, EventArgs e)
        {
            VL3051_StartCheck();
        }

        /// <summary>
        /// Moves to the next ticked step after the current one, or to TEST_STEP_END.
        /// </summary>
        private void VL3051_NextStep()
        {
            FenvoVel.PubData.TestStep[] arrayStep = new FenvoVel.PubData.TestStep[] 
                    { FenvoVel.PubData.TestStep.TEST_STEP_LCD, FenvoVel.PubData.TestStep.TEST_STEP_LIGHT, FenvoVel.PubData.TestStep.TEST_STEP_KEY,
                        FenvoVel.PubData.TestStep.TEST_STEP_HART, FenvoVel.PubData.TestStep.TEST_STEP_MIN_CURRENT, FenvoVel.PubData.TestStep.TEST_STEP_PAD,
                        FenvoVel.PubData.TestStep.TEST_STEP_TAD, FenvoVel.PubData.TestStep.TEST_STEP_TEMP_CHIP, FenvoVel.PubData.TestStep.TEST_STEP_FLASH
                    };
            CheckEdit[] arrayCheckEdit = new CheckEdit[] { VL3051_LCD , VL3051_Light, VL3051_Key, VL3051_HART, VL3051_MinCurrent,
                VL3051_PAD, VL3051_TAD, VL3051_TempChip, VL3051_Flash };

            // Because LCD is 1 and maps to index 0, the current step's value is also the array
            // index of the step after it. For example, from HART the search starts at MinCurrent;
            // if MinCurrent and PAD are unticked but TAD is ticked, the step becomes TAD.
            Int32 index = (Int32)mRunData.testStep;
            int i;
            for (i = index; i < arrayCheckEdit.Length; i++)
            {
                if (arrayCheckEdit[i].Checked)
                {
                    mRunData.testStep = arrayStep[i];
                    break;
                }
            }
            // The loop went past the last box without finding a ticked one, so the run ends.
            if (i >= arrayCheckEdit.Length)
            {
                mRunData.testStep = FenvoVel.PubData.TestStep.TEST_STEP_END;
            }
        }

        /// <summary>
        /// A single pass with no operator input. It sends the LCD vendor index, colours the icon
        /// from the reply, and moves on.
        /// </summary>
        private void VL3051_LcdTest()
        {
            // With nothing selected, SelectedIndex is -1, which in an unchecked context casts to
            // 255.
            if (HartCmd241(FenvoVel.PubData.DevUart.hart, (byte)VL3051_Lcd_type.SelectedIndex))
            {
                ChangeIco(VL3051_LCD_Ico, Properties.Resources.round_Green);
            }
            else
            {
                ChangeIco(VL3051_LCD_Ico, Properties.Resources.round_Red);
            }
            //
            VL3051_NextStep();
        }

        /// <summary>
        /// A two-phase step across worker passes. The first pass posts the dialog and sets the
        /// waiting flag; later passes do nothing until MessageBoxUser sets bUserConfirmed.
        /// </summary>
        private void VL3051_LightTest()
        {
            if (!mRunData.bWaitUserConfirm)
            {
                // bUserConfirmed is cleared here so a confirmation left from an earlier step
                // cannot end this one.
                mRunData.bWaitUserConfirm = true;
                mRunData.bUserConfirmed = false;
                MessageBoxUser(FenvoVel.PubData.TestStep.TEST_STEP_LIGHT);
            }
            else if(mRunData.bUserConfirmed)
            {
                // The waiting flag is cleared so the next interactive step starts with its own
                // first phase.
                mRunData.bWaitUserConfirm = false;
                //
                VL3051_NextStep();
                //
                if (VL3051_Light_Pass.Checked)
                {
                    ChangeIco(VL3051_Light_Ico, Properties.Resources.round_Green);
                }
                else
                {
                    ChangeIco(VL3051_Light_Ico, Properties.Resources.round_Red);
                }
            }
        }

        /// <summary>
        /// Uses the same two-phase wait as the light step. Command 170 is sent with mode 2 when the
        /// dialog is posted, and with mode 0 once the operator has answered.
        /// </summary>
        private void VL3051_KeyTest()
        {
            if (!mRunData.bWaitUserConfirm)
            {
                mRunData.bWaitUserConfirm = true;
                // The dialog is only queued, so command 170 goes out right away, before the
                // operator has seen anything.
                mRunData.bUserConfirmed = false;
                //提示用户
                MessageBoxUser(FenvoVel.PubData.TestStep.TEST_STEP_KEY);
                //HART进入测试模式
                HartCmd170(FenvoVel.PubData.DevUart.hart, 2);
            }
            else if (mRunData.bUserConfirmed)
            {
                // The key result comes from the check box that MessageBoxUser filled in from the
                // dialog.
                mRunData.bWaitUserConfirm = false;
                //
                VL3051_NextStep();
                //
                if (VL3051_Key_Pass.Checked)
                {
                    ChangeIco(VL3051_Key_Ico, Properties.Resources.round_Green);
                }
                else
                {
                    ChangeIco(VL3051_Key_Ico, Properties.Resources.round_Red);
                }
                //
                HartCmd170(FenvoVel.PubData.DevUart.hart, 0);
            }
        }

        /// <summary>
        /// Sends one echo command per worker pass until VL3051_HART_TEST_MAX have been sent, then
        /// gives the verdict on the following pass.
        /// </summary>
        private void VL3051_HartTest()
        {
            if (mRunData.sendCmdCnt < VL3051_HART_TEST_MAX)
            {
                mRunData.sendCmdCnt++;
                if (HartCmd247(FenvoVel.PubData.DevUart.hart))
                {
                    mRunData.cmdSuccessCnt++;
                }
                // Shows the running tally in the form "sent n / succeeded m".
                VL3051_UpdateLabel(VL3051_HART_NG_Lost, "发送：" + mRunData.sendCmdCnt.ToString() + " / 成功：" + mRunData.cmdSuccessCnt.ToString());
            }
            else 
            {
                // Passes only when every send succeeded. For example, 3 sent with 2 succeeded
                // gives red and ticks HART_NG.
                if (mRunData.sendCmdCnt == mRunData.cmdSuccessCnt)
                {
                    MessageBoxUser(FenvoVel.PubData.TestStep.TEST_STEP_HART, result: true);
                    //
                    ChangeIco(VL3051_HART_Ico, Properties.Resources.round_Green);
                }
                else
                {
                    MessageBoxUser(FenvoVel.PubData.TestStep.TEST_STEP_HART, result: false);
                    //
                    ChangeIco(VL3051_HART_Ico, Properties.Resources.round_Red);
                }
                // The counters are reset before moving on, so a later run starts from zero.
                mRunData.sendCmdCnt = 0;
                mRunData.cmdSuccessCnt = 0;
                //
                VL3051_NextStep();
            }
        }

        /// <summary>
        /// In manual mode the operator reads the meter through a dialog. Otherwise the ammeter is
        /// polled until the current drops below the limit or eight seconds pass.
        /// </summary>
        private void VL3051_MinCurrentTest()
        {
            // fCurrent stays 0 in manual mode, because only the automatic branch reads it.
            float fCurrent = 0.0f;
            //人机交互式电流测量
            if (mRunData.ammeterType == FenvoVel.Ammeter.AMMETER_MANUAL)
            {
                if (!mRunData.bWaitUserConfirm)
                {
                    mRunData.bWaitUserConfirm = true;
                    mRunData.bUserConfirmed = false;
                    MessageBoxUser(FenvoVel.PubData.TestStep.TEST_STEP_MIN_CURRENT, fVal: mRunData.fMinCurrent);
                }
                else if (mRunData.bUserConfirmed)
                {
                    mRunData.bWaitUserConfirm = false;
                    //
                    VL3051_NextStep();
                    //
                    if (VL3051_MinCurrent_Pass.Checked)
                    {
                        ChangeIco(VL3051_MinCurrent_Ico, Properties.Resources.round_Green);
                    }
                    else
                    {
                        ChangeIco(VL3051_MinCurrent_Ico, Properties.Resources.round_Red);
                    }
                }
            }
            //自动读取电流表数据
            else
            {
                //仅在初次进入该步骤时设置电流表
                if (!mRunData.bMinCurrentSet)
                {
                    // Marks the ammeter as set up, so later passes go straight to reading.
                    // VL3051_CheckData clears this flag before each run.
                    mRunData.bMinCurrentSet = true;
                    // The start time for the eight-second limit checked below.
                    mRunData.timestamp = FenvoVel.Common.GetTimeStampSeconds();
                    FenvoVel.Ammeter.InitConfig(FenvoVel.PubData.DevUart.ammeter, mRunData.ammeterType);
                }
                else
                {
                    //读取失败不计为合格
                    if (!FenvoVel.Ammeter.ReadCurrent(FenvoVel.PubData.DevUart.ammeter, mRunData.ammeterType, out fCurrent))
                    {
                        // NaN makes every comparison false, so a failed read can never count as
                        // being below the limit.
                        fCurrent = float.NaN;
                    }
                    //
                    if (fCurrent < mRunData.fMinCurrent || Math.Abs(FenvoVel.Common.GetTimeStampSeconds() - mRunData.timestamp) > 8)
                    {
                        // Reached when the reading is below the limit or more than eight seconds
                        // have passed since setup. Math.Abs also treats the clock moving backwards
                        // as elapsed time. For example, with a limit of 1.000, a reading of 0.85
                        // ends the step green, while readings that stay at 1.2 end it red once
                        // eight seconds have passed.
                        VL3051_NextStep();
                        //
                        if (fCurrent < mRunData.fMinCurrent)
                        {
                            // Green only for a real reading under the limit. A timeout gives red.
                            ChangeIco(VL3051_MinCurrent_Ico, Properties.Resources.round_Green);
                        }
                        else
                        {
                            ChangeIco(VL3051_MinCurrent_Ico, Properties.Resources.round_Red);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ret stays 0, so the icon is green whenever the entered pressure limit is above 0. For
        /// example, 100 gives green, while 0 or an empty box gives red.
        /// </summary>
        private void VL3051_PADTest()
        {
            Int32 ret = 0;

            // Advances before colouring the icon. The icon is passed explicitly, so it still
            // matches this step.
            VL3051_NextStep();
            //
            if (ret < mRunData.PAD)
            {
                ChangeIco(VL3051_PAD_Ico, Properties.Resources.round_Green);  
            }
            else
            {
                ChangeIco(VL3051_PAD_Ico, Properties.Resources.round_Red);
            }
        }
        /// <summary>
        /// Works the same way as the pressure step, using the TAD limit: green whenever the limit
        /// is above 0.
        /// </summary>
        private void VL3051_TADTest()
        {
            Int32 ret = 0;

            VL3051_NextStep();
            //
            if (ret < mRunData.TAD)
            {
                ChangeIco(VL3051_TAD_Ico, Properties.Resources.round_Green);
            }
            else
            {
                ChangeIco(VL3051_TAD_Ico, Properties.Resources.round_Red);
            }
        }
        /// <summary>
        /// Moves to the next step and sets this icon to green in every case.
        /// </summary>
        private void VL3051_TempChipTest()
        {
            VL3051_NextStep();
            //
            ChangeIco(VL3051_TempChip_Ico, Properties.Resources.round_Green);
        }
        /// <summary>
        /// Moves to the next step and sets this icon to green in every case.
        /// </summary>
        private void VL3051_FlashTest()
        {
            VL3051_NextStep();
            //
            ChangeIco(VL3051_Flash_Ico, Properties.Resources.round_Green);
        }

        /// <summary>
        /// Runs one step handler per pass for as long as the form lives. Nothing sleeps between
        /// passes while testing, so waiting and polling steps are re-entered as fast as the loop
        /// turns.
        /// </summary>
        private void VL3051_TaskThreadFunc()
        {
            while (!bTaskExit)
            {
                if (!mRunData.bTesting)
                {
                    // Idle polling: a new run is picked up within about one second.
                    Thread.Sleep(1000);
                    continue;
                }
                // Every handler either stays on its step (while waiting or polling) or calls
                // VL3051_NextStep.
                switch (mRunData.testStep)
                {
                    case FenvoVel.PubData.TestStep.TEST_STEP_LCD:
                        VL3051_LcdTest();
                        break;
                    case FenvoVel.PubData.TestStep.TEST_STEP_LIGHT:
                        VL3051_LightTest();
                        break;
                    case FenvoVel.PubData.TestStep.TEST_STEP_KEY:
                        VL3051_KeyTest();
                        break;
                    case FenvoVel.PubData.TestStep.TEST_STEP_HART:
                        VL3051_HartTest();
                        break;
                    case FenvoVel.PubData.TestStep.TEST_STEP_MIN_CURRENT:
                        VL3051_MinCurrentTest();
                        break;
                    case FenvoVel.PubData.TestStep.TEST_STEP_PAD:
                        VL3051_PADTest();
                        break;
                    case FenvoVel.PubData.TestStep.TEST_STEP_TAD:
                        VL3051_TADTest();
                        break;
                    case FenvoVel.PubData.TestStep.TEST_STEP_TEMP_CHIP:
                        VL3051_TempChipTest();
                        break;
                    case FenvoVel.PubData.TestStep.TEST_STEP_FLASH:
                        VL3051_FlashTest();
                        break;
                    // VL3051_TestEnd only queues the reset, so the worker may reach this case
                    // again before bTesting clears. Each extra pass queues the same reset.
                    case FenvoVel.PubData.TestStep.TEST_STEP_END:
                        VL3051_TestEnd();
                        break;
                    // Reached for TEST_STEP_NONE, when no step was ticked, or for any other value.
                    // The run ends, then the worker pauses for a second.
                    default:
                        VL3051_TestEnd();
                        Thread.Sleep(1000);
                        break;
                };
            }
        }

        #endregion
        #region VL2051 HART板测试程序
        /// <summary>
        /// Checks that the chosen HART port can be opened and that a board SN was entered.
        /// </summary>
        private bool VL2051_CheckData()
        {
            //检查HART串口
            if (VL2051_HART_Com.SelectedIndex < 0)
            {
                MessageBox.Show("请选择【HART串口】");
                return false;
            }
            FenvoVel.PubData.DevUart.hart.SetPortName(VL2051_HART_Com.Text);
            if (!FenvoVel.PubData.DevUart.hart.Open())
            {
                MessageBox.Show("【HART串口】操作失败");
                return false;
            }
            FenvoVel.PubData.DevUart.hart.Close();
            //检查输入
            if (VL2051_Board_SN.Text == "")
            {
                MessageBox.Show("请输入【主板序号】");
                return false;
            }
            //
            return true;
        }

        /// <summary>
        /// Sends HART commands 0, 130 and 131 in the same order as the VL3051 path, but without the
        /// user-SN and tag writes and without counting.
        /// </summary>
        private bool VL2051_WriteSN()
        {
            bool bRet = true;
            if (!VL2051_CheckData())
            {
                return false;
            }

            VL2051_Board_SN.Enabled = false;
            VL2051_btnWriteSN.Enabled = false;
            //
            if (!HartCmd0(FenvoVel.PubData.DevUart.hart))
            {
                VL2051_Board_SN.Enabled = true;
                VL2051_btnWriteSN.Enabled = true;
                return false;
            }

            if (HartCmd130(FenvoVel.PubData.DevUart.hart))
            {
                if (HartCmd131(FenvoVel.PubData.DevUart.hart, VL2051_Board_SN.Text))
                {
                    FenvoVel.PubData.HartParam.boardSN = VL2051_Board_SN.Text;
                    System.Media.SystemSounds.Beep.Play();
                }
                else
                {
                    MessageBox.Show("写入主板序号失败，请重试。");
                    bRet = false;
                }
            }
            else
            {
                MessageBox.Show("读取序列号失败.");
                bRet = false;
            }

            VL2051_Board_SN.Enabled = true;
            VL2051_btnWriteSN.Enabled = true;
            //
            VL2051_Board_SN.Focus();
            VL2051_Board_SN.SelectAll();

            return bRet;
        }

        /// <summary>
        /// Enter writes the SN. This tab has no check run to start afterwards.
        /// </summary>
        private void VL2051_Board_SN_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 0x0D)
            {
                VL2051_WriteSN();
            }
        }

        private void VL2051_btnWriteSN_Click(object sender, EventArgs e)
        {
            VL2051_WriteSN();
        }
        #endregion
        #region 通信命令
        //HART指令
        //command = 0   read
        public static bool HartCmd0(FenvoVel.Uart uart)
        {
            // Identifies the device using the single-byte address 0x00, because longAddr is
            // exactly what this command fills in. On success it copies the reply fields into the
            // shared HART parameters.
            bool ret = false;
            //
            ret = FenvoVel.Hart.DoCommand(uart, 0x00, 0x00, null, 0, 2);
            if (ret)
            {
                // The long address is the manufacturer and device-type bytes followed by the three
                // device-ID bytes at offsets 9 to 11. Every later command sends to this address.
                FenvoVel.PubData.HartParam.longAddr[0] = FenvoVel.Hart.mHartFrame.data[1];
                FenvoVel.PubData.HartParam.longAddr[1] = FenvoVel.Hart.mHartFrame.data[2];
                FenvoVel.PubData.HartParam.longAddr[2] = FenvoVel.Hart.mHartFrame.data[9];
                FenvoVel.PubData.HartParam.longAddr[3] = FenvoVel.Hart.mHartFrame.data[10];
                FenvoVel.PubData.HartParam.longAddr[4] = FenvoVel.Hart.mHartFrame.data[11];

                FenvoVel.PubData.HartParam.mfrID = FenvoVel.Hart.mHartFrame.data[1];
                FenvoVel.PubData.HartParam.devTypeID = FenvoVel.Hart.mHartFrame.data[2];
                FenvoVel.PubData.HartParam.hartVer = FenvoVel.Hart.mHartFrame.data[4];
                FenvoVel.PubData.HartParam.devVer = FenvoVel.Hart.mHartFrame.data[5];
                FenvoVel.PubData.HartParam.swVer = FenvoVel.Hart.mHartFrame.data[6];
                // Keeps the top five bits of byte 7. For example, 0x2A masked with 0xF8 gives
                // 0x28, and shifting right by 3 gives 5.
                FenvoVel.PubData.HartParam.hwVer = (Byte)((FenvoVel.Hart.mHartFrame.data[7] & 0xF8) >> 3);
                // The same three bytes that end the long address, read as one 24-bit number.
                FenvoVel.PubData.HartParam.devID = FenvoVel.Hart.HART_PickInt24(FenvoVel.Hart.mHartFrame.data, 9);
            }
            return ret;
        }
        //command = 18  write msg
        public static bool HartCmd18(FenvoVel.Uart uart, string tag)
        {
            // Builds a 21-byte payload: 6 bytes of packed tag, 12 bytes of packed descriptor, and
            // 3 bytes of date.
            bool ret = false;
            byte byteCnt = 0;

            //消息
            Array.Clear(FenvoVel.PubData.HartParam.cmdBuf, 0, FenvoVel.PubData.HartParam.cmdBuf.Length);
            // Six packed bytes hold eight characters, which matches the tag box's MaxLength of 8.
            FenvoVel.Hart.HART_PutPackedASCII(FenvoVel.PubData.HartParam.cmdBuf, byteCnt, tag, 6);
            byteCnt += 6;
            // The tag text is reused as the descriptor, packed into 12 bytes.
            FenvoVel.Hart.HART_PutPackedASCII(FenvoVel.PubData.HartParam.cmdBuf, byteCnt, tag, 12);
            byteCnt += 12;
            // Today's date is written in the last three bytes.
            FenvoVel.Hart.HART_PutDate(FenvoVel.PubData.HartParam.cmdBuf, byteCnt, DateTime.Now.ToString("yyyy-MM-dd"));
            byteCnt += 3;
            // byteCnt is 6 + 12 + 3 = 21 here.
            ret = FenvoVel.Hart.DoCommand(uart, FenvoVel.PubData.HartParam.longAddr, 18, FenvoVel.PubData.HartParam.cmdBuf, byteCnt, 2);
            if (ret)
            {
            }
            return ret;
        }
        //command = 125  write user serial number
        public static bool HartCmd125(FenvoVel.Uart uart, string userSN)
        {
            // Sends the user serial number in a 24-byte field, zero-filled after the text.
            bool ret = false;
            byte byteCnt = 0;

            Array.Clear(FenvoVel.PubData.HartParam.cmdBuf, 0, FenvoVel.PubData.HartParam.cmdBuf.Length);
            // ASCII encoding gives one byte per character, so userSN.Length bytes are copied. The
            // 12-character SN limit fits well inside 24.
            Array.Copy(System.Text.Encoding.ASCII.GetBytes(userSN), 0, FenvoVel.PubData.HartParam.cmdBuf, byteCnt, userSN.Length);
            // The length sent is the full field width, not the text length.
            byteCnt += 24;
            ret = FenvoVel.Hart.DoCommand(uart, FenvoVel.PubData.HartParam.longAddr, 125, FenvoVel.PubData.HartParam.cmdBuf, byteCnt, 2);
            if (ret)
            {
            }
            return ret;
        }
        //command = 130 read dev info
        public static bool HartCmd130(FenvoVel.Uart uart)
        {
            // Reads the device's serial info. Replies longer than 30 bytes also carry boardSN and
            // sensorSN; with shorter replies, their previous values are kept.
            bool ret = false;
            int read_out_cnt = 0;

            ret = FenvoVel.Hart.DoCommand(uart, FenvoVel.PubData.HartParam.longAddr, 130, null, 0, 2);
            if (ret)
            {
                // The layout is a 24-byte devSN at offset 0, then a 32-bit build version at 24,
                // then optionally two 12-byte fields at 28 and 40.
                FenvoVel.PubData.HartParam.devSN = FenvoVel.Hart.HART_PickASCII(FenvoVel.Hart.mHartFrame.data, read_out_cnt, 24);
                read_out_cnt += 24;
                FenvoVel.PubData.HartParam.buildVer = FenvoVel.Hart.HART_PickInt32(FenvoVel.Hart.mHartFrame.data, read_out_cnt);
                read_out_cnt += 4;

                //
                if (FenvoVel.Hart.mHartFrame.byteCount > 30)            //兼容性--早先版本
                {
                    // For a short reply these two fields are left untouched, so command 131
                    // resends whatever sensorSN was held before.
                    FenvoVel.PubData.HartParam.boardSN = FenvoVel.Hart.HART_PickASCII(FenvoVel.Hart.mHartFrame.data, read_out_cnt, 12);
                    read_out_cnt += 12;
                    FenvoVel.PubData.HartParam.sensorSN = FenvoVel.Hart.HART_PickASCII(FenvoVel.Hart.mHartFrame.data, read_out_cnt, 12);

                }
            }
            return ret;
        }

        //command = 131  write serial number
        public static bool HartCmd131(FenvoVel.Uart uart, string boardSN)
        {
            // Builds a 48-byte payload: boardSN in the 24-byte devSN field at 0, boardSN again at
            // 24, and the last sensorSN read at 36.
            bool ret = false;
            byte byteCnt = 0;

            //DevSN
            Array.Clear(FenvoVel.PubData.HartParam.cmdBuf, 0, FenvoVel.PubData.HartParam.cmdBuf.Length);
            // Each field starts at its fixed offset. Cleared bytes pad any text shorter than its
            // field.
            Array.Copy(System.Text.Encoding.ASCII.GetBytes(boardSN), 0, FenvoVel.PubData.HartParam.cmdBuf, byteCnt, boardSN.Length);
            byteCnt += 24;

            // The second copy goes into the 12-byte board field.
            Array.Copy(System.Text.Encoding.ASCII.GetBytes(boardSN), 0, FenvoVel.PubData.HartParam.cmdBuf, byteCnt, boardSN.Length);
            byteCnt += 12;

            // Returns the sensorSN that command 130 read, so that field is sent back unchanged.
            Array.Copy(System.Text.Encoding.ASCII.GetBytes(FenvoVel.PubData.HartParam.sensorSN), 0, FenvoVel.PubData.HartParam.cmdBuf, byteCnt, FenvoVel.PubData.HartParam.sensorSN.Length);
            byteCnt += 12;

            // byteCnt is 24 + 12 + 12 = 48 here.
            ret = FenvoVel.Hart.DoCommand(uart, FenvoVel.PubData.HartParam.longAddr, 131, FenvoVel.PubData.HartParam.cmdBuf, byteCnt, 2);
            if (ret)
            {
            }
            return ret;
        }

        //command = 170  set lcd support type
        public static bool HartCmd170(FenvoVel.Uart uart, byte workMode)
        {
            // Sends a five-byte payload: the mode byte, then a float field that HART_PutFloat
            // writes starting at offset 1. The key step uses mode 2 when it starts and mode 0 when
            // it ends.
            bool ret = false;
            byte[] buf = new byte[5];

            buf[0] = workMode;
            FenvoVel.Hart.HART_PutFloat(buf, 1, 4);
            ret = FenvoVel.Hart.DoCommand(uart, FenvoVel.PubData.HartParam.longAddr, 170, buf, 5, 2);

            return ret;
        }

        //command = 241  set lcd support type
        public static bool HartCmd241(FenvoVel.Uart uart, byte lcdType)
        { 
            // Sends the LCD vendor index as a one-byte payload.
            bool ret = false;
            byte[] buf = new byte[1];

            buf[0] = lcdType;
            ret = FenvoVel.Hart.DoCommand(uart, FenvoVel.PubData.HartParam.longAddr, 241, buf, 1, 2);

            return ret;
        }
		
        //command = 247  responses
        public static bool HartCmd247(FenvoVel.Uart uart)
        {
            // An echo check: 100 bytes of 0x5A are sent, and it returns true only if the reply
            // data matches all 100 bytes.
            bool ret = false;

            for (int i = 0; i < 100; i++)
            {
                // Writes over the shared command buffer, so the pattern is rebuilt on each call.
                FenvoVel.PubData.HartParam.cmdBuf[i] = 0x5A;
            }
            //
            if (FenvoVel.Hart.DoCommand(uart, FenvoVel.PubData.HartParam.longAddr, 247, FenvoVel.PubData.HartParam.cmdBuf, 100, 2))
            {
                int i = 0;
                for (i = 0; i < 100; i++)
                {
                    // Stops at the first byte that differs.
                    if (FenvoVel.PubData.HartParam.cmdBuf[i] != FenvoVel.Hart.mHartFrame.data[i])
                    {
                        break;
                    }
                }
                // i reaches 100 only when no byte differed.
                if (i >= 100)
                {
                    ret = true;
                }
            }
           
            return ret;
        }
        #endregion
    }
}
