using System;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win;
using MELDADEX.APP.Resources;

namespace MELDADEX.APP.ResMgr
{
    /// <summary>
    /// Class to pick the library and the culture to load resources for
    /// </summary>
    public partial class frmLoadResource : Form
    {
        /// <summary>
        /// Delegate to Load Resource
        /// </summary>
        public delegate void LoadResourceHandler(string resourceFileName, string cultureName, bool updateAll);
        /// <summary>
        /// Event to Load Resource
        /// </summary>
        public event LoadResourceHandler LoadResouce;

        #region Ctr

        /// <summary>
        /// Initializes a new instance of the <see cref="frmLoadResource" /> class.
        /// </summary>
        public frmLoadResource()
        {
            InitializeComponent();
            // Captions come from the resource texts, replacing the designer defaults.
            lblFile.Text = ResTextRM.Text("TXT_LIBRARY");
            lblCulture.Text = ResTextRM.Text("TXT_CULTURE");
            btnLoad.Text = ResTextRM.TextLoad;
            btnCancel.Text = ResTextRM.TextCancel;
            this.Text = ResTextRM.Text("TXT_LOADRES");
            LoadValueList();
        }
        #endregion

        #region BtnBrowse_Click
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "Library (*.dll;*.exe)|*.dll;*.exe" })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                    txtFile.Text = dialog.FileName;
            }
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
            // As in frmFilterResource, the dialog closes after the subscribers have loaded.
            this.DialogResult = DialogResult.OK;
            try
            {
                if (LoadResouce != null)
                    LoadResouce(txtFile.Text, Convert.ToString(cmbCulture.Value), false);
            }
            catch (Exception ex)
            {
                // A path that is no readable library, or one without resources, ends here.
                MessageBox.Show(ex.Message, AppResource.STORE_OPR_ADMIN);
            }
        }
        #endregion

        #region LoadValueList

        /// <summary>
        /// Lists the cultures by English name, starting on the current UI culture.
        /// </summary>
        private void LoadValueList()
        {
            ValueList cultureValueList = new ValueList();
            foreach (CultureData culture in CultureList.LoadCulture())
                cultureValueList.ValueListItems.Add(new ValueListItem(culture.Name, culture.EnglishName));
            cmbCulture.ValueList = cultureValueList;
            cmbCulture.Value = CultureInfo.CurrentUICulture.Name;
        }
        #endregion
    }
}
