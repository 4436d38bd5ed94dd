// Stand-in for the Infragistics Windows Forms controls: the label, button, text and combo editors
// and the status bar, each a Windows Forms control of the same kind.
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public class UltraLabel : Label { }

    public class UltraButton : Button { }
}

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraTextEditor : TextBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// Lists the items of its ValueList; Value is the picked item's DataValue.
    /// </summary>
    public class UltraComboEditor : ComboBox, ISupportInitialize
    {
        private ValueList _valueList = new ValueList();

        public new DropDownStyle DropDownStyle
        {
            get { return base.DropDownStyle == ComboBoxStyle.DropDownList ? DropDownStyle.DropDownList : DropDownStyle.DropDown; }
            set { base.DropDownStyle = value == DropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }

        public ValueList ValueList
        {
            get { return _valueList; }
            set
            {
                _valueList = value;
                Items.Clear();
                Items.AddRange(value.ValueListItems.ToArray());
            }
        }

        public object Value
        {
            get { return SelectedItem == null ? null : ((ValueListItem)SelectedItem).DataValue; }
            set { SelectedItem = _valueList.ValueListItems.FirstOrDefault(item => Equals(item.DataValue, value)); }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace Infragistics.Win.UltraWinStatusBar
{
    public class UltraStatusBar : StatusStrip, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }
}
