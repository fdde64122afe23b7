namespace FactoryTest
{
    partial class FactoryTest
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabPane = new DevExpress.XtraBars.Navigation.TabPane();
            this.tabPage_VL3051 = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.VL3051_Tag = new System.Windows.Forms.TextBox();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.VL3051_Lcd_type = new System.Windows.Forms.ComboBox();
            this.VL3051_btnZero = new DevExpress.XtraEditors.SimpleButton();
            this.VL3051_btnSub1 = new DevExpress.XtraEditors.SimpleButton();
            this.VL3051_btnAdd1 = new DevExpress.XtraEditors.SimpleButton();
            this.VL3051_TestNum = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.VL3051_btnWriteSN = new DevExpress.XtraEditors.SimpleButton();
            this.VL3051_TempChip_Val = new DevExpress.XtraEditors.LabelControl();
            this.VL3051_TAD_Val = new DevExpress.XtraEditors.LabelControl();
            this.VL3051_PAD_Val = new DevExpress.XtraEditors.LabelControl();
            this.VL3051_MinCurrent_Val = new DevExpress.XtraEditors.LabelControl();
            this.VL3051_Flash_Ico = new System.Windows.Forms.Button();
            this.VL3051_TempChip_Ico = new System.Windows.Forms.Button();
            this.VL3051_TAD_Ico = new System.Windows.Forms.Button();
            this.VL3051_PAD_Ico = new System.Windows.Forms.Button();
            this.VL3051_MinCurrent_Ico = new System.Windows.Forms.Button();
            this.VL3051_HART_Ico = new System.Windows.Forms.Button();
            this.VL3051_Key_Ico = new System.Windows.Forms.Button();
            this.VL3051_Light_Ico = new System.Windows.Forms.Button();
            this.VL3051_LCD_Ico = new System.Windows.Forms.Button();
            this.VL3051_Start = new DevExpress.XtraEditors.SimpleButton();
            this.VL3051_Tester = new System.Windows.Forms.TextBox();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.VL3051_Board_SN = new System.Windows.Forms.TextBox();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.VL3051_LCD_NG_4 = new DevExpress.XtraEditors.CheckEdit();
            this.VL3051_Flash_NG_Tip = new DevExpress.XtraEditors.LabelControl();
            this.VL3051_Flash_NG = new DevExpress.XtraEditors.CheckEdit();
            this.VL3051_TempChip_NG = new DevExpress.XtraEditors.CheckEdit();
            this.VL3051_TAD_NG = new DevExpress.XtraEditors.CheckEdit();
            this.VL3051_PAD_NG = new DevExpress.XtraEditors.CheckEdit();
            this.VL3051_MinCurrent_NG = new DevExpress.XtraEditors.CheckEdit();
            this.VL3051_Ammeter_Type = new System.Windows.Forms.ComboBox();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.VL3051_Ammeter_Com = new System.Windows.Forms.ComboBox();
            this.VL3051_Flash_Pass = new DevExpress.XtraEditors.CheckEdit();
            this.VL3051_TempChip_Pass = new DevExpress.XtraEditors.CheckEdit();
            this.VL3051_TAD_Pass = new DevExpress.XtraEditors.CheckEdit();
            this.VL3051_PAD_Pass = new DevExpress.XtraEditors.CheckEdit();
            this.VL3051_TAD_Limit = new DevExpress.XtraEditors.TextEdit();
            this.VL3051_PAD_Limit = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.VL3051_MinCurrent_Limit = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.VL3051_HART_Com = new System.Windows.Forms.ComboBox();
            this.VL3051_MinCurrent_Pass = new DevExpress.XtraEditors.CheckEdit();
            this.VL3051_HART_NG = new DevExpress.XtraEditors.CheckEdit();
            this.VL3051_HART_Pass = new DevExpress.XtraEditors.CheckEdit();
            this.VL3051_Key_NG_Z = new DevExpress.XtraEditors.CheckEdit();
            this.VL3051_Key_NG_S = new DevExpress.XtraEditors.CheckEdit();
            this.VL3051_Key_NG_M = new DevExpress.XtraEditors.CheckEdit();
            this.VL3051_Key_Pass = new DevExpress.XtraEditors.CheckEdit();
            this.VL3051_HART_NG_Lost = new DevExpress.XtraEditors.LabelControl();
            this.VL3051_Light_NG = new DevExpress.XtraEditors.CheckEdit();
            this.VL3051_Light_Pass = new DevExpress.XtraEditors.CheckEdit();
            this.VL3051_LCD_NG_3 = new DevExpress.XtraEditors.CheckEdit();
            this.VL3051_LCD_NG_2 = new DevExpress.XtraEditors.CheckEdit();
            this.VL3051_LCD_NG_1 = new DevExpress.XtraEditors.CheckEdit();
            this.VL3051_LCD_Pass = new DevExpress.XtraEditors.CheckEdit();
            this.VL3051_Flash = new DevExpress.XtraEditors.CheckEdit();
            this.VL3051_TempChip = new DevExpress.XtraEditors.CheckEdit();
            this.VL3051_TAD = new DevExpress.XtraEditors.CheckEdit();
            this.VL3051_PAD = new DevExpress.XtraEditors.CheckEdit();
            this.VL3051_MinCurrent = new DevExpress.XtraEditors.CheckEdit();
            this.VL3051_HART = new DevExpress.XtraEditors.CheckEdit();
            this.VL3051_Key = new DevExpress.XtraEditors.CheckEdit();
            this.VL3051_Light = new DevExpress.XtraEditors.CheckEdit();
            this.VL3051_LCD = new DevExpress.XtraEditors.CheckEdit();
            this.tabPage_VL2051 = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.VL2051_btnWriteSN = new DevExpress.XtraEditors.SimpleButton();
            this.VL2051_Board_SN = new System.Windows.Forms.TextBox();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.VL2051_HART_Com = new System.Windows.Forms.ComboBox();
            this.barTop = new DevExpress.XtraBars.Bar();
            this.menu_Main = new System.Windows.Forms.MenuStrip();
            this.文件FToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.操作OToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设置SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助HToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemVer = new System.Windows.Forms.ToolStripMenuItem();
            this.serialPort_Hart = new System.IO.Ports.SerialPort(this.components);
            this.serialPort_Ammeter = new System.IO.Ports.SerialPort(this.components);
            this.timer_IcoFlash = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tabPane)).BeginInit();
            this.tabPane.SuspendLayout();
            this.tabPage_VL3051.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_LCD_NG_4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_Flash_NG.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_TempChip_NG.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_TAD_NG.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_PAD_NG.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_MinCurrent_NG.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_Flash_Pass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_TempChip_Pass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_TAD_Pass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_PAD_Pass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_TAD_Limit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_PAD_Limit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_MinCurrent_Limit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_MinCurrent_Pass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_HART_NG.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_HART_Pass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_Key_NG_Z.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_Key_NG_S.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_Key_NG_M.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_Key_Pass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_Light_NG.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_Light_Pass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_LCD_NG_3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_LCD_NG_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_LCD_NG_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_LCD_Pass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_Flash.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_TempChip.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_TAD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_PAD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_MinCurrent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_HART.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_Key.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_Light.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_LCD.Properties)).BeginInit();
            this.tabPage_VL2051.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            this.menu_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPane
            // 
            this.tabPane.Controls.Add(this.tabPage_VL3051);
            this.tabPane.Controls.Add(this.tabPage_VL2051);
            this.tabPane.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabPane.Location = new System.Drawing.Point(0, 27);
            this.tabPane.Name = "tabPane";
            this.tabPane.Pages.AddRange(new DevExpress.XtraBars.Navigation.NavigationPageBase[] {
            this.tabPage_VL3051,
            this.tabPage_VL2051});
            this.tabPane.RegularSize = new System.Drawing.Size(884, 553);
            this.tabPane.SelectedPage = this.tabPage_VL3051;
            this.tabPane.Size = new System.Drawing.Size(884, 553);
            this.tabPane.TabIndex = 0;
            this.tabPane.SelectedPageChanged += new DevExpress.XtraBars.Navigation.SelectedPageChangedEventHandler(this.tabPane_SelectedPageChanged);
            // 
            // tabPage_VL3051
            // 
            this.tabPage_VL3051.Caption = "VL3051";
            this.tabPage_VL3051.Controls.Add(this.groupControl1);
            this.tabPage_VL3051.Name = "tabPage_VL3051";
            this.tabPage_VL3051.Size = new System.Drawing.Size(866, 507);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.VL3051_Tag);
            this.groupControl1.Controls.Add(this.labelControl8);
            this.groupControl1.Controls.Add(this.VL3051_Lcd_type);
            this.groupControl1.Controls.Add(this.VL3051_btnZero);
            this.groupControl1.Controls.Add(this.VL3051_btnSub1);
            this.groupControl1.Controls.Add(this.VL3051_btnAdd1);
            this.groupControl1.Controls.Add(this.VL3051_TestNum);
            this.groupControl1.Controls.Add(this.labelControl7);
            this.groupControl1.Controls.Add(this.VL3051_btnWriteSN);
            this.groupControl1.Controls.Add(this.VL3051_TempChip_Val);
            this.groupControl1.Controls.Add(this.VL3051_TAD_Val);
            this.groupControl1.Controls.Add(this.VL3051_PAD_Val);
            this.groupControl1.Controls.Add(this.VL3051_MinCurrent_Val);
            this.groupControl1.Controls.Add(this.VL3051_Flash_Ico);
            this.groupControl1.Controls.Add(this.VL3051_TempChip_Ico);
            this.groupControl1.Controls.Add(this.VL3051_TAD_Ico);
            this.groupControl1.Controls.Add(this.VL3051_PAD_Ico);
            this.groupControl1.Controls.Add(this.VL3051_MinCurrent_Ico);
            this.groupControl1.Controls.Add(this.VL3051_HART_Ico);
            this.groupControl1.Controls.Add(this.VL3051_Key_Ico);
            this.groupControl1.Controls.Add(this.VL3051_Light_Ico);
            this.groupControl1.Controls.Add(this.VL3051_LCD_Ico);
            this.groupControl1.Controls.Add(this.VL3051_Start);
            this.groupControl1.Controls.Add(this.VL3051_Tester);
            this.groupControl1.Controls.Add(this.labelControl6);
            this.groupControl1.Controls.Add(this.VL3051_Board_SN);
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.VL3051_LCD_NG_4);
            this.groupControl1.Controls.Add(this.VL3051_Flash_NG_Tip);
            this.groupControl1.Controls.Add(this.VL3051_Flash_NG);
            this.groupControl1.Controls.Add(this.VL3051_TempChip_NG);
            this.groupControl1.Controls.Add(this.VL3051_TAD_NG);
            this.groupControl1.Controls.Add(this.VL3051_PAD_NG);
            this.groupControl1.Controls.Add(this.VL3051_MinCurrent_NG);
            this.groupControl1.Controls.Add(this.VL3051_Ammeter_Type);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.VL3051_Ammeter_Com);
            this.groupControl1.Controls.Add(this.VL3051_Flash_Pass);
            this.groupControl1.Controls.Add(this.VL3051_TempChip_Pass);
            this.groupControl1.Controls.Add(this.VL3051_TAD_Pass);
            this.groupControl1.Controls.Add(this.VL3051_PAD_Pass);
            this.groupControl1.Controls.Add(this.VL3051_TAD_Limit);
            this.groupControl1.Controls.Add(this.VL3051_PAD_Limit);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.VL3051_MinCurrent_Limit);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.VL3051_HART_Com);
            this.groupControl1.Controls.Add(this.VL3051_MinCurrent_Pass);
            this.groupControl1.Controls.Add(this.VL3051_HART_NG);
            this.groupControl1.Controls.Add(this.VL3051_HART_Pass);
            this.groupControl1.Controls.Add(this.VL3051_Key_NG_Z);
            this.groupControl1.Controls.Add(this.VL3051_Key_NG_S);
            this.groupControl1.Controls.Add(this.VL3051_Key_NG_M);
            this.groupControl1.Controls.Add(this.VL3051_Key_Pass);
            this.groupControl1.Controls.Add(this.VL3051_HART_NG_Lost);
            this.groupControl1.Controls.Add(this.VL3051_Light_NG);
            this.groupControl1.Controls.Add(this.VL3051_Light_Pass);
            this.groupControl1.Controls.Add(this.VL3051_LCD_NG_3);
            this.groupControl1.Controls.Add(this.VL3051_LCD_NG_2);
            this.groupControl1.Controls.Add(this.VL3051_LCD_NG_1);
            this.groupControl1.Controls.Add(this.VL3051_LCD_Pass);
            this.groupControl1.Controls.Add(this.VL3051_Flash);
            this.groupControl1.Controls.Add(this.VL3051_TempChip);
            this.groupControl1.Controls.Add(this.VL3051_TAD);
            this.groupControl1.Controls.Add(this.VL3051_PAD);
            this.groupControl1.Controls.Add(this.VL3051_MinCurrent);
            this.groupControl1.Controls.Add(this.VL3051_HART);
            this.groupControl1.Controls.Add(this.VL3051_Key);
            this.groupControl1.Controls.Add(this.VL3051_Light);
            this.groupControl1.Controls.Add(this.VL3051_LCD);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(866, 507);
            this.groupControl1.TabIndex = 10;
            this.groupControl1.Text = "检测项目";
            // 
            // VL3051_Tag
            // 
            this.VL3051_Tag.Location = new System.Drawing.Point(365, 34);
            this.VL3051_Tag.MaxLength = 8;
            this.VL3051_Tag.Name = "VL3051_Tag";
            this.VL3051_Tag.Size = new System.Drawing.Size(78, 22);
            this.VL3051_Tag.TabIndex = 84;
            this.VL3051_Tag.Text = "EDX7000";
            // 
            // labelControl8
            // 
            this.labelControl8.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl8.Location = new System.Drawing.Point(327, 38);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(36, 14);
            this.labelControl8.TabIndex = 83;
            this.labelControl8.Text = "位号：";
            // 
            // VL3051_Lcd_type
            // 
            this.VL3051_Lcd_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.VL3051_Lcd_type.FormattingEnabled = true;
            this.VL3051_Lcd_type.Items.AddRange(new object[] {
            "厂商A",
            "厂商B",
            "厂商C"});
            this.VL3051_Lcd_type.Location = new System.Drawing.Point(203, 114);
            this.VL3051_Lcd_type.Name = "VL3051_Lcd_type";
            this.VL3051_Lcd_type.Size = new System.Drawing.Size(80, 22);
            this.VL3051_Lcd_type.TabIndex = 82;
            // 
            // VL3051_btnZero
            // 
            this.VL3051_btnZero.Location = new System.Drawing.Point(743, 73);
            this.VL3051_btnZero.Name = "VL3051_btnZero";
            this.VL3051_btnZero.Size = new System.Drawing.Size(35, 26);
            this.VL3051_btnZero.TabIndex = 81;
            this.VL3051_btnZero.Text = "清零";
            this.VL3051_btnZero.Click += new System.EventHandler(this.VL3051_btnZero_Click);
            // 
            // VL3051_btnSub1
            // 
            this.VL3051_btnSub1.Location = new System.Drawing.Point(704, 73);
            this.VL3051_btnSub1.Name = "VL3051_btnSub1";
            this.VL3051_btnSub1.Size = new System.Drawing.Size(35, 26);
            this.VL3051_btnSub1.TabIndex = 80;
            this.VL3051_btnSub1.Text = "-1";
            this.VL3051_btnSub1.Click += new System.EventHandler(this.VL3051_btnSub1_Click);
            // 
            // VL3051_btnAdd1
            // 
            this.VL3051_btnAdd1.Location = new System.Drawing.Point(665, 73);
            this.VL3051_btnAdd1.Name = "VL3051_btnAdd1";
            this.VL3051_btnAdd1.Size = new System.Drawing.Size(35, 26);
            this.VL3051_btnAdd1.TabIndex = 79;
            this.VL3051_btnAdd1.Text = "+1";
            this.VL3051_btnAdd1.Click += new System.EventHandler(this.VL3051_btnAdd1_Click);
            // 
            // VL3051_TestNum
            // 
            this.VL3051_TestNum.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.VL3051_TestNum.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.VL3051_TestNum.Location = new System.Drawing.Point(598, 75);
            this.VL3051_TestNum.Name = "VL3051_TestNum";
            this.VL3051_TestNum.Size = new System.Drawing.Size(61, 22);
            this.VL3051_TestNum.TabIndex = 78;
            // 
            // labelControl7
            // 
            this.labelControl7.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl7.Location = new System.Drawing.Point(532, 79);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(60, 14);
            this.labelControl7.TabIndex = 77;
            this.labelControl7.Text = "检测数量：";
            // 
            // VL3051_btnWriteSN
            // 
            this.VL3051_btnWriteSN.Location = new System.Drawing.Point(633, 32);
            this.VL3051_btnWriteSN.Name = "VL3051_btnWriteSN";
            this.VL3051_btnWriteSN.Size = new System.Drawing.Size(50, 26);
            this.VL3051_btnWriteSN.TabIndex = 76;
            this.VL3051_btnWriteSN.Text = "写入";
            this.VL3051_btnWriteSN.Click += new System.EventHandler(this.VL3051_btnWriteSN_Click);
            // 
            // VL3051_TempChip_Val
            // 
            this.VL3051_TempChip_Val.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.VL3051_TempChip_Val.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.VL3051_TempChip_Val.Location = new System.Drawing.Point(514, 415);
            this.VL3051_TempChip_Val.Name = "VL3051_TempChip_Val";
            this.VL3051_TempChip_Val.Size = new System.Drawing.Size(96, 22);
            this.VL3051_TempChip_Val.TabIndex = 75;
            // 
            // VL3051_TAD_Val
            // 
            this.VL3051_TAD_Val.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.VL3051_TAD_Val.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.VL3051_TAD_Val.Location = new System.Drawing.Point(514, 372);
            this.VL3051_TAD_Val.Name = "VL3051_TAD_Val";
            this.VL3051_TAD_Val.Size = new System.Drawing.Size(96, 22);
            this.VL3051_TAD_Val.TabIndex = 74;
            // 
            // VL3051_PAD_Val
            // 
            this.VL3051_PAD_Val.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.VL3051_PAD_Val.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.VL3051_PAD_Val.Location = new System.Drawing.Point(514, 329);
            this.VL3051_PAD_Val.Name = "VL3051_PAD_Val";
            this.VL3051_PAD_Val.Size = new System.Drawing.Size(96, 22);
            this.VL3051_PAD_Val.TabIndex = 73;
            // 
            // VL3051_MinCurrent_Val
            // 
            this.VL3051_MinCurrent_Val.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.VL3051_MinCurrent_Val.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.VL3051_MinCurrent_Val.Location = new System.Drawing.Point(514, 286);
            this.VL3051_MinCurrent_Val.Name = "VL3051_MinCurrent_Val";
            this.VL3051_MinCurrent_Val.Size = new System.Drawing.Size(96, 22);
            this.VL3051_MinCurrent_Val.TabIndex = 72;
            // 
            // VL3051_Flash_Ico
            // 
            this.VL3051_Flash_Ico.BackColor = System.Drawing.Color.Transparent;
            this.VL3051_Flash_Ico.BackgroundImage = global::FactoryTest.Properties.Resources.round_Grey;
            this.VL3051_Flash_Ico.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.VL3051_Flash_Ico.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.VL3051_Flash_Ico.ForeColor = System.Drawing.Color.Transparent;
            this.VL3051_Flash_Ico.Location = new System.Drawing.Point(66, 457);
            this.VL3051_Flash_Ico.Name = "VL3051_Flash_Ico";
            this.VL3051_Flash_Ico.Size = new System.Drawing.Size(25, 25);
            this.VL3051_Flash_Ico.TabIndex = 71;
            this.VL3051_Flash_Ico.UseVisualStyleBackColor = false;
            // 
            // VL3051_TempChip_Ico
            // 
            this.VL3051_TempChip_Ico.BackColor = System.Drawing.Color.Transparent;
            this.VL3051_TempChip_Ico.BackgroundImage = global::FactoryTest.Properties.Resources.round_Grey;
            this.VL3051_TempChip_Ico.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.VL3051_TempChip_Ico.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.VL3051_TempChip_Ico.ForeColor = System.Drawing.Color.Transparent;
            this.VL3051_TempChip_Ico.Location = new System.Drawing.Point(66, 414);
            this.VL3051_TempChip_Ico.Name = "VL3051_TempChip_Ico";
            this.VL3051_TempChip_Ico.Size = new System.Drawing.Size(25, 25);
            this.VL3051_TempChip_Ico.TabIndex = 70;
            this.VL3051_TempChip_Ico.UseVisualStyleBackColor = false;
            // 
            // VL3051_TAD_Ico
            // 
            this.VL3051_TAD_Ico.BackColor = System.Drawing.Color.Transparent;
            this.VL3051_TAD_Ico.BackgroundImage = global::FactoryTest.Properties.Resources.round_Grey;
            this.VL3051_TAD_Ico.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.VL3051_TAD_Ico.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.VL3051_TAD_Ico.ForeColor = System.Drawing.Color.Transparent;
            this.VL3051_TAD_Ico.Location = new System.Drawing.Point(66, 371);
            this.VL3051_TAD_Ico.Name = "VL3051_TAD_Ico";
            this.VL3051_TAD_Ico.Size = new System.Drawing.Size(25, 25);
            this.VL3051_TAD_Ico.TabIndex = 69;
            this.VL3051_TAD_Ico.UseVisualStyleBackColor = false;
            // 
            // VL3051_PAD_Ico
            // 
            this.VL3051_PAD_Ico.BackColor = System.Drawing.Color.Transparent;
            this.VL3051_PAD_Ico.BackgroundImage = global::FactoryTest.Properties.Resources.round_Grey;
            this.VL3051_PAD_Ico.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.VL3051_PAD_Ico.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.VL3051_PAD_Ico.ForeColor = System.Drawing.Color.Transparent;
            this.VL3051_PAD_Ico.Location = new System.Drawing.Point(66, 328);
            this.VL3051_PAD_Ico.Name = "VL3051_PAD_Ico";
            this.VL3051_PAD_Ico.Size = new System.Drawing.Size(25, 25);
            this.VL3051_PAD_Ico.TabIndex = 68;
            this.VL3051_PAD_Ico.UseVisualStyleBackColor = false;
            // 
            // VL3051_MinCurrent_Ico
            // 
            this.VL3051_MinCurrent_Ico.BackColor = System.Drawing.Color.Transparent;
            this.VL3051_MinCurrent_Ico.BackgroundImage = global::FactoryTest.Properties.Resources.round_Grey;
            this.VL3051_MinCurrent_Ico.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.VL3051_MinCurrent_Ico.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.VL3051_MinCurrent_Ico.ForeColor = System.Drawing.Color.Transparent;
            this.VL3051_MinCurrent_Ico.Location = new System.Drawing.Point(66, 285);
            this.VL3051_MinCurrent_Ico.Name = "VL3051_MinCurrent_Ico";
            this.VL3051_MinCurrent_Ico.Size = new System.Drawing.Size(25, 25);
            this.VL3051_MinCurrent_Ico.TabIndex = 67;
            this.VL3051_MinCurrent_Ico.UseVisualStyleBackColor = false;
            // 
            // VL3051_HART_Ico
            // 
            this.VL3051_HART_Ico.BackColor = System.Drawing.Color.Transparent;
            this.VL3051_HART_Ico.BackgroundImage = global::FactoryTest.Properties.Resources.round_Grey;
            this.VL3051_HART_Ico.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.VL3051_HART_Ico.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.VL3051_HART_Ico.ForeColor = System.Drawing.Color.Transparent;
            this.VL3051_HART_Ico.Location = new System.Drawing.Point(66, 242);
            this.VL3051_HART_Ico.Name = "VL3051_HART_Ico";
            this.VL3051_HART_Ico.Size = new System.Drawing.Size(25, 25);
            this.VL3051_HART_Ico.TabIndex = 66;
            this.VL3051_HART_Ico.UseVisualStyleBackColor = false;
            // 
            // VL3051_Key_Ico
            // 
            this.VL3051_Key_Ico.BackColor = System.Drawing.Color.Transparent;
            this.VL3051_Key_Ico.BackgroundImage = global::FactoryTest.Properties.Resources.round_Grey;
            this.VL3051_Key_Ico.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.VL3051_Key_Ico.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.VL3051_Key_Ico.ForeColor = System.Drawing.Color.Transparent;
            this.VL3051_Key_Ico.Location = new System.Drawing.Point(66, 199);
            this.VL3051_Key_Ico.Name = "VL3051_Key_Ico";
            this.VL3051_Key_Ico.Size = new System.Drawing.Size(25, 25);
            this.VL3051_Key_Ico.TabIndex = 65;
            this.VL3051_Key_Ico.UseVisualStyleBackColor = false;
            // 
            // VL3051_Light_Ico
            // 
            this.VL3051_Light_Ico.BackColor = System.Drawing.Color.Transparent;
            this.VL3051_Light_Ico.BackgroundImage = global::FactoryTest.Properties.Resources.round_Grey;
            this.VL3051_Light_Ico.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.VL3051_Light_Ico.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.VL3051_Light_Ico.ForeColor = System.Drawing.Color.Transparent;
            this.VL3051_Light_Ico.Location = new System.Drawing.Point(66, 156);
            this.VL3051_Light_Ico.Name = "VL3051_Light_Ico";
            this.VL3051_Light_Ico.Size = new System.Drawing.Size(25, 25);
            this.VL3051_Light_Ico.TabIndex = 64;
            this.VL3051_Light_Ico.UseVisualStyleBackColor = false;
            // 
            // VL3051_LCD_Ico
            // 
            this.VL3051_LCD_Ico.BackColor = System.Drawing.Color.Transparent;
            this.VL3051_LCD_Ico.BackgroundImage = global::FactoryTest.Properties.Resources.round_Grey;
            this.VL3051_LCD_Ico.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.VL3051_LCD_Ico.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.VL3051_LCD_Ico.ForeColor = System.Drawing.Color.Transparent;
            this.VL3051_LCD_Ico.Location = new System.Drawing.Point(66, 113);
            this.VL3051_LCD_Ico.Name = "VL3051_LCD_Ico";
            this.VL3051_LCD_Ico.Size = new System.Drawing.Size(25, 25);
            this.VL3051_LCD_Ico.TabIndex = 63;
            this.VL3051_LCD_Ico.UseVisualStyleBackColor = false;
            // 
            // VL3051_Start
            // 
            this.VL3051_Start.Location = new System.Drawing.Point(378, 71);
            this.VL3051_Start.Name = "VL3051_Start";
            this.VL3051_Start.Size = new System.Drawing.Size(65, 30);
            this.VL3051_Start.TabIndex = 61;
            this.VL3051_Start.Text = "开始";
            this.VL3051_Start.Click += new System.EventHandler(this.VL3051_Start_Click);
            // 
            // VL3051_Tester
            // 
            this.VL3051_Tester.Location = new System.Drawing.Point(766, 34);
            this.VL3051_Tester.MaxLength = 24;
            this.VL3051_Tester.Name = "VL3051_Tester";
            this.VL3051_Tester.Size = new System.Drawing.Size(80, 22);
            this.VL3051_Tester.TabIndex = 60;
            this.VL3051_Tester.Text = "08";
            // 
            // labelControl6
            // 
            this.labelControl6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl6.Location = new System.Drawing.Point(704, 38);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(60, 14);
            this.labelControl6.TabIndex = 59;
            this.labelControl6.Text = "检测人员：";
            // 
            // VL3051_Board_SN
            // 
            this.VL3051_Board_SN.Location = new System.Drawing.Point(532, 34);
            this.VL3051_Board_SN.MaxLength = 12;
            this.VL3051_Board_SN.Name = "VL3051_Board_SN";
            this.VL3051_Board_SN.Size = new System.Drawing.Size(98, 22);
            this.VL3051_Board_SN.TabIndex = 58;
            this.VL3051_Board_SN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.VL3051_Board_SN_KeyPress);
            // 
            // labelControl5
            // 
            this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl5.Location = new System.Drawing.Point(470, 38);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(60, 14);
            this.labelControl5.TabIndex = 57;
            this.labelControl5.Text = "主板序号：";
            // 
            // VL3051_LCD_NG_4
            // 
            this.VL3051_LCD_NG_4.Location = new System.Drawing.Point(728, 116);
            this.VL3051_LCD_NG_4.Name = "VL3051_LCD_NG_4";
            this.VL3051_LCD_NG_4.Properties.Caption = "其他";
            this.VL3051_LCD_NG_4.Properties.ReadOnly = true;
            this.VL3051_LCD_NG_4.Size = new System.Drawing.Size(60, 19);
            this.VL3051_LCD_NG_4.TabIndex = 56;
            // 
            // VL3051_Flash_NG_Tip
            // 
            this.VL3051_Flash_NG_Tip.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.VL3051_Flash_NG_Tip.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.VL3051_Flash_NG_Tip.Location = new System.Drawing.Point(514, 458);
            this.VL3051_Flash_NG_Tip.Name = "VL3051_Flash_NG_Tip";
            this.VL3051_Flash_NG_Tip.Size = new System.Drawing.Size(205, 22);
            this.VL3051_Flash_NG_Tip.TabIndex = 55;
            // 
            // VL3051_Flash_NG
            // 
            this.VL3051_Flash_NG.Location = new System.Drawing.Point(405, 460);
            this.VL3051_Flash_NG.Name = "VL3051_Flash_NG";
            this.VL3051_Flash_NG.Properties.Caption = "异常";
            this.VL3051_Flash_NG.Properties.ReadOnly = true;
            this.VL3051_Flash_NG.Size = new System.Drawing.Size(54, 19);
            this.VL3051_Flash_NG.TabIndex = 54;
            // 
            // VL3051_TempChip_NG
            // 
            this.VL3051_TempChip_NG.Location = new System.Drawing.Point(405, 417);
            this.VL3051_TempChip_NG.Name = "VL3051_TempChip_NG";
            this.VL3051_TempChip_NG.Properties.Caption = "异常";
            this.VL3051_TempChip_NG.Properties.ReadOnly = true;
            this.VL3051_TempChip_NG.Size = new System.Drawing.Size(54, 19);
            this.VL3051_TempChip_NG.TabIndex = 52;
            // 
            // VL3051_TAD_NG
            // 
            this.VL3051_TAD_NG.Location = new System.Drawing.Point(405, 374);
            this.VL3051_TAD_NG.Name = "VL3051_TAD_NG";
            this.VL3051_TAD_NG.Properties.Caption = "异常";
            this.VL3051_TAD_NG.Properties.ReadOnly = true;
            this.VL3051_TAD_NG.Size = new System.Drawing.Size(54, 19);
            this.VL3051_TAD_NG.TabIndex = 50;
            // 
            // VL3051_PAD_NG
            // 
            this.VL3051_PAD_NG.Location = new System.Drawing.Point(405, 331);
            this.VL3051_PAD_NG.Name = "VL3051_PAD_NG";
            this.VL3051_PAD_NG.Properties.Caption = "异常";
            this.VL3051_PAD_NG.Properties.ReadOnly = true;
            this.VL3051_PAD_NG.Size = new System.Drawing.Size(54, 19);
            this.VL3051_PAD_NG.TabIndex = 48;
            // 
            // VL3051_MinCurrent_NG
            // 
            this.VL3051_MinCurrent_NG.Location = new System.Drawing.Point(405, 288);
            this.VL3051_MinCurrent_NG.Name = "VL3051_MinCurrent_NG";
            this.VL3051_MinCurrent_NG.Properties.Caption = "异常";
            this.VL3051_MinCurrent_NG.Properties.ReadOnly = true;
            this.VL3051_MinCurrent_NG.Size = new System.Drawing.Size(54, 19);
            this.VL3051_MinCurrent_NG.TabIndex = 46;
            // 
            // VL3051_Ammeter_Type
            // 
            this.VL3051_Ammeter_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.VL3051_Ammeter_Type.FormattingEnabled = true;
            this.VL3051_Ammeter_Type.Items.AddRange(new object[] {
            "无",
            "8808A",
            "DM3058",
            "M3500A",
            "34401A"});
            this.VL3051_Ammeter_Type.Location = new System.Drawing.Point(86, 71);
            this.VL3051_Ammeter_Type.Name = "VL3051_Ammeter_Type";
            this.VL3051_Ammeter_Type.Size = new System.Drawing.Size(80, 22);
            this.VL3051_Ammeter_Type.TabIndex = 45;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(176, 75);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(36, 14);
            this.labelControl4.TabIndex = 44;
            this.labelControl4.Text = "串口：";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(12, 75);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(72, 14);
            this.labelControl3.TabIndex = 43;
            this.labelControl3.Text = "电流表类型：";
            // 
            // VL3051_Ammeter_Com
            // 
            this.VL3051_Ammeter_Com.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.VL3051_Ammeter_Com.FormattingEnabled = true;
            this.VL3051_Ammeter_Com.Location = new System.Drawing.Point(215, 71);
            this.VL3051_Ammeter_Com.Name = "VL3051_Ammeter_Com";
            this.VL3051_Ammeter_Com.Size = new System.Drawing.Size(68, 22);
            this.VL3051_Ammeter_Com.TabIndex = 42;
            this.VL3051_Ammeter_Com.DropDown += new System.EventHandler(this.VL3051_Ammeter_Com_DropDown);
            // 
            // VL3051_Flash_Pass
            // 
            this.VL3051_Flash_Pass.Location = new System.Drawing.Point(312, 460);
            this.VL3051_Flash_Pass.Name = "VL3051_Flash_Pass";
            this.VL3051_Flash_Pass.Properties.Caption = "通过";
            this.VL3051_Flash_Pass.Properties.ReadOnly = true;
            this.VL3051_Flash_Pass.Size = new System.Drawing.Size(54, 19);
            this.VL3051_Flash_Pass.TabIndex = 40;
            // 
            // VL3051_TempChip_Pass
            // 
            this.VL3051_TempChip_Pass.Location = new System.Drawing.Point(312, 417);
            this.VL3051_TempChip_Pass.Name = "VL3051_TempChip_Pass";
            this.VL3051_TempChip_Pass.Properties.Caption = "通过";
            this.VL3051_TempChip_Pass.Properties.ReadOnly = true;
            this.VL3051_TempChip_Pass.Size = new System.Drawing.Size(54, 19);
            this.VL3051_TempChip_Pass.TabIndex = 39;
            // 
            // VL3051_TAD_Pass
            // 
            this.VL3051_TAD_Pass.Location = new System.Drawing.Point(312, 374);
            this.VL3051_TAD_Pass.Name = "VL3051_TAD_Pass";
            this.VL3051_TAD_Pass.Properties.Caption = "通过";
            this.VL3051_TAD_Pass.Properties.ReadOnly = true;
            this.VL3051_TAD_Pass.Size = new System.Drawing.Size(54, 19);
            this.VL3051_TAD_Pass.TabIndex = 38;
            // 
            // VL3051_PAD_Pass
            // 
            this.VL3051_PAD_Pass.Location = new System.Drawing.Point(312, 331);
            this.VL3051_PAD_Pass.Name = "VL3051_PAD_Pass";
            this.VL3051_PAD_Pass.Properties.Caption = "通过";
            this.VL3051_PAD_Pass.Properties.ReadOnly = true;
            this.VL3051_PAD_Pass.Size = new System.Drawing.Size(54, 19);
            this.VL3051_PAD_Pass.TabIndex = 37;
            // 
            // VL3051_TAD_Limit
            // 
            this.VL3051_TAD_Limit.EditValue = "";
            this.VL3051_TAD_Limit.Location = new System.Drawing.Point(203, 373);
            this.VL3051_TAD_Limit.Name = "VL3051_TAD_Limit";
            this.VL3051_TAD_Limit.Size = new System.Drawing.Size(66, 20);
            this.VL3051_TAD_Limit.TabIndex = 36;
            // 
            // VL3051_PAD_Limit
            // 
            this.VL3051_PAD_Limit.EditValue = "";
            this.VL3051_PAD_Limit.Location = new System.Drawing.Point(203, 330);
            this.VL3051_PAD_Limit.Name = "VL3051_PAD_Limit";
            this.VL3051_PAD_Limit.Size = new System.Drawing.Size(66, 20);
            this.VL3051_PAD_Limit.TabIndex = 35;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(275, 290);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(18, 14);
            this.labelControl2.TabIndex = 34;
            this.labelControl2.Text = "mA";
            // 
            // VL3051_MinCurrent_Limit
            // 
            this.VL3051_MinCurrent_Limit.EditValue = "1.000";
            this.VL3051_MinCurrent_Limit.Location = new System.Drawing.Point(203, 287);
            this.VL3051_MinCurrent_Limit.Name = "VL3051_MinCurrent_Limit";
            this.VL3051_MinCurrent_Limit.Size = new System.Drawing.Size(66, 20);
            this.VL3051_MinCurrent_Limit.TabIndex = 33;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(17, 38);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(67, 14);
            this.labelControl1.TabIndex = 32;
            this.labelControl1.Text = "HART串口：";
            // 
            // VL3051_HART_Com
            // 
            this.VL3051_HART_Com.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.VL3051_HART_Com.FormattingEnabled = true;
            this.VL3051_HART_Com.Location = new System.Drawing.Point(86, 34);
            this.VL3051_HART_Com.Name = "VL3051_HART_Com";
            this.VL3051_HART_Com.Size = new System.Drawing.Size(68, 22);
            this.VL3051_HART_Com.TabIndex = 31;
            this.VL3051_HART_Com.DropDown += new System.EventHandler(this.VL3051_HART_Com_DropDown);
            // 
            // VL3051_MinCurrent_Pass
            // 
            this.VL3051_MinCurrent_Pass.Location = new System.Drawing.Point(312, 288);
            this.VL3051_MinCurrent_Pass.Name = "VL3051_MinCurrent_Pass";
            this.VL3051_MinCurrent_Pass.Properties.Caption = "通过";
            this.VL3051_MinCurrent_Pass.Properties.ReadOnly = true;
            this.VL3051_MinCurrent_Pass.Size = new System.Drawing.Size(54, 19);
            this.VL3051_MinCurrent_Pass.TabIndex = 30;
            // 
            // VL3051_HART_NG
            // 
            this.VL3051_HART_NG.Location = new System.Drawing.Point(405, 245);
            this.VL3051_HART_NG.Name = "VL3051_HART_NG";
            this.VL3051_HART_NG.Properties.Caption = "异常";
            this.VL3051_HART_NG.Properties.ReadOnly = true;
            this.VL3051_HART_NG.Size = new System.Drawing.Size(54, 19);
            this.VL3051_HART_NG.TabIndex = 29;
            // 
            // VL3051_HART_Pass
            // 
            this.VL3051_HART_Pass.Location = new System.Drawing.Point(312, 245);
            this.VL3051_HART_Pass.Name = "VL3051_HART_Pass";
            this.VL3051_HART_Pass.Properties.Caption = "通过";
            this.VL3051_HART_Pass.Properties.ReadOnly = true;
            this.VL3051_HART_Pass.Size = new System.Drawing.Size(54, 19);
            this.VL3051_HART_Pass.TabIndex = 28;
            // 
            // VL3051_Key_NG_Z
            // 
            this.VL3051_Key_NG_Z.Location = new System.Drawing.Point(623, 202);
            this.VL3051_Key_NG_Z.Name = "VL3051_Key_NG_Z";
            this.VL3051_Key_NG_Z.Properties.Caption = "【Z】键故障";
            this.VL3051_Key_NG_Z.Properties.ReadOnly = true;
            this.VL3051_Key_NG_Z.Size = new System.Drawing.Size(96, 19);
            this.VL3051_Key_NG_Z.TabIndex = 27;
            // 
            // VL3051_Key_NG_S
            // 
            this.VL3051_Key_NG_S.Location = new System.Drawing.Point(514, 202);
            this.VL3051_Key_NG_S.Name = "VL3051_Key_NG_S";
            this.VL3051_Key_NG_S.Properties.Caption = "【S】键故障";
            this.VL3051_Key_NG_S.Properties.ReadOnly = true;
            this.VL3051_Key_NG_S.Size = new System.Drawing.Size(96, 19);
            this.VL3051_Key_NG_S.TabIndex = 26;
            // 
            // VL3051_Key_NG_M
            // 
            this.VL3051_Key_NG_M.Location = new System.Drawing.Point(405, 202);
            this.VL3051_Key_NG_M.Name = "VL3051_Key_NG_M";
            this.VL3051_Key_NG_M.Properties.Caption = "【M】键故障";
            this.VL3051_Key_NG_M.Properties.ReadOnly = true;
            this.VL3051_Key_NG_M.Size = new System.Drawing.Size(96, 19);
            this.VL3051_Key_NG_M.TabIndex = 25;
            // 
            // VL3051_Key_Pass
            // 
            this.VL3051_Key_Pass.Location = new System.Drawing.Point(312, 202);
            this.VL3051_Key_Pass.Name = "VL3051_Key_Pass";
            this.VL3051_Key_Pass.Properties.Caption = "通过";
            this.VL3051_Key_Pass.Properties.ReadOnly = true;
            this.VL3051_Key_Pass.Size = new System.Drawing.Size(54, 19);
            this.VL3051_Key_Pass.TabIndex = 24;
            // 
            // VL3051_HART_NG_Lost
            // 
            this.VL3051_HART_NG_Lost.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.VL3051_HART_NG_Lost.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.VL3051_HART_NG_Lost.Location = new System.Drawing.Point(514, 243);
            this.VL3051_HART_NG_Lost.Name = "VL3051_HART_NG_Lost";
            this.VL3051_HART_NG_Lost.Size = new System.Drawing.Size(205, 22);
            this.VL3051_HART_NG_Lost.TabIndex = 3;
            // 
            // VL3051_Light_NG
            // 
            this.VL3051_Light_NG.Location = new System.Drawing.Point(405, 159);
            this.VL3051_Light_NG.Name = "VL3051_Light_NG";
            this.VL3051_Light_NG.Properties.Caption = "异常";
            this.VL3051_Light_NG.Properties.ReadOnly = true;
            this.VL3051_Light_NG.Size = new System.Drawing.Size(54, 19);
            this.VL3051_Light_NG.TabIndex = 23;
            // 
            // VL3051_Light_Pass
            // 
            this.VL3051_Light_Pass.Location = new System.Drawing.Point(312, 159);
            this.VL3051_Light_Pass.Name = "VL3051_Light_Pass";
            this.VL3051_Light_Pass.Properties.Caption = "通过";
            this.VL3051_Light_Pass.Properties.ReadOnly = true;
            this.VL3051_Light_Pass.Size = new System.Drawing.Size(54, 19);
            this.VL3051_Light_Pass.TabIndex = 22;
            // 
            // VL3051_LCD_NG_3
            // 
            this.VL3051_LCD_NG_3.Location = new System.Drawing.Point(623, 116);
            this.VL3051_LCD_NG_3.Name = "VL3051_LCD_NG_3";
            this.VL3051_LCD_NG_3.Properties.Caption = "有污点";
            this.VL3051_LCD_NG_3.Properties.ReadOnly = true;
            this.VL3051_LCD_NG_3.Size = new System.Drawing.Size(60, 19);
            this.VL3051_LCD_NG_3.TabIndex = 21;
            // 
            // VL3051_LCD_NG_2
            // 
            this.VL3051_LCD_NG_2.Location = new System.Drawing.Point(514, 116);
            this.VL3051_LCD_NG_2.Name = "VL3051_LCD_NG_2";
            this.VL3051_LCD_NG_2.Properties.Caption = "缺字段";
            this.VL3051_LCD_NG_2.Properties.ReadOnly = true;
            this.VL3051_LCD_NG_2.Size = new System.Drawing.Size(60, 19);
            this.VL3051_LCD_NG_2.TabIndex = 20;
            // 
            // VL3051_LCD_NG_1
            // 
            this.VL3051_LCD_NG_1.Location = new System.Drawing.Point(405, 116);
            this.VL3051_LCD_NG_1.Name = "VL3051_LCD_NG_1";
            this.VL3051_LCD_NG_1.Properties.Caption = "显示模糊";
            this.VL3051_LCD_NG_1.Properties.ReadOnly = true;
            this.VL3051_LCD_NG_1.Size = new System.Drawing.Size(78, 19);
            this.VL3051_LCD_NG_1.TabIndex = 19;
            // 
            // VL3051_LCD_Pass
            // 
            this.VL3051_LCD_Pass.Location = new System.Drawing.Point(312, 116);
            this.VL3051_LCD_Pass.Name = "VL3051_LCD_Pass";
            this.VL3051_LCD_Pass.Properties.Caption = "通过";
            this.VL3051_LCD_Pass.Properties.ReadOnly = true;
            this.VL3051_LCD_Pass.Size = new System.Drawing.Size(54, 19);
            this.VL3051_LCD_Pass.TabIndex = 18;
            // 
            // VL3051_Flash
            // 
            this.VL3051_Flash.Location = new System.Drawing.Point(97, 460);
            this.VL3051_Flash.Name = "VL3051_Flash";
            this.VL3051_Flash.Properties.Caption = "flash";
            this.VL3051_Flash.Size = new System.Drawing.Size(108, 19);
            this.VL3051_Flash.TabIndex = 17;
            // 
            // VL3051_TempChip
            // 
            this.VL3051_TempChip.Location = new System.Drawing.Point(97, 417);
            this.VL3051_TempChip.Name = "VL3051_TempChip";
            this.VL3051_TempChip.Properties.Caption = "温度芯片";
            this.VL3051_TempChip.Size = new System.Drawing.Size(108, 19);
            this.VL3051_TempChip.TabIndex = 16;
            // 
            // VL3051_TAD
            // 
            this.VL3051_TAD.Location = new System.Drawing.Point(97, 374);
            this.VL3051_TAD.Name = "VL3051_TAD";
            this.VL3051_TAD.Properties.Caption = "传感器温度AD，";
            this.VL3051_TAD.Size = new System.Drawing.Size(108, 19);
            this.VL3051_TAD.TabIndex = 15;
            // 
            // VL3051_PAD
            // 
            this.VL3051_PAD.Location = new System.Drawing.Point(97, 331);
            this.VL3051_PAD.Name = "VL3051_PAD";
            this.VL3051_PAD.Properties.Caption = "传感器压力AD，";
            this.VL3051_PAD.Size = new System.Drawing.Size(108, 19);
            this.VL3051_PAD.TabIndex = 14;
            // 
            // VL3051_MinCurrent
            // 
            this.VL3051_MinCurrent.Location = new System.Drawing.Point(97, 288);
            this.VL3051_MinCurrent.Name = "VL3051_MinCurrent";
            this.VL3051_MinCurrent.Properties.Caption = "最小电流，小于";
            this.VL3051_MinCurrent.Size = new System.Drawing.Size(108, 19);
            this.VL3051_MinCurrent.TabIndex = 13;
            // 
            // VL3051_HART
            // 
            this.VL3051_HART.Location = new System.Drawing.Point(97, 245);
            this.VL3051_HART.Name = "VL3051_HART";
            this.VL3051_HART.Properties.Caption = "HART通讯";
            this.VL3051_HART.Size = new System.Drawing.Size(108, 19);
            this.VL3051_HART.TabIndex = 12;
            // 
            // VL3051_Key
            // 
            this.VL3051_Key.EditValue = true;
            this.VL3051_Key.Location = new System.Drawing.Point(97, 202);
            this.VL3051_Key.Name = "VL3051_Key";
            this.VL3051_Key.Properties.Caption = "按键";
            this.VL3051_Key.Size = new System.Drawing.Size(108, 19);
            this.VL3051_Key.TabIndex = 11;
            // 
            // VL3051_Light
            // 
            this.VL3051_Light.Location = new System.Drawing.Point(97, 159);
            this.VL3051_Light.Name = "VL3051_Light";
            this.VL3051_Light.Properties.Caption = "背光";
            this.VL3051_Light.Size = new System.Drawing.Size(108, 19);
            this.VL3051_Light.TabIndex = 10;
            // 
            // VL3051_LCD
            // 
            this.VL3051_LCD.Location = new System.Drawing.Point(97, 116);
            this.VL3051_LCD.Name = "VL3051_LCD";
            this.VL3051_LCD.Properties.Caption = "液晶屏";
            this.VL3051_LCD.Size = new System.Drawing.Size(80, 19);
            this.VL3051_LCD.TabIndex = 9;
            // 
            // tabPage_VL2051
            // 
            this.tabPage_VL2051.Caption = "VL2051";
            this.tabPage_VL2051.Controls.Add(this.groupControl2);
            this.tabPage_VL2051.Name = "tabPage_VL2051";
            this.tabPage_VL2051.Size = new System.Drawing.Size(866, 507);
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.VL2051_btnWriteSN);
            this.groupControl2.Controls.Add(this.VL2051_Board_SN);
            this.groupControl2.Controls.Add(this.labelControl15);
            this.groupControl2.Controls.Add(this.labelControl20);
            this.groupControl2.Controls.Add(this.VL2051_HART_Com);
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl2.Location = new System.Drawing.Point(0, 0);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(866, 507);
            this.groupControl2.TabIndex = 11;
            this.groupControl2.Text = "检测项目";
            // 
            // VL2051_btnWriteSN
            // 
            this.VL2051_btnWriteSN.Location = new System.Drawing.Point(335, 32);
            this.VL2051_btnWriteSN.Name = "VL2051_btnWriteSN";
            this.VL2051_btnWriteSN.Size = new System.Drawing.Size(50, 26);
            this.VL2051_btnWriteSN.TabIndex = 76;
            this.VL2051_btnWriteSN.Text = "写入";
            this.VL2051_btnWriteSN.Click += new System.EventHandler(this.VL2051_btnWriteSN_Click);
            // 
            // VL2051_Board_SN
            // 
            this.VL2051_Board_SN.Location = new System.Drawing.Point(234, 34);
            this.VL2051_Board_SN.MaxLength = 12;
            this.VL2051_Board_SN.Name = "VL2051_Board_SN";
            this.VL2051_Board_SN.Size = new System.Drawing.Size(98, 22);
            this.VL2051_Board_SN.TabIndex = 58;
            this.VL2051_Board_SN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.VL2051_Board_SN_KeyPress);
            // 
            // labelControl15
            // 
            this.labelControl15.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl15.Location = new System.Drawing.Point(172, 38);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(60, 14);
            this.labelControl15.TabIndex = 57;
            this.labelControl15.Text = "主板序号：";
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(17, 38);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(67, 14);
            this.labelControl20.TabIndex = 32;
            this.labelControl20.Text = "HART串口：";
            // 
            // VL2051_HART_Com
            // 
            this.VL2051_HART_Com.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.VL2051_HART_Com.FormattingEnabled = true;
            this.VL2051_HART_Com.Location = new System.Drawing.Point(86, 34);
            this.VL2051_HART_Com.Name = "VL2051_HART_Com";
            this.VL2051_HART_Com.Size = new System.Drawing.Size(68, 22);
            this.VL2051_HART_Com.TabIndex = 31;
            this.VL2051_HART_Com.DropDown += new System.EventHandler(this.VL2051_HART_Com_DropDown);
            // 
            // barTop
            // 
            this.barTop.BarName = "Main menu";
            this.barTop.DockCol = 0;
            this.barTop.DockRow = 0;
            this.barTop.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barTop.OptionsBar.AllowQuickCustomization = false;
            this.barTop.OptionsBar.DrawDragBorder = false;
            this.barTop.OptionsBar.MultiLine = true;
            this.barTop.OptionsBar.UseWholeRow = true;
            this.barTop.Text = "Main menu";
            // 
            // menu_Main
            // 
            this.menu_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.文件FToolStripMenuItem,
            this.操作OToolStripMenuItem,
            this.设置SToolStripMenuItem,
            this.帮助HToolStripMenuItem});
            this.menu_Main.Location = new System.Drawing.Point(0, 0);
            this.menu_Main.Name = "menu_Main";
            this.menu_Main.Size = new System.Drawing.Size(884, 25);
            this.menu_Main.TabIndex = 1;
            // 
            // 文件FToolStripMenuItem
            // 
            this.文件FToolStripMenuItem.Name = "文件FToolStripMenuItem";
            this.文件FToolStripMenuItem.Size = new System.Drawing.Size(58, 21);
            this.文件FToolStripMenuItem.Text = "文件(&F)";
            // 
            // 操作OToolStripMenuItem
            // 
            this.操作OToolStripMenuItem.Name = "操作OToolStripMenuItem";
            this.操作OToolStripMenuItem.Size = new System.Drawing.Size(62, 21);
            this.操作OToolStripMenuItem.Text = "操作(&O)";
            // 
            // 设置SToolStripMenuItem
            // 
            this.设置SToolStripMenuItem.Name = "设置SToolStripMenuItem";
            this.设置SToolStripMenuItem.Size = new System.Drawing.Size(59, 21);
            this.设置SToolStripMenuItem.Text = "设置(&S)";
            // 
            // 帮助HToolStripMenuItem
            // 
            this.帮助HToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemVer});
            this.帮助HToolStripMenuItem.Name = "帮助HToolStripMenuItem";
            this.帮助HToolStripMenuItem.Size = new System.Drawing.Size(61, 21);
            this.帮助HToolStripMenuItem.Text = "帮助(&H)";
            // 
            // ToolStripMenuItemVer
            // 
            this.ToolStripMenuItemVer.Name = "ToolStripMenuItemVer";
            this.ToolStripMenuItemVer.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItemVer.Text = "检查版本";
            this.ToolStripMenuItemVer.Click += new System.EventHandler(this.ToolStripMenuItemVer_Click);
            // 
            // serialPort_Hart
            // 
            this.serialPort_Hart.BaudRate = 1200;
            this.serialPort_Hart.Parity = System.IO.Ports.Parity.Odd;
            this.serialPort_Hart.ReadBufferSize = 512;
            this.serialPort_Hart.ReadTimeout = 200;
            this.serialPort_Hart.WriteBufferSize = 512;
            this.serialPort_Hart.WriteTimeout = 5000;
            // 
            // serialPort_Ammeter
            // 
            this.serialPort_Ammeter.ReadBufferSize = 512;
            this.serialPort_Ammeter.ReadTimeout = 200;
            this.serialPort_Ammeter.WriteBufferSize = 512;
            this.serialPort_Ammeter.WriteTimeout = 5000;
            // 
            // timer_IcoFlash
            // 
            this.timer_IcoFlash.Interval = 1000;
            this.timer_IcoFlash.Tick += new System.EventHandler(this.timer_IcoFlash_Tick);
            // 
            // FactoryTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 580);
            this.Controls.Add(this.tabPane);
            this.Controls.Add(this.menu_Main);
            this.MainMenuStrip = this.menu_Main;
            this.Name = "FactoryTest";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FactoryTest_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.tabPane)).EndInit();
            this.tabPane.ResumeLayout(false);
            this.tabPage_VL3051.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_LCD_NG_4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_Flash_NG.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_TempChip_NG.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_TAD_NG.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_PAD_NG.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_MinCurrent_NG.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_Flash_Pass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_TempChip_Pass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_TAD_Pass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_PAD_Pass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_TAD_Limit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_PAD_Limit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_MinCurrent_Limit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_MinCurrent_Pass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_HART_NG.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_HART_Pass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_Key_NG_Z.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_Key_NG_S.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_Key_NG_M.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_Key_Pass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_Light_NG.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_Light_Pass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_LCD_NG_3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_LCD_NG_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_LCD_NG_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_LCD_Pass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_Flash.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_TempChip.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_TAD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_PAD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_MinCurrent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_HART.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_Key.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_Light.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VL3051_LCD.Properties)).EndInit();
            this.tabPage_VL2051.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            this.menu_Main.ResumeLayout(false);
            this.menu_Main.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.Navigation.TabPane tabPane;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabPage_VL3051;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabPage_VL2051;
        private DevExpress.XtraEditors.LabelControl VL3051_HART_NG_Lost;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.CheckEdit VL3051_Flash;
        private DevExpress.XtraEditors.CheckEdit VL3051_TempChip;
        private DevExpress.XtraEditors.CheckEdit VL3051_TAD;
        private DevExpress.XtraEditors.CheckEdit VL3051_PAD;
        private DevExpress.XtraEditors.CheckEdit VL3051_MinCurrent;
        private DevExpress.XtraEditors.CheckEdit VL3051_HART;
        private DevExpress.XtraEditors.CheckEdit VL3051_Key;
        private DevExpress.XtraEditors.CheckEdit VL3051_Light;
        private DevExpress.XtraEditors.CheckEdit VL3051_LCD;
        private DevExpress.XtraEditors.CheckEdit VL3051_Key_NG_Z;
        private DevExpress.XtraEditors.CheckEdit VL3051_Key_NG_S;
        private DevExpress.XtraEditors.CheckEdit VL3051_Key_NG_M;
        private DevExpress.XtraEditors.CheckEdit VL3051_Key_Pass;
        private DevExpress.XtraEditors.CheckEdit VL3051_Light_NG;
        private DevExpress.XtraEditors.CheckEdit VL3051_Light_Pass;
        private DevExpress.XtraEditors.CheckEdit VL3051_LCD_NG_3;
        private DevExpress.XtraEditors.CheckEdit VL3051_LCD_NG_2;
        private DevExpress.XtraEditors.CheckEdit VL3051_LCD_NG_1;
        private DevExpress.XtraEditors.CheckEdit VL3051_LCD_Pass;
        private DevExpress.XtraEditors.CheckEdit VL3051_HART_NG;
        private DevExpress.XtraEditors.CheckEdit VL3051_HART_Pass;
        private DevExpress.XtraEditors.CheckEdit VL3051_MinCurrent_Pass;
        private System.Windows.Forms.ComboBox VL3051_HART_Com;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit VL3051_MinCurrent_Limit;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit VL3051_TAD_Limit;
        private DevExpress.XtraEditors.TextEdit VL3051_PAD_Limit;
        private DevExpress.XtraEditors.CheckEdit VL3051_Flash_Pass;
        private DevExpress.XtraEditors.CheckEdit VL3051_TempChip_Pass;
        private DevExpress.XtraEditors.CheckEdit VL3051_TAD_Pass;
        private DevExpress.XtraEditors.CheckEdit VL3051_PAD_Pass;
        private System.Windows.Forms.ComboBox VL3051_Ammeter_Com;
        private System.Windows.Forms.ComboBox VL3051_Ammeter_Type;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.CheckEdit VL3051_MinCurrent_NG;
        private DevExpress.XtraEditors.CheckEdit VL3051_TAD_NG;
        private DevExpress.XtraEditors.CheckEdit VL3051_PAD_NG;
        private DevExpress.XtraEditors.LabelControl VL3051_Flash_NG_Tip;
        private DevExpress.XtraEditors.CheckEdit VL3051_Flash_NG;
        private DevExpress.XtraEditors.CheckEdit VL3051_TempChip_NG;
        private DevExpress.XtraEditors.CheckEdit VL3051_LCD_NG_4;
        private System.Windows.Forms.TextBox VL3051_Tester;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private System.Windows.Forms.TextBox VL3051_Board_SN;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.SimpleButton VL3051_Start;
        private DevExpress.XtraBars.Bar barTop;
        private System.Windows.Forms.MenuStrip menu_Main;
        private System.Windows.Forms.ToolStripMenuItem 文件FToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 操作OToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 设置SToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 帮助HToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemVer;
        private System.IO.Ports.SerialPort serialPort_Hart;
        private System.IO.Ports.SerialPort serialPort_Ammeter;
        private System.Windows.Forms.Button VL3051_LCD_Ico;
        private System.Windows.Forms.Button VL3051_Flash_Ico;
        private System.Windows.Forms.Button VL3051_TempChip_Ico;
        private System.Windows.Forms.Button VL3051_TAD_Ico;
        private System.Windows.Forms.Button VL3051_PAD_Ico;
        private System.Windows.Forms.Button VL3051_MinCurrent_Ico;
        private System.Windows.Forms.Button VL3051_HART_Ico;
        private System.Windows.Forms.Button VL3051_Key_Ico;
        private System.Windows.Forms.Button VL3051_Light_Ico;
        private System.Windows.Forms.Timer timer_IcoFlash;
        private DevExpress.XtraEditors.LabelControl VL3051_TempChip_Val;
        private DevExpress.XtraEditors.LabelControl VL3051_TAD_Val;
        private DevExpress.XtraEditors.LabelControl VL3051_PAD_Val;
        private DevExpress.XtraEditors.LabelControl VL3051_MinCurrent_Val;
        private DevExpress.XtraEditors.SimpleButton VL3051_btnWriteSN;
        private DevExpress.XtraEditors.LabelControl VL3051_TestNum;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.SimpleButton VL3051_btnAdd1;
        private DevExpress.XtraEditors.SimpleButton VL3051_btnSub1;
        private DevExpress.XtraEditors.SimpleButton VL3051_btnZero;
        private System.Windows.Forms.ComboBox VL3051_Lcd_type;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.SimpleButton VL2051_btnWriteSN;
        private System.Windows.Forms.TextBox VL2051_Board_SN;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private System.Windows.Forms.ComboBox VL2051_HART_Com;
        private System.Windows.Forms.TextBox VL3051_Tag;
        private DevExpress.XtraEditors.LabelControl labelControl8;
    }
}
