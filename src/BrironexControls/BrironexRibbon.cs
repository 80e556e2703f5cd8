using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace BrironexControls
{
    /// <summary>
    /// A ribbon with one tab: the tab's name on a button above the tab's groups. Minimized hides the
    /// groups; the button shows or hides them again.
    /// </summary>
    public class BrironexRibbon : FlowLayoutPanel
    {
        private readonly BrironexRibbonTab tab;

        public BrironexRibbon(BrironexRibbonTab tab)
        {
            this.tab = tab;
            Dock = DockStyle.Top;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            FlowDirection = FlowDirection.TopDown;
            WrapContents = false;
            Button header = new Button { Text = tab.Text, AutoSize = true };
            header.Click += (sender, e) => Minimized = !Minimized;
            Controls.Add(header);
            Controls.Add(tab);
        }

        public bool Minimized
        {
            get { return !tab.Visible; }
            set { tab.Visible = !value; }
        }
    }

    /// <summary>
    /// A tab of the ribbon: its groups, side by side in the order of Groups.
    /// </summary>
    public class BrironexRibbonTab : FlowLayoutPanel
    {
        public BrironexRibbonTab(string text)
        {
            Text = text;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            WrapContents = false;
            Groups = new GroupCollection(this);
        }

        public Collection<BrironexRibbonGroup> Groups { get; }

        public class GroupCollection : Collection<BrironexRibbonGroup>
        {
            private readonly BrironexRibbonTab tab;

            internal GroupCollection(BrironexRibbonTab tab)
            {
                this.tab = tab;
            }

            protected override void InsertItem(int index, BrironexRibbonGroup item)
            {
                base.InsertItem(index, item);
                tab.Controls.Add(item);
                tab.Controls.SetChildIndex(item, index);
            }
        }
    }

    /// <summary>
    /// A group of the ribbon: its items side by side under its caption.
    /// </summary>
    public class BrironexRibbonGroup : GroupBox
    {
        private readonly FlowLayoutPanel items = new FlowLayoutPanel { Location = new System.Drawing.Point(3, 16), AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false };

        public BrironexRibbonGroup(string name, string text, bool visible)
        {
            Name = name;
            Text = text;
            Visible = visible;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(items);
        }

        public Control.ControlCollection Items
        {
            get { return items.Controls; }
        }
    }

    public class BrironexButtonHost : Button
    {
        public BrironexButtonHost(string name, string text, bool visible)
        {
            Name = name;
            Text = text;
            Visible = visible;
            AutoSize = true;
        }
    }
}
