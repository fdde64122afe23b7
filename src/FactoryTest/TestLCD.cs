/*
 * Dialog recording an LCD inspection as pass, or one or more of four defects: blurry display,
 * missing segments, stains or other. Ticking pass clears every defect box, and ticking any defect
 * clears pass, so confirm sees either pass alone or a set of defects. Confirm will not close while
 * nothing is ticked. Otherwise it copies each box into the public fields, which the caller reads
 * after the form closes.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace FactoryTest
{
    public partial class TestLCD : XtraForm
    {
        public bool bPass = false;
        public bool bNG1 = false;
        public bool bNG2 = false;
        public bool bNG3 = false;
        public bool bNG4 = false;

        public TestLCD()
        {
            InitializeComponent();
        }

        private void LCD_Pass_CheckedChanged(object sender, EventArgs e)
        {
            if (LCD_Pass.Checked == true)
            {
                // Each false assignment raises that box's handler, which only acts on a check, so
                // clearing them does not touch LCD_Pass again.
                LCD_NG_1.Checked=LCD_NG_2.Checked=LCD_NG_3.Checked=LCD_NG_4.Checked = false;
            }
        }

        private void LCD_NG_1_CheckedChanged(object sender, EventArgs e)
        {
            if (LCD_NG_1.Checked==true)
            {
                LCD_Pass.Checked = false;
            }
        }

        private void LCD_NG_3_CheckedChanged(object sender, EventArgs e)
        {
            if (LCD_NG_3.Checked == true)
            {
                LCD_Pass.Checked = false;
            }
        }

        private void LCD_NG_2_CheckedChanged(object sender, EventArgs e)
        {
            if (LCD_NG_2.Checked == true)
            {
                LCD_Pass.Checked = false;
            }
        }

        private void LCD_NG_4_CheckedChanged(object sender, EventArgs e)
        {
            if (LCD_NG_4.Checked == true)
            {
                LCD_Pass.Checked = false;
            }
        }
        
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            if (LCD_Pass.Checked == false && LCD_NG_1.Checked == false && LCD_NG_2.Checked == false&&LCD_NG_3.Checked==false&&LCD_NG_4.Checked==false)
            {
                System.Windows.Forms.MessageBox.Show("请选择检测结果");
            }
            else 
            {
                bPass = LCD_Pass.Checked;
                bNG1 = LCD_NG_1.Checked;
                bNG2 = LCD_NG_2.Checked;
                bNG3 = LCD_NG_3.Checked;
                bNG4 = LCD_NG_4.Checked;
                this.Close();
            }
        }
    }
}
