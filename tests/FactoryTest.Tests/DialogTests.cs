/*
 * Opens each result dialog modally on the shared UI thread and drives its check boxes and confirm
 * button as an operator would. Open posts ShowDialog, which leaves the test thread free to click
 * and to answer the message box that an empty confirm shows. Each result is read from the dialog's
 * public flags once the dialog has hidden itself.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace FactoryTest.Tests
{
    /// <summary>The operator's result dialogs of the check sequence, opened as the main window opens them.</summary>
    public class DialogTests
    {
        private static T Open<T>(Func<T> make) where T : Form
        {
            // The dialog is built on the UI thread, which must own every control it creates.
            T dialog = Ui.Call(make);
            // This is posted rather than invoked: ShowDialog blocks until the dialog closes, so
            // Invoke would hang the test.
            Ui.Post(() => dialog.ShowDialog());
            Ui.WaitUntil(() => dialog.Visible);
            return dialog;
        }

        private static void Check(Form dialog, string box, bool value)
        {
            // Checked is set on the UI thread, so the dialog's own change handling runs, and the
            // exclusion asserts depend on it.
            Ui.Do(() => Ui.Find<CheckBox>(dialog, box).Checked = value);
        }

        private static bool IsChecked(Form dialog, string box)
        {
            return Ui.Call(() => Ui.Find<CheckBox>(dialog, box).Checked);
        }

        /// <summary>确定 with no box checked keeps the dialog open behind its message.</summary>
        private static void ConfirmWithNothingChecked(Form dialog)
        {
            Ui.Click(dialog, "btnConfirm");
            // The message box text must match exactly.
            Assert.Equal("请选择检测结果", Ui.Answer());
            Assert.True(Ui.Call(() => dialog.Visible));
        }

        private static void Confirm(Form dialog)
        {
            Ui.Click(dialog, "btnConfirm");
            // With a box checked, confirm hides the dialog, which ends ShowDialog.
            Ui.WaitUntil(() => !dialog.Visible);
        }

        [Fact]
        public void TestLcd_PassAndFaultsExcludeEachOther()
        {
            var dialog = Open(() => new TestLCD());
            ConfirmWithNothingChecked(dialog);
            Check(dialog, "LCD_NG_1", true);
            Check(dialog, "LCD_NG_3", true);
            Check(dialog, "LCD_Pass", true);
            // Checking pass cleared both faults that were checked before it.
            Assert.False(IsChecked(dialog, "LCD_NG_1") || IsChecked(dialog, "LCD_NG_3"));
            Check(dialog, "LCD_NG_2", true);
            Check(dialog, "LCD_NG_4", true);
            // A fault checked after pass clears pass again, and both faults stay checked.
            Assert.False(IsChecked(dialog, "LCD_Pass"));
            Confirm(dialog);
            // The flags run in the order pass, NG1 to NG4; only the last two boxes checked remain.
            Assert.Equal(new[] { false, false, true, false, true }, new[] { dialog.bPass, dialog.bNG1, dialog.bNG2, dialog.bNG3, dialog.bNG4 });
        }

        [Fact]
        public void TestLight_PassAndFaultExcludeEachOther()
        {
            var dialog = Open(() => new TestLight());
            ConfirmWithNothingChecked(dialog);
            Check(dialog, "Light_Pass", true);
            Check(dialog, "Light_NG", true);
            Assert.False(IsChecked(dialog, "Light_Pass"));
            Check(dialog, "Light_Pass", true);
            Assert.False(IsChecked(dialog, "Light_NG"));
            Confirm(dialog);
            Assert.True(dialog.bPass);
            Assert.False(dialog.bNG);
        }

        [Fact]
        public void TestCurrent_ShowsTheLimitAndKeepsPassAndFaultExclusive()
        {
            var dialog = Open(() => new TestCurrent(0.5f));
            // The limit given to the constructor is shown with three decimals.
            Assert.Equal("小于 0.500mA 为通过", Ui.Call(() => Ui.Find<Label>(dialog, "current_min").Text));
            ConfirmWithNothingChecked(dialog);
            Check(dialog, "Current_Pass", true);
            Check(dialog, "Current_NG", true);
            Assert.False(IsChecked(dialog, "Current_Pass"));
            Confirm(dialog);
            Assert.False(dialog.bPass);
            Assert.True(dialog.bNG);
        }

        [Fact]
        public void TestKey_CountsDownAndClosesWithTheBoxesAsTheyStand()
        {
            var dialog = Open(() => new TestKey());
            // The key dialog starts with pass checked, so the empty confirm first needs it
            // unchecked.
            Assert.True(IsChecked(dialog, "Key_Pass"));
            Check(dialog, "Key_Pass", false);
            ConfirmWithNothingChecked(dialog);
            Check(dialog, "Key_Pass", true);
            Check(dialog, "Key_NG_S", true);
            Check(dialog, "Key_NG_Z", true);
            Assert.False(IsChecked(dialog, "Key_Pass"));
            // The button text counts down. Within 6 seconds it reads 确定(1), and within 3 more the
            // dialog closes by itself without a click.
            Ui.WaitUntil(() => Ui.Find<Button>(dialog, "btnConfirm").Text == "确定(1)", 6000);
            Ui.WaitUntil(() => !dialog.Visible, 3000);
            // The flags run in the order pass, NG_M, NG_S, NG_Z; the faults checked last win over
            // pass.
            Assert.Equal(new[] { false, false, true, true }, new[] { dialog.bPass, dialog.bNG_M, dialog.bNG_S, dialog.bNG_Z });
        }
    }
}
