// Stand-in for the Infragistics Windows Forms controls (Infragistics.Win): appearances, value lists
// and the enums the forms set. Only BackColor and Image show, where the owner applies them.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }
    public enum UIElementBorderStyle { Solid, Dotted }
    public enum TextTrimming { EllipsisCharacter }
    public enum GradientAlignment { Element }
    public enum GradientStyle { Vertical }
    public enum HeaderStyle { WindowsXPCommand }
    public enum DropDownStyle { DropDown, DropDownList }

    public class Appearance
    {
        private Color _backColor;
        private Image _image;

        /// <summary>
        /// Raised when BackColor or Image is set, so that the owner can show it.
        /// </summary>
        internal event EventHandler Changed;

        public Color BackColor { get { return _backColor; } set { _backColor = value; OnChanged(); } }
        public Image Image { get { return _image; } set { _image = value; OnChanged(); } }
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public Color ForeColor { get; set; }
        public GradientAlignment BackGradientAlignment { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public TextTrimming TextTrimming { get; set; }
        public string TextHAlignAsString { get; set; }

        private void OnChanged()
        {
            if (Changed != null)
                Changed(this, EventArgs.Empty);
        }
    }

    public class ValueListItem
    {
        public ValueListItem(object dataValue) : this(dataValue, Convert.ToString(dataValue)) { }

        public ValueListItem(object dataValue, string displayText)
        {
            DataValue = dataValue;
            DisplayText = displayText;
        }

        public object DataValue { get; private set; }
        public string DisplayText { get; private set; }

        public override string ToString() { return DisplayText; }
    }

    /// <summary>
    /// Items looked up by the key that the given function reads off each.
    /// </summary>
    public class KeyedItems<T> : KeyedCollection<string, T>
    {
        private readonly Func<T, string> _key;

        internal KeyedItems(Func<T, string> key) { _key = key; }

        protected override string GetKeyForItem(T item) { return _key(item); }
    }

    public class ValueList
    {
        private readonly List<ValueListItem> _items = new List<ValueListItem>();

        public List<ValueListItem> ValueListItems { get { return _items; } }
    }
}
