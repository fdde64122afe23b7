/*
 * Stand-in for DevExpress.XtraBars: a Bar that only holds its settings, and a TabPane that is a
 * Windows Forms TabControl whose pages are TabPages. Only the members the bench's forms use.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { Top }

    public class OptionsBar
    {
        public bool AllowQuickCustomization { get; set; }
        public bool DrawDragBorder { get; set; }
        public bool MultiLine { get; set; }
        public bool UseWholeRow { get; set; }
    }

    public class Bar : Component
    {
        public Bar()
        {
            OptionsBar = new OptionsBar();
        }

        public string BarName { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public OptionsBar OptionsBar { get; private set; }
        public string Text { get; set; }
    }
}

namespace DevExpress.XtraBars.Navigation
{
    public class NavigationPageBase : TabPage
    {
    }

    public class TabNavigationPage : NavigationPageBase
    {
        public string Caption
        {
            get { return Text; }
            set { Text = value; }
        }
    }

    /// <summary>
    /// These arguments carry no pages in this stub, unlike DevExpress, whose arguments give the old
    /// and the new page.
    /// </summary>
    public class SelectedPageChangedEventArgs : EventArgs
    {
    }

    public delegate void SelectedPageChangedEventHandler(object sender, SelectedPageChangedEventArgs e);

    /// <summary>The pane's pages; a page already on the pane is not added a second time.</summary>
    public class TabPanePageCollection
    {
        private readonly TabControl owner;

        internal TabPanePageCollection(TabControl owner)
        {
            this.owner = owner;
        }

        public void AddRange(NavigationPageBase[] pages)
        {
            foreach (NavigationPageBase page in pages)
            {
                if (!owner.TabPages.Contains(page)) owner.TabPages.Add(page);
            }
        }
    }

    public class TabPane : TabControl, ISupportInitialize
    {
        public TabPane()
        {
            Pages = new TabPanePageCollection(this);
        }

        public TabPanePageCollection Pages { get; private set; }

        public Size RegularSize { get; set; }

        public NavigationPageBase SelectedPage
        {
            get { return (NavigationPageBase)SelectedTab; }
            set { SelectedTab = value; }
        }

        public int SelectedPageIndex
        {
            get { return SelectedIndex; }
            set { SelectedIndex = value; }
        }

        public event SelectedPageChangedEventHandler SelectedPageChanged;

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (SelectedPageChanged != null) SelectedPageChanged(this, new SelectedPageChangedEventArgs());
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.LookAndFeel
{
    /// <summary>Skins only change how controls are drawn; the stand-in draws the plain controls.</summary>
    public class UserLookAndFeel
    {
        public static readonly UserLookAndFeel Default = new UserLookAndFeel();

        public void SetSkinStyle(string skinName) { }
    }
}

namespace DevExpress.Skins
{
    public static class SkinManager
    {
        /// <summary>
        /// This call does nothing in this stub. In DevExpress it makes forms draw their title bars
        /// and borders with the skin.
        /// </summary>
        public static void EnableFormSkins() { }
    }
}

namespace DevExpress.UserSkins
{
    public static class BonusSkins
    {
        /// <summary>
        /// This call registers nothing in this stub, unlike DevExpress, where it adds the bonus
        /// skins so they can be chosen by name.
        /// </summary>
        public static void Register() { }
    }
}
