namespace FactoryTest
{
    partial class TestLCD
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
            this.LCD_NG_4 = new DevExpress.XtraEditors.CheckEdit();
            this.LCD_NG_3 = new DevExpress.XtraEditors.CheckEdit();
            this.LCD_NG_2 = new DevExpress.XtraEditors.CheckEdit();
            this.LCD_NG_1 = new DevExpress.XtraEditors.CheckEdit();
            this.LCD_Pass = new DevExpress.XtraEditors.CheckEdit();
            this.lcdTest = new DevExpress.XtraEditors.LabelControl();
            this.btnConfirm = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.LCD_NG_4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD_NG_3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD_NG_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD_NG_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD_Pass.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // LCD_NG_4
            // 
            this.LCD_NG_4.Location = new System.Drawing.Point(237, 137);
            this.LCD_NG_4.Name = "LCD_NG_4";
            this.LCD_NG_4.Properties.Caption = "其他";
            this.LCD_NG_4.Size = new System.Drawing.Size(60, 19);
            this.LCD_NG_4.TabIndex = 61;
            this.LCD_NG_4.CheckedChanged += new System.EventHandler(this.LCD_NG_4_CheckedChanged);
            // 
            // LCD_NG_3
            // 
            this.LCD_NG_3.Location = new System.Drawing.Point(237, 103);
            this.LCD_NG_3.Name = "LCD_NG_3";
            this.LCD_NG_3.Properties.Caption = "有污点";
            this.LCD_NG_3.Size = new System.Drawing.Size(60, 19);
            this.LCD_NG_3.TabIndex = 60;
            this.LCD_NG_3.CheckedChanged += new System.EventHandler(this.LCD_NG_3_CheckedChanged);
            // 
            // LCD_NG_2
            // 
            this.LCD_NG_2.Location = new System.Drawing.Point(153, 137);
            this.LCD_NG_2.Name = "LCD_NG_2";
            this.LCD_NG_2.Properties.Caption = "缺字段";
            this.LCD_NG_2.Size = new System.Drawing.Size(60, 19);
            this.LCD_NG_2.TabIndex = 59;
            this.LCD_NG_2.CheckedChanged += new System.EventHandler(this.LCD_NG_2_CheckedChanged);
            // 
            // LCD_NG_1
            // 
            this.LCD_NG_1.Location = new System.Drawing.Point(153, 103);
            this.LCD_NG_1.Name = "LCD_NG_1";
            this.LCD_NG_1.Properties.Caption = "显示模糊";
            this.LCD_NG_1.Size = new System.Drawing.Size(78, 19);
            this.LCD_NG_1.TabIndex = 58;
            this.LCD_NG_1.CheckedChanged += new System.EventHandler(this.LCD_NG_1_CheckedChanged);
            // 
            // LCD_Pass
            // 
            this.LCD_Pass.Location = new System.Drawing.Point(153, 63);
            this.LCD_Pass.Name = "LCD_Pass";
            this.LCD_Pass.Properties.Caption = "通过";
            this.LCD_Pass.Size = new System.Drawing.Size(54, 19);
            this.LCD_Pass.TabIndex = 57;
            this.LCD_Pass.CheckedChanged += new System.EventHandler(this.LCD_Pass_CheckedChanged);
            // 
            // lcdTest
            // 
            this.lcdTest.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lcdTest.Appearance.Options.UseFont = true;
            this.lcdTest.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lcdTest.Location = new System.Drawing.Point(165, 24);
            this.lcdTest.Name = "lcdTest";
            this.lcdTest.Size = new System.Drawing.Size(112, 19);
            this.lcdTest.TabIndex = 62;
            this.lcdTest.Text = "液晶屏检测结果";
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new System.Drawing.Point(191, 169);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(65, 30);
            this.btnConfirm.TabIndex = 63;
            this.btnConfirm.Text = "确定";
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // TestLCD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 206);
            this.ControlBox = false;
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.lcdTest);
            this.Controls.Add(this.LCD_NG_4);
            this.Controls.Add(this.LCD_NG_3);
            this.Controls.Add(this.LCD_NG_2);
            this.Controls.Add(this.LCD_NG_1);
            this.Controls.Add(this.LCD_Pass);
            this.MaximumSize = new System.Drawing.Size(460, 222);
            this.MinimumSize = new System.Drawing.Size(460, 222);
            this.Name = "TestLCD";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.LCD_NG_4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD_NG_3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD_NG_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD_NG_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCD_Pass.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.CheckEdit LCD_NG_4;
        private DevExpress.XtraEditors.CheckEdit LCD_NG_3;
        private DevExpress.XtraEditors.CheckEdit LCD_NG_2;
        private DevExpress.XtraEditors.CheckEdit LCD_NG_1;
        private DevExpress.XtraEditors.CheckEdit LCD_Pass;
        private DevExpress.XtraEditors.LabelControl lcdTest;
        private DevExpress.XtraEditors.SimpleButton btnConfirm;
    }
}
