/*
 * Dialog recording a key check as pass, or a fault on any mix of the M, S and Z keys. Ticking pass
 * clears all three fault boxes, and ticking any fault clears pass, so pass never coexists with a
 * fault. A one-second timer counts exitLeft down on the button caption. At zero it stores
 * whichever boxes are ticked and closes the form. Because the designer starts pass ticked, an
 * untouched dialog closes as a pass. The caller reads bPass and the bNG_ fields after the form
 * closes.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace FactoryTest
{
    public partial class TestKey : XtraForm
    {
        public bool bPass = false;
        public bool bNG_M = false;
        public bool bNG_S = false;
        public bool bNG_Z = false;
        /// <summary>
        /// Seconds left before the dialog closes itself; only timerExit_Tick lowers it.
        /// </summary>
        int exitLeft = 5;
        public TestKey()
        {
            InitializeComponent();
            
            // Shows the starting count, e.g. "确定(5)", before the first tick arrives.
            btnConfirm.Text = "确定(" + exitLeft.ToString() + ")";
        }

        private void Key_Pass_CheckedChanged(object sender, EventArgs e)
        {
            if (Key_Pass.Checked == true)
            {
                Key_NG_M.Checked = Key_NG_S.Checked = Key_NG_Z.Checked = false;
            }
        }     

        private void Key_NG_M_CheckedChanged(object sender, EventArgs e)
        {
            if (Key_NG_M.Checked == true)
            {
                Key_Pass.Checked = false;
            }
        }

        private void Key_NG_S_CheckedChanged(object sender, EventArgs e)
        {
            if (Key_NG_S.Checked == true)
            {
                Key_Pass.Checked = false;
            }
        }

        private void Key_NG_Z_CheckedChanged(object sender, EventArgs e)
        {
            if (Key_NG_Z.Checked == true)
            {
                Key_Pass.Checked = false;
            }
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // The countdown close skips this check, so it can still close with every result field
            // false.
            if (Key_Pass.Checked == false && Key_NG_M.Checked == false && Key_NG_S.Checked == false&&Key_NG_Z.Checked==false)
            {
                System.Windows.Forms.MessageBox.Show("请选择检测结果");
            }
            else 
            {
                bPass = Key_Pass.Checked;
                bNG_M = Key_NG_M.Checked;
                bNG_S = Key_NG_S.Checked;
                bNG_Z = Key_NG_Z.Checked;
                this.Close();
            }
        }

        public delegate void TestKey_UpdateDelegate(int cnt);
        /// <summary>
        /// Refreshes the countdown caption, and at zero copies the boxes into the result fields the
        /// same way confirm does and closes. A call from another thread is re-posted to the UI
        /// thread with BeginInvoke.
        /// </summary>
        private void TestKey_Update(int cnt)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new TestKey_UpdateDelegate(TestKey_Update), cnt);
            }
            else
            { 
                btnConfirm.Text= "确定(" + cnt.ToString() + ")";
                if (cnt == 0)
                {
                    bPass = Key_Pass.Checked;
                    bNG_M = Key_NG_M.Checked;
                    bNG_S = Key_NG_S.Checked;
                    bNG_Z = Key_NG_Z.Checked;
                    this.Close();
                }

            }
            
        }

        /// <summary>
        /// Ticks one to five take exitLeft to 4, 3, 2, 1 and 0, and the fifth tick closes the form.
        /// The else branch runs only if a tick arrives with exitLeft already at 0.
        /// </summary>
        private void timerExit_Tick(object sender, EventArgs e)
        {
            if (exitLeft > 0)
            {
                exitLeft--;
                TestKey_Update(exitLeft);
            }
            else
            {
                timerExit.Stop();                
                TestKey_Update(exitLeft);
            }
        }
    }
}
