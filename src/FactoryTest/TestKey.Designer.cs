namespace FactoryTest
{
    partial class TestKey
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnConfirm = new DevExpress.XtraEditors.SimpleButton();
            this.keyTest = new DevExpress.XtraEditors.LabelControl();
            this.Key_Pass = new DevExpress.XtraEditors.CheckEdit();
            this.Key_NG_Z = new DevExpress.XtraEditors.CheckEdit();
            this.Key_NG_S = new DevExpress.XtraEditors.CheckEdit();
            this.Key_NG_M = new DevExpress.XtraEditors.CheckEdit();
            this.timerExit = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.Key_Pass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Key_NG_Z.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Key_NG_S.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Key_NG_M.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new System.Drawing.Point(191, 159);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(65, 30);
            this.btnConfirm.TabIndex = 70;
            this.btnConfirm.Text = "确定";
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // keyTest
            // 
            this.keyTest.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.keyTest.Appearance.Options.UseFont = true;
            this.keyTest.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.keyTest.Location = new System.Drawing.Point(175, 24);
            this.keyTest.Name = "keyTest";
            this.keyTest.Size = new System.Drawing.Size(96, 19);
            this.keyTest.TabIndex = 69;
            this.keyTest.Text = "按键检测结果";
            // 
            // Key_Pass
            // 
            this.Key_Pass.EditValue = true;
            this.Key_Pass.Location = new System.Drawing.Point(198, 77);
            this.Key_Pass.Name = "Key_Pass";
            this.Key_Pass.Properties.Caption = "通过";
            this.Key_Pass.Size = new System.Drawing.Size(54, 19);
            this.Key_Pass.TabIndex = 64;
            this.Key_Pass.CheckedChanged += new System.EventHandler(this.Key_Pass_CheckedChanged);
            // 
            // Key_NG_Z
            // 
            this.Key_NG_Z.Location = new System.Drawing.Point(279, 114);
            this.Key_NG_Z.Name = "Key_NG_Z";
            this.Key_NG_Z.Properties.Caption = "【Z】键故障";
            this.Key_NG_Z.Size = new System.Drawing.Size(96, 19);
            this.Key_NG_Z.TabIndex = 73;
            this.Key_NG_Z.CheckedChanged += new System.EventHandler(this.Key_NG_Z_CheckedChanged);
            // 
            // Key_NG_S
            // 
            this.Key_NG_S.Location = new System.Drawing.Point(177, 114);
            this.Key_NG_S.Name = "Key_NG_S";
            this.Key_NG_S.Properties.Caption = "【S】键故障";
            this.Key_NG_S.Size = new System.Drawing.Size(96, 19);
            this.Key_NG_S.TabIndex = 72;
            this.Key_NG_S.CheckedChanged += new System.EventHandler(this.Key_NG_S_CheckedChanged);
            // 
            // Key_NG_M
            // 
            this.Key_NG_M.Location = new System.Drawing.Point(75, 114);
            this.Key_NG_M.Name = "Key_NG_M";
            this.Key_NG_M.Properties.Caption = "【M】键故障";
            this.Key_NG_M.Size = new System.Drawing.Size(96, 19);
            this.Key_NG_M.TabIndex = 71;
            this.Key_NG_M.CheckedChanged += new System.EventHandler(this.Key_NG_M_CheckedChanged);
            // 
            // timerExit
            // 
            this.timerExit.Enabled = true;
            this.timerExit.Interval = 1000;
            this.timerExit.Tick += new System.EventHandler(this.timerExit_Tick);
            // 
            // TestKey
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 206);
            this.ControlBox = false;
            this.Controls.Add(this.Key_NG_Z);
            this.Controls.Add(this.Key_NG_S);
            this.Controls.Add(this.Key_NG_M);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.keyTest);
            this.Controls.Add(this.Key_Pass);
            this.MaximumSize = new System.Drawing.Size(460, 222);
            this.MinimumSize = new System.Drawing.Size(460, 222);
            this.Name = "TestKey";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.Key_Pass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Key_NG_Z.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Key_NG_S.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Key_NG_M.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.SimpleButton btnConfirm;
        private DevExpress.XtraEditors.LabelControl keyTest;
        private DevExpress.XtraEditors.CheckEdit Key_Pass;
        private DevExpress.XtraEditors.CheckEdit Key_NG_Z;
        private DevExpress.XtraEditors.CheckEdit Key_NG_S;
        private DevExpress.XtraEditors.CheckEdit Key_NG_M;
        private System.Windows.Forms.Timer timerExit;
    }
}
