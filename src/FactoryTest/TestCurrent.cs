/*
 * Dialog where the operator records a minimum-current check as pass (通过) or abnormal (异常), showing
 * the caller's threshold. Each box's CheckedChanged handler clears the other, so the two exclude
 * each other. Confirm closes the form only once one box is ticked, and the caller reads bPass and
 * bNG after it closes.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace FactoryTest
{
    public partial class TestCurrent : XtraForm
    {
        public bool bPass = false;
        public bool bNG = false;
        public TestCurrent(float fMinCurrent)
        {
            InitializeComponent();
           // F3 keeps three decimals, so 0.05 shows as "小于 0.050mA 为通过".
           current_min.Text= "小于 " + fMinCurrent.ToString("F3")+"mA 为通过";
        }

        private void Current_Pass_CheckedChanged(object sender, EventArgs e)
        {
            if (Current_Pass.Checked == true)
            {
                // Unchecking NG raises its handler, which only acts on a check, so the two
                // handlers do not loop.
                Current_NG.Checked = false;
            }
        }

        private void Current_NG_CheckedChanged(object sender, EventArgs e)
        {
            if (Current_NG.Checked == true)
            {
                Current_Pass.Checked = false;
            }
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            if (Current_Pass.Checked == false && Current_NG.Checked==false)
            {
                System.Windows.Forms.MessageBox.Show("请选择检测结果");
            }
            else 
            {
                bPass = Current_Pass.Checked;
                bNG = Current_NG.Checked;                
                this.Close();
            }
        }
    }
}
