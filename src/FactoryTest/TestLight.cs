/*
 * Shows a fixed-size, always-on-top dialog that records a pass or fail result for a light check.
 * The two check boxes act as mutually exclusive choices through their change handlers. Confirm
 * copies their states into bPass and bNG and then closes the form, so callers read those fields
 * after it closes.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FactoryTest
{
    public class TestLight : DevExpress.XtraEditors.XtraForm
    {
        private SimpleButton btnConfirm;

        private LabelControl lightTest;

        private CheckEdit Light_Pass;

        private CheckEdit Light_NG;

        private IContainer components = null;

        /// <summary>
        /// Both fields stay false unless Confirm succeeds; after that, exactly one of them is true.
        /// </summary>
        public bool bPass;

        public bool bNG;

        public TestLight()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Unchecking a box does not check the other one, so both can end up clear.
        /// </summary>
        private void Light_Pass_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Light_Pass.Checked)
            {
                this.Light_NG.Checked = false;
            }
        }

        private void Light_NG_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Light_NG.Checked)
            {
                this.Light_Pass.Checked = false;
            }
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // If neither box is checked, a prompt is shown and the form stays open with both
            // result fields unchanged.
            if (!this.Light_Pass.Checked && !this.Light_NG.Checked)
            {
                MessageBox.Show("请选择检测结果");
            }
            else
            {
                this.bPass = this.Light_Pass.Checked;
                this.bNG = this.Light_NG.Checked;
                base.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnConfirm = new SimpleButton();
            this.lightTest = new LabelControl();
            this.Light_Pass = new CheckEdit();
            this.Light_NG = new CheckEdit();
            ((ISupportInitialize)this.Light_Pass.Properties).BeginInit();
            ((ISupportInitialize)this.Light_NG.Properties).BeginInit();
            base.SuspendLayout();
            this.btnConfirm.Location = new Point(189, 156);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new Size(65, 30);
            this.btnConfirm.TabIndex = 70;
            this.btnConfirm.Text = "确定";
            this.btnConfirm.Click += new EventHandler(btnConfirm_Click);
            this.lightTest.Appearance.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lightTest.Appearance.Options.UseFont = true;
            this.lightTest.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.lightTest.Location = new Point(173, 24);
            this.lightTest.Name = "lightTest";
            this.lightTest.Size = new Size(96, 19);
            this.lightTest.TabIndex = 69;
            this.lightTest.Text = "背光检测结果";
            this.Light_Pass.Location = new Point(149, 89);
            this.Light_Pass.Name = "Light_Pass";
            this.Light_Pass.Properties.Caption = "通过";
            this.Light_Pass.Size = new Size(54, 19);
            this.Light_Pass.TabIndex = 64;
            this.Light_Pass.CheckedChanged += new EventHandler(Light_Pass_CheckedChanged);
            this.Light_NG.Location = new Point(241, 89);
            this.Light_NG.Name = "Light_NG";
            this.Light_NG.Properties.Caption = "异常";
            this.Light_NG.Size = new Size(54, 19);
            this.Light_NG.TabIndex = 71;
            this.Light_NG.CheckedChanged += new EventHandler(Light_NG_CheckedChanged);
            base.AutoScaleDimensions = new SizeF(7f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(444, 206);
            base.ControlBox = false;
            base.Controls.Add(this.Light_NG);
            base.Controls.Add(this.btnConfirm);
            base.Controls.Add(this.lightTest);
            base.Controls.Add(this.Light_Pass);
            base.MaximizeBox = false;
            this.MaximumSize = new Size(460, 222);
            base.MinimizeBox = false;
            this.MinimumSize = new Size(460, 222);
            base.Name = "TestLight";
            base.StartPosition = FormStartPosition.CenterParent;
            base.TopMost = true;
            ((ISupportInitialize)this.Light_Pass.Properties).EndInit();
            ((ISupportInitialize)this.Light_NG.Properties).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
