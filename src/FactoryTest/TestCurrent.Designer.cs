namespace FactoryTest
{
    partial class TestCurrent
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
            this.Current_NG = new DevExpress.XtraEditors.CheckEdit();
            this.btnConfirm = new DevExpress.XtraEditors.SimpleButton();
            this.currentTest = new DevExpress.XtraEditors.LabelControl();
            this.Current_Pass = new DevExpress.XtraEditors.CheckEdit();
            this.current_min = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.Current_NG.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Current_Pass.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // Current_NG
            // 
            this.Current_NG.Location = new System.Drawing.Point(243, 94);
            this.Current_NG.Name = "Current_NG";
            this.Current_NG.Properties.Caption = "异常";
            this.Current_NG.Size = new System.Drawing.Size(54, 19);
            this.Current_NG.TabIndex = 75;
            this.Current_NG.CheckedChanged += new System.EventHandler(this.Current_NG_CheckedChanged);
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new System.Drawing.Point(191, 154);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(65, 30);
            this.btnConfirm.TabIndex = 74;
            this.btnConfirm.Text = "确定";
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // currentTest
            // 
            this.currentTest.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.currentTest.Appearance.Options.UseFont = true;
            this.currentTest.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.currentTest.Location = new System.Drawing.Point(159, 22);
            this.currentTest.Name = "currentTest";
            this.currentTest.Size = new System.Drawing.Size(128, 19);
            this.currentTest.TabIndex = 73;
            this.currentTest.Text = "最小电流检测结果";
            // 
            // Current_Pass
            // 
            this.Current_Pass.Location = new System.Drawing.Point(151, 94);
            this.Current_Pass.Name = "Current_Pass";
            this.Current_Pass.Properties.Caption = "通过";
            this.Current_Pass.Size = new System.Drawing.Size(54, 19);
            this.Current_Pass.TabIndex = 72;
            this.Current_Pass.CheckedChanged += new System.EventHandler(this.Current_Pass_CheckedChanged);
            // 
            // current_min
            // 
            this.current_min.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.current_min.Location = new System.Drawing.Point(162, 60);
            this.current_min.Name = "current_min";
            this.current_min.Size = new System.Drawing.Size(128, 14);
            this.current_min.TabIndex = 76;
            // 
            // TestCurrent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 206);
            this.ControlBox = false;
            this.Controls.Add(this.current_min);
            this.Controls.Add(this.Current_NG);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.currentTest);
            this.Controls.Add(this.Current_Pass);
            this.MaximumSize = new System.Drawing.Size(460, 222);
            this.MinimumSize = new System.Drawing.Size(460, 222);
            this.Name = "TestCurrent";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.Current_NG.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Current_Pass.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.CheckEdit Current_NG;
        private DevExpress.XtraEditors.SimpleButton btnConfirm;
        private DevExpress.XtraEditors.LabelControl currentTest;
        private DevExpress.XtraEditors.CheckEdit Current_Pass;
        private DevExpress.XtraEditors.LabelControl current_min;
    }
}
