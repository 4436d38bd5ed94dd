// Stand-in for the Infragistics Windows Forms controls (Infragistics.Win.UltraWinToolbars): the
// toolbars manager shows the visible tools of the visible groups of the visible ribbon tabs on a
// ToolStrip docked in its form, and raises the tool events the forms handle.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    public enum RibbonToolSize { Normal, Large }

    public class UltraToolbarsManager : Component
    {
        private readonly ToolStrip _strip = new ToolStrip();
        private readonly Ribbon _ribbon;
        private readonly RootToolsCollection _tools;
        private ContainerControl _container;

        public UltraToolbarsManager(IContainer container)
        {
            container.Add(this);
            _ribbon = new Ribbon(this);
            _tools = new RootToolsCollection(this);
        }

        public event EventHandler<ToolClickEventArgs> ToolClick;

        public Ribbon Ribbon { get { return _ribbon; } }

        public RootToolsCollection Tools { get { return _tools; } }

        public ContainerControl DockWithinContainer
        {
            get { return _container; }
            set
            {
                _container = value;
                _strip.Dock = DockStyle.Top;
                value.Controls.Add(_strip);
                Sync();
            }
        }

        internal void OnToolClick(ToolBase tool)
        {
            if (ToolClick != null)
                ToolClick(this, new ToolClickEventArgs(tool));
        }

        /// <summary>
        /// Lays the strip out anew: each shown group's caption, then its visible tools.
        /// </summary>
        internal void Sync()
        {
            _strip.Items.Clear();
            foreach (RibbonTab tab in _ribbon.Tabs.Where(tab => tab.Visible))
                foreach (RibbonGroup group in tab.Groups.Where(group => group.Visible))
                {
                    _strip.Items.Add(group.Label);
                    foreach (ToolBase tool in group.Tools.Where(tool => tool.SharedProps.Visible))
                        _strip.Items.Add(tool.Item);
                }
        }
    }

    /// <summary>
    /// A keyed part of the toolbar; a change to what it shows lays the strip out anew.
    /// </summary>
    public abstract class ToolbarItem
    {
        private bool _visible = true;

        protected ToolbarItem(string key) { Key = key; }

        public string Key { get; private set; }

        public bool Visible { get { return _visible; } set { _visible = value; Sync(); } }

        internal UltraToolbarsManager Manager { get; set; }

        internal void Sync()
        {
            if (Manager != null)
                Manager.Sync();
        }
    }

    public class Ribbon
    {
        private readonly RibbonTabCollection _tabs;

        internal Ribbon(UltraToolbarsManager manager) { _tabs = new RibbonTabCollection(manager); }

        public RibbonTabCollection Tabs { get { return _tabs; } }
    }

    public class RibbonTabCollection : KeyedItems<RibbonTab>
    {
        private readonly UltraToolbarsManager _manager;

        internal RibbonTabCollection(UltraToolbarsManager manager) : base(tab => tab.Key) { _manager = manager; }

        public RibbonTab Add(string key)
        {
            RibbonTab tab = new RibbonTab(key, _manager);
            Add(tab);
            return tab;
        }
    }

    public class RibbonTab : ToolbarItem
    {
        private readonly RibbonGroupCollection _groups;

        internal RibbonTab(string key, UltraToolbarsManager manager) : base(key)
        {
            Manager = manager;
            _groups = new RibbonGroupCollection(manager);
        }

        public RibbonGroupCollection Groups { get { return _groups; } }
    }

    public class RibbonGroupCollection : KeyedItems<RibbonGroup>
    {
        private readonly UltraToolbarsManager _manager;

        internal RibbonGroupCollection(UltraToolbarsManager manager) : base(group => group.Key) { _manager = manager; }

        protected override void InsertItem(int index, RibbonGroup item)
        {
            base.InsertItem(index, item);
            item.Manager = _manager;
        }
    }

    public class RibbonGroup : ToolbarItem
    {
        private readonly ToolStripLabel _label = new ToolStripLabel { Font = new Font(Control.DefaultFont, FontStyle.Bold) };
        private readonly GroupToolsCollection _tools;

        public RibbonGroup(string key, string caption) : base(key)
        {
            _label.Text = caption;
            _tools = new GroupToolsCollection(this);
        }

        internal ToolStripLabel Label { get { return _label; } }

        public string Caption { get { return _label.Text; } set { _label.Text = value; } }

        /// <summary>
        /// This stub only stores the size and shows every tool alike, while Infragistics lays a
        /// large tool out large on the ribbon.
        /// </summary>
        public RibbonToolSize PreferredToolSize { get; set; }

        public GroupToolsCollection Tools { get { return _tools; } }
    }

    public class RootToolsCollection : KeyedItems<ToolBase>
    {
        private readonly UltraToolbarsManager _manager;

        internal RootToolsCollection(UltraToolbarsManager manager) : base(tool => tool.Key) { _manager = manager; }

        public void AddRange(ToolBase[] tools)
        {
            foreach (ToolBase tool in tools)
            {
                tool.Manager = _manager;
                Add(tool);
            }
        }
    }

    /// <summary>
    /// A group's tools are the root tools of the same keys, so they share SharedProps.
    /// </summary>
    public class GroupToolsCollection : KeyedItems<ToolBase>
    {
        private readonly RibbonGroup _group;

        internal GroupToolsCollection(RibbonGroup group) : base(tool => tool.Key) { _group = group; }

        public void AddToolRange(string[] keys)
        {
            foreach (string key in keys)
                Add(_group.Manager.Tools[key]);
            _group.Sync();
        }
    }

    public class ToolAppearances
    {
        private readonly Appearance _appearance = new Appearance();

        public Appearance Appearance { get { return _appearance; } }
    }

    /// <summary>
    /// Caption, Enabled and the images show on the tool's strip item at once; Visible lays the
    /// strip out anew.
    /// </summary>
    public class SharedProps
    {
        private readonly ToolBase _tool;
        private readonly ToolAppearances _appearancesSmall = new ToolAppearances();
        private readonly ToolAppearances _appearancesLarge = new ToolAppearances();
        private bool _visible = true;

        internal SharedProps(ToolBase tool)
        {
            _tool = tool;
            _appearancesSmall.Appearance.Changed += Appearance_Changed;
            _appearancesLarge.Appearance.Changed += Appearance_Changed;
        }

        public string Caption { get { return _tool.Item.Text; } set { _tool.Item.Text = value; } }
        public bool Enabled { get { return _tool.Item.Enabled; } set { _tool.Item.Enabled = value; } }
        public bool Visible { get { return _visible; } set { _visible = value; _tool.Sync(); } }
        public ToolAppearances AppearancesSmall { get { return _appearancesSmall; } }
        public ToolAppearances AppearancesLarge { get { return _appearancesLarge; } }

        private void Appearance_Changed(object sender, EventArgs e)
        {
            _tool.Item.Image = _appearancesLarge.Appearance.Image ?? _appearancesSmall.Appearance.Image;
        }
    }

    public class InstanceProps
    {
        public bool IsFirstInGroup { get; set; }
        /// <summary>
        /// Only stored in this stub. In Infragistics this picks the tool's size on the ribbon.
        /// </summary>
        public RibbonToolSize PreferredSizeOnRibbon { get; set; }
    }

    public abstract class ToolBase : ToolbarItem
    {
        private readonly SharedProps _sharedProps;
        private readonly InstanceProps _instanceProps = new InstanceProps();

        protected ToolBase(string key, ToolStripItem item) : base(key)
        {
            Item = item;
            item.Name = key;
            _sharedProps = new SharedProps(this);
        }

        internal ToolStripItem Item { get; private set; }

        public SharedProps SharedProps { get { return _sharedProps; } }
        public InstanceProps InstanceProps { get { return _instanceProps; } }
    }

    public class ButtonTool : ToolBase
    {
        public ButtonTool(string key) : base(key, new ToolStripButton())
        {
            Item.Click += (sender, e) => Manager.OnToolClick(this);
        }
    }

    public class LabelTool : ToolBase
    {
        public LabelTool(string key) : base(key, new ToolStripLabel()) { }
    }

    /// <summary>
    /// Lists the items of its ValueList; a pick, or setting SelectedIndex, raises ToolValueChanged.
    /// </summary>
    public class ComboBoxTool : ToolBase
    {
        private ValueList _valueList = new ValueList();

        public ComboBoxTool(string key) : base(key, new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList })
        {
            Combo.SelectedIndexChanged += Combo_SelectedIndexChanged;
        }

        public event EventHandler<ToolEventArgs> ToolValueChanged;

        public ValueList ValueList
        {
            get { return _valueList; }
            set
            {
                _valueList = value;
                Combo.Items.Clear();
                Combo.Items.AddRange(value.ValueListItems.ToArray());
            }
        }

        public int SelectedIndex { get { return Combo.SelectedIndex; } set { Combo.SelectedIndex = value; } }

        public object SelectedItem { get { return Combo.SelectedItem; } }

        private ToolStripComboBox Combo { get { return (ToolStripComboBox)Item; } }

        private void Combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ToolValueChanged != null && Combo.SelectedIndex >= 0)
                ToolValueChanged(this, new ToolEventArgs(this));
        }
    }

    public class ToolEventArgs : EventArgs
    {
        public ToolEventArgs(ToolBase tool) { Tool = tool; }

        public ToolBase Tool { get; private set; }
    }

    public class ToolClickEventArgs : ToolEventArgs
    {
        public ToolClickEventArgs(ToolBase tool) : base(tool) { }
    }
}
