/*
 * Stand-in for DevExpress.XtraEditors: each editor is a thin subclass of the matching Windows Forms
 * control, holding only the members that the bench's forms use. Skins are not drawn.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
    }

    public class SimpleButton : Button
    {
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public enum LabelAutoSizeMode { None, Horizontal, Vertical }

    public class AppearanceOptions
    {
        private readonly AppearanceObject owner;
        private bool useFont;

        internal AppearanceOptions(AppearanceObject owner)
        {
            this.owner = owner;
        }

        public bool UseFont
        {
            get { return useFont; }
            set { useFont = value; owner.Apply(); }
        }
    }

    /// <summary>The label's look; its Font is shown once Options.UseFont is set.</summary>
    public class AppearanceObject
    {
        private readonly Control control;
        private Font font;

        internal AppearanceObject(Control control)
        {
            this.control = control;
            Options = new AppearanceOptions(this);
        }

        public AppearanceOptions Options { get; private set; }

        public Font Font
        {
            get { return font; }
            set { font = value; Apply(); }
        }

        internal void Apply()
        {
            if (Options.UseFont && font != null) control.Font = font;
        }
    }

    public class LabelControl : Label
    {
        private LabelAutoSizeMode autoSizeMode;
        private DevExpress.XtraEditors.Controls.BorderStyles borderStyle;

        public LabelControl()
        {
            Appearance = new AppearanceObject(this);
            AutoSizeMode = LabelAutoSizeMode.Horizontal;
        }

        public AppearanceObject Appearance { get; private set; }

        /// <summary>
        /// Horizontal, the default, and Vertical grow the label with its text; None keeps the set size,
        /// and the text is drawn on one line, cut at the label's bounds.
        /// </summary>
        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set { autoSizeMode = value; AutoSize = value != LabelAutoSizeMode.None; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Mono's Label draws no line that its height cannot hold whole.
            if (AutoSize) base.OnPaint(e);
            else TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.SingleLine);
        }

        public new DevExpress.XtraEditors.Controls.BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set { borderStyle = value; base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; }
        }
    }

    public class RepositoryItemCheckEdit : ISupportInitialize
    {
        private readonly CheckEdit owner;

        internal RepositoryItemCheckEdit(CheckEdit owner)
        {
            this.owner = owner;
        }

        public string Caption
        {
            get { return owner.Text; }
            set { owner.Text = value; }
        }

        /// <summary>A read-only box ignores the user's clicks; code may still set Checked.</summary>
        public bool ReadOnly
        {
            get { return !owner.AutoCheck; }
            set { owner.AutoCheck = !value; }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            Properties = new RepositoryItemCheckEdit(this);
        }

        public RepositoryItemCheckEdit Properties { get; private set; }

        public object EditValue
        {
            get { return Checked; }
            set { Checked = (bool)value; }
        }
    }

    public class RepositoryItemTextEdit : ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class TextEdit : TextBox
    {
        public TextEdit()
        {
            Properties = new RepositoryItemTextEdit();
        }

        public RepositoryItemTextEdit Properties { get; private set; }

        public object EditValue
        {
            get { return Text; }
            set { Text = (string)value; }
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { HotFlat }
}
