using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

namespace MELDADEX.RMSPOP.Forms.Base
{
    /// <summary>
    /// Base of the list forms: a ribbon toolbar over a list grid, with search, command and edit
    /// card panels and a status bar
    /// </summary>
    public partial class frmBaseList : Form
    {
        #region Ctr
        public frmBaseList()
        {
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// The list grid, the same control as ultraGrid
        /// </summary>
        protected UltraGrid _listGrid
        {
            get { return ultraGrid; }
        }

        #region ToolBar
        /// <summary>
        /// Called for every tool click. The list form acts on none of its tools itself; a derived
        /// form handles its own keys and hands the others back here.
        /// </summary>
        protected virtual void ToolbarClicked(ToolClickEventArgs e)
        {
        }

        private void _toolBar_ToolClick(object sender, ToolClickEventArgs e)
        {
            ToolbarClicked(e);
        }
        #endregion
    }
}
