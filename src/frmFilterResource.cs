using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win;
using MELDADEX.APP.Resources;

namespace MELDADEX.APP.ResMgr
{
    /// <summary>
    /// Class to Filter for Resource File
    /// </summary>
    public partial class frmFilterResource : Form
    {
        /// <summary>
        /// Delegate to Load Filter
        /// </summary>
        /// <param name="type"></param>
        public delegate void LoadFilterHandler(filterType type);
        /// <summary>
        /// Event to Load Filter
        /// </summary>
        public event LoadFilterHandler LoadFilter;

        #region Ctr

        /// <summary>
        /// Initializes a new instance of the <see cref="frmFilterResource" /> class.
        /// </summary>
        public frmFilterResource()
        {
            InitializeComponent();
            // Captions come from the resource texts, replacing the designer defaults.
            lblSelect.Text = ResTextRM.TextSelect;
            btnLoad.Text = ResTextRM.TextLoad;
            btnCancel.Text = ResTextRM.TextCancel;
            this.Text = ResTextRM.Text("TXT_FILTERREC");
            LoadValueList();
        } 
        #endregion

        #region BtnCancel_Click
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region BtnLoad_Click
        private void btnLoad_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal dialog. Subscribers still get the filter,
            // because the close happens after this handler returns.
            this.DialogResult = DialogResult.OK;
            if (LoadFilter != null)
                LoadFilter((filterType)cmbFilter.Value);
        }
        #endregion

        #region LoadValueList

        /// <summary>
        /// Loads the type of the value list.
        /// </summary>
        private void LoadValueList()
        {
            Infragistics.Win.ValueList filterValueList = new ValueList();
            ValueListItem[] items = new ValueListItem[] { 
                new ValueListItem(filterType.All, ResTextRM.Text("TXT_ALL")), 
                new ValueListItem(filterType.Modified,ResTextRM.Text("TXT_MODIFIED")),
                new ValueListItem(filterType.UnModified,ResTextRM.Text("TXT_UNMODIFIED")) };
            filterValueList.ValueListItems.AddRange(items);
            cmbFilter.ValueList = filterValueList;
            cmbFilter.Value = filterType.All;
        }
        #endregion
    }
}
