/*
 * Lets the user load a resource set for a chosen culture, pick one of its files from a ribbon
 * combo, and type replacement text in the grid's NewValues column next to the read-only ValueData
 * column. The constructor hides inherited list UI, builds a DB ribbon tab with load, filter,
 * resource list, export and save tools, and wires grid and form events. A load replaces _resFile
 * only when it succeeds, then refills the combo, whose value-changed handler binds the selected
 * file's Data to the grid. Filter, export and save are enabled once the grid has rows. Any cell
 * edit marks _resFile dirty, which drives the save prompt on closing. The keyboard input language
 * follows the loaded culture and is reset to the current culture when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.RMSPOP.Forms.Base;

namespace MELDADEX.APP.ResMgr
{
    public partial class frmResEditor : frmBaseList
    {
        #region constants

        /// <summary>
        /// Passed with MENU_NAME to ResFormRM.Text to get the localized caption of the RESMGR
        /// ribbon group.
        /// </summary>
        private const string FRM_KEY  = "FRMRESEDIT";
        private const string FRM_HELP = "120";
        private const string MENU_NAME = "RESOURCE";

        #region TOOLBAR_TOOLS

        /// <summary>
        /// ToolbarClicked switches on these keys and the ribbon group adds tools by the same keys,
        /// so a renamed key must change in both places.
        /// </summary>
        private const string TOOL_RES_LOD = "RESOURCE_LOD";
        private const string TOOL_RES_FIL = "RESOURCE_FIL";

        #endregion

        #endregion

        #region fields

        private ButtonTool btnLoad;
        private ButtonTool btnFilter;
        private ComboBoxTool cmbBoxResourceList;
        /// <summary>
        /// Assigned at the start of every load request, before the result is known, so after a
        /// failed load it can differ from the culture of _resFile.
        /// </summary>
        private string _culture;
        /// <summary>
        /// Null until the first successful load; the Export and Save branches dereference it, and
        /// those tools are only enabled inside a successful load.
        /// </summary>
        private DorResourceEditor _resFile;
        /// <summary>
        /// Written by FormClosing when the user answers Yes and read by FormClosed; it is cleared
        /// at the start of each closing check, so a cancelled close leaves no pending save.
        /// </summary>
        private bool _saveToFile;

        #endregion

        #region constructor destructor

        public frmResEditor()
        {
            // The designer layout must exist before the inherited toolbar, panels and grid are
            // changed below.
            InitializeComponent();

            //グリッドエディタに使われていないUIを非表示

            _toolBar.Ribbon.Tabs["HOME"].Groups["DATAOPT"].Visible = false;
            _toolBar.Ribbon.Tabs["HOME"].Groups["REFRESH"].Visible = false;
            _toolBar.Ribbon.Tabs["HOME"].Groups["listOptions"].Visible = false;

            _toolBar.Tools["FltAdd"].SharedProps.Visible = false;

            _toolBar.Tools["FltDel"].SharedProps.Visible = false;

            pnlCommand.Visible = false;
            pnlSearch.Visible = false;
            _listGrid.DisplayLayout.GroupByBox.Hidden = true;

            // Later lookups find this group by the key RESMGR; the caption given here is replaced
            // further down by the localized one from ResFormRM.
            RibbonGroup grp = new RibbonGroup("RESMGR", "Resource Manager") { PreferredToolSize = RibbonToolSize.Large };

            _toolBar.Ribbon.Tabs.Add("DB");

            _toolBar.Ribbon.Tabs["DB"].Groups.Add(grp);

            #region toolbar buttons

            btnLoad = new ButtonTool(TOOL_RES_LOD);
            btnLoad.SharedProps.Caption = Resources.AppResource.CMD_LOAD;
            btnLoad.SharedProps.Visible = true;
            btnLoad.SharedProps.AppearancesSmall.Appearance.Image = ImgMenuApp.ResMgrLoad;

            #endregion

            #region toolbar buttons

            btnFilter = new ButtonTool(TOOL_RES_FIL);
            btnFilter.SharedProps.Caption = Resources.AppResource.LBL_FILTER;
            btnFilter.SharedProps.Visible = true;
            btnFilter.SharedProps.AppearancesSmall.Appearance.Image = ImgMenuApp.ResMgrFilter;
            // Starts disabled and is enabled, with Export and Save, only after a load that leaves
            // rows in the grid.
            btnFilter.SharedProps.Enabled = false;

            #endregion

            LabelTool lblLabel = new LabelTool("resourceLabel");
            lblLabel.SharedProps.Caption = "Resources";

            cmbBoxResourceList = new ComboBoxTool("resourceList");
            cmbBoxResourceList.ToolValueChanged += CmbBoxResourceList_ToolValueChanged;
            // Stays disabled until a load; it is then enabled only when the set holds more than
            // one file.
            cmbBoxResourceList.SharedProps.Enabled = false;


            ButtonTool btnExport = new ButtonTool("Export");
            btnExport.SharedProps.Caption = Resources.AppResource.CMD_EXPORT;

            ButtonTool btnSave = new ButtonTool("save");
            btnSave.SharedProps.Caption = Resources.AppResource.CMD_SAVE;
            btnSave.SharedProps.AppearancesLarge.Appearance.Image = Resource1.Save_8_48;

            // Tools go into the toolbar's shared collection first; the ribbon group then adds
            // instances by key, so each key in the later list must match one added here.
            _toolBar.Tools.AddRange(new ToolBase[] { btnLoad, btnFilter, lblLabel, cmbBoxResourceList, btnExport, btnSave });


            _toolBar.Ribbon.Tabs["HOME"].Visible = false;
            _toolBar.Ribbon.Tabs["DB"].Groups["RESMGR"].Caption = ResFormRM.Text(FRM_KEY, MENU_NAME);

            _toolBar.Ribbon.Tabs["DB"].Groups["RESMGR"].Tools.AddToolRange(
                new[]
                    {
                        TOOL_RES_LOD,
                        TOOL_RES_FIL,
                        "resourceLabel",
                        "resourceList",
                        "Export",
                        "save"
                    });

            // Export and Save are reached through their group instances, but SharedProps changes
            // apply to the tool itself.
            _toolBar.Ribbon.Tabs["DB"].Groups["RESMGR"].Tools["Export"].SharedProps.AppearancesLarge.Appearance.Image = Resource1.GeneratResources;
            _toolBar.Ribbon.Tabs["DB"].Groups["RESMGR"].Tools["Export"].SharedProps.Enabled = false;
            _toolBar.Ribbon.Tabs["DB"].Groups["RESMGR"].Tools["save"].SharedProps.Enabled = false;

            // IsFirstInGroup places a separator before the tool, splitting the group into
            // load/filter, resource list, save and export blocks.
            _toolBar.Ribbon.Tabs["DB"].Groups["RESMGR"].Tools["resourceLabel"].InstanceProps.IsFirstInGroup = true;
            _toolBar.Ribbon.Tabs["DB"].Groups["RESMGR"].Tools["resourceLabel"].InstanceProps.PreferredSizeOnRibbon = RibbonToolSize.Normal;
            _toolBar.Ribbon.Tabs["DB"].Groups["RESMGR"].Tools["resourceList"].InstanceProps.PreferredSizeOnRibbon = RibbonToolSize.Normal;
            _toolBar.Ribbon.Tabs["DB"].Groups["RESMGR"].Tools["save"].InstanceProps.IsFirstInGroup = true;
            _toolBar.Ribbon.Tabs["DB"].Groups["RESMGR"].Tools["Export"].InstanceProps.IsFirstInGroup = true;

            // The grid handlers below color rows, set columns up on each rebind, track edits,
            // block ValueData activation and handle Enter.
            _listGrid.InitializeRow += InitializeGridRow;
            _listGrid.InitializeLayout += _listGrid_InitializeLayout;
            _listGrid.AfterCellUpdate += _listGrid_AfterCellUpdate;
            _listGrid.BeforeCellActivate += _listGrid_BeforeCellActivate;
            _listGrid.KeyDown += _listGrid_KeyDown;

            this.FormClosed += FrmResEditor_FormClosed;
            this.FormClosing += FrmResEditor_FormClosing;
        }

        #endregion

        #region events handlers

        private void _listGrid_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter always lands in edit mode on NewValues: from any other cell it moves to the
            // active row's NewValues, and from NewValues it goes to the next row's NewValues, so
            // repeated Enter walks down the column.
            if (e.KeyCode == Keys.Return)
            {
                if (_listGrid.ActiveRow != null)
                {
                    if (_listGrid.ActiveCell == null || _listGrid.ActiveCell.Column.Key != "NewValues")
                    {
                        _listGrid.ActiveCell = _listGrid.ActiveRow.Cells["NewValues"];
                        _listGrid.PerformAction(UltraGridAction.EnterEditMode);
                    }
                    else
                    {
                        _listGrid.PerformAction(UltraGridAction.NextRow);

                        _listGrid.ActiveCell = _listGrid.ActiveRow.Cells["NewValues"];
                        _listGrid.PerformAction(UltraGridAction.EnterEditMode);
                    }
                }
            }
        }

        private void _listGrid_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            //Disable edit on ValueData column
            string key = e.Cell.Column.Key;
            // Cancelling activation and leaving edit mode keeps ValueData from being edited, on
            // top of the Disabled activation LayoutGrid already gives it.
            if (key == "ValueData")
            {
                e.Cancel = true;
                _listGrid.PerformAction(UltraGridAction.ExitEditMode);
            }

        }

        private void CmbBoxResourceList_ToolValueChanged(object sender, ToolEventArgs e)
        {
            ComboBoxTool resourceFileCombo = (ComboBoxTool)e.Tool;
            // Files are matched by FileName against the combo's selected text; if two files share
            // a name, the first one wins.
            DorResourceFile resFile = _resFile.Resources.FirstOrDefault(r => r.FileName == Convert.ToString(resourceFileCombo.SelectedItem));
            _listGrid.DataSource = resFile.Data;

        }

        private void _listGrid_AfterCellUpdate(object sender, CellEventArgs e)
        {
            // Any committed cell change marks the whole loaded set dirty, not just the current
            // file.
            _resFile.IsDirty = true;
        }

        private void FrmResEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_resFile != null)
            {
                // Cleared on every close attempt so that only a Yes answer in this attempt
                // schedules the save after close.
                _saveToFile = false;

                if (_resFile.IsDirty)
                {
                    //Ask User if they want to save changes
                    DialogResult saveChanges = MessageBox.Show(Resources.AppResource.MSG_CONFIRM_SAVE_CHANGES, Resources.AppResource.STORE_OPR_ADMIN, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                    // Cancel keeps the form open, No closes without saving, and Yes saves at once
                    // and also sets the flag read by FormClosed.
                    if (saveChanges == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                    }
                    else if (saveChanges == DialogResult.No)
                    {
                        return;
                    }
                    else if (saveChanges == DialogResult.Yes)
                    {
                        _saveToFile = true;
                        DocResourceEditor.SaveChangesToFile(_resFile);
                    }
                }
            }
        }

        private void FrmResEditor_FormClosed(object sender, FormClosedEventArgs e)
        {

            // changeInputLanguage may have switched the keyboard layout to the loaded culture, so
            // the layout goes back to the current culture's when the form closes.
            InputLanguage.CurrentInputLanguage = InputLanguage.FromCulture(System.Globalization.CultureInfo.CurrentCulture);
            if (_saveToFile)
                DocResourceEditor.SaveChangesToFile(_resFile);

        }

        private void _listGrid_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // InitializeLayout fires when the grid is rebound, so every combo selection reapplies
            // this layout.
            LayoutGrid(e.Layout);

            var bands = new MELDADEX.APP.Forms.rrListLayout();
            var band = bands.AddBand();
            band.AddColumn("KeyName", 50, true, true, false);
            band.AddColumn("ValueData", 100, true, true, false);
            band.AddColumn("NewValues", 150, true, true, false);
        }

        protected void LayoutGrid(UltraGridLayout layout)
        {
            // The new-row areas get a pale blue tint.
            layout.Override.TemplateAddRowAppearance.BackColor = Color.FromArgb(245, 250, 255);
            layout.Override.AddRowAppearance.BackColor = Color.FromArgb(245, 250, 255);

            layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            layout.TabNavigation = TabNavigation.NextCell;
            // Updates are allowed at layout level, but the per-column activation below leaves
            // NewValues as the only editable column.
            layout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            layout.ViewStyle = ViewStyle.SingleBand;
            layout.TabNavigation = TabNavigation.NextCell;
            layout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            layout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            layout.Override.AllowAddNew = AllowAddNew.Default;

            foreach (UltraGridBand band in layout.Bands)
            {
                foreach (UltraGridColumn column in band.Columns)
                {
                    // Each column starts Disabled; NewValues is re-enabled for editing, ValueData
                    // stays visible but disabled, and every other column, KeyName included, is
                    // hidden.
                    column.CellActivation = Activation.Disabled;
                    switch (column.Key)
                    {
                        case "ValueData":
                            column.Header.Caption = Resources.AppResource.LBL_VAL_DATA;
                            column.CellAppearance.BackColor = Color.LightGray;
                            break;
                        case "NewValues":
                            column.Header.Caption = Resources.AppResource.LBL_NEW_VALUES;
                            column.CellActivation = Activation.AllowEdit;
                            break;
                        default:
                            column.Hidden = true;
                            break;
                    }
                }
            }

            // Runs after the hide pass, so only ValueData and NewValues are sized to their
            // content.
            AutoResizeUltraGrid(layout);
        }


        /// <summary>
        /// Auto-resizes the visible columns of the first band that have no tag
        /// </summary>
        /// <param name="l">The layout.</param>
        public static void AutoResizeUltraGrid(UltraGridLayout l)
        {
            // Only the first band is checked; columns that carry a Tag keep their width.
            foreach (UltraGridColumn col in l.Bands[0].Columns)
            {
                if (!col.Hidden)
                    if (col.Tag == null) col.PerformAutoResize();
            }
        }


        #endregion

        #region ToolBar

        protected override void ToolbarClicked(ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case TOOL_RES_LOD:
                    // The handler is attached before ShowDialog because the dialog raises
                    // LoadResouce while it is open; the using block disposes it afterwards.
                    using (frmLoadResource fload = new frmLoadResource())
                    {
                        fload.LoadResouce += fload_LoadResouce;
                        fload.ShowDialog();
                    }
                    break;
                case TOOL_RES_FIL:
                    using (frmFilterResource ffilter = new frmFilterResource())
                    {
                        ffilter.LoadFilter += ffilter_LoadFilter;
                        ffilter.ShowDialog();
                    }
                    break;
                case "Export":
                    // Exports to the set's own source path; when it is empty the user picks a
                    // folder, and cancelling the picker ends the click without exporting.
                    string path = _resFile.SourceFilePath;
                    if (string.IsNullOrEmpty(path))
                    {
                        using (var folderBrowser = new FolderBrowserDialog())
                        {
                            if (folderBrowser.ShowDialog() != DialogResult.OK)
                            {

                                return;
                            }
                            path = folderBrowser.SelectedPath;
                        }
                    }
                    DocResourceEditor.ExportResourceData(_resFile, path);
                    break;
                case "save":
                    // Saves only when something was edited; with no edits the click does nothing
                    // and shows no message.
                    if (_resFile.IsDirty)
                    {
                        DocResourceEditor.SaveChangesToFile(_resFile);
                        MessageBox.Show(Resources.AppResource.MSG_SAVED_SUCCESSFULLY, Resources.AppResource.STORE_OPR_ADMIN);
                    }
                    break;

                default:
                    // Any other tool key is handled by frmBaseList.
                    base.ToolbarClicked(e);
                    break;
            }
        }

        private void fload_LoadResouce(string resourceFileName, string cultureName, bool updateAll)
        {
            _culture = cultureName;

            // A null result means the load failed.
            DorResourceEditor resFile = DocResourceEditor.LoadResource(resourceFileName, cultureName);

            // On failure the set loaded before, if any, stays with its edits for Save and Export.
            if (resFile == null)
            {
                MessageBox.Show(Resources.AppResource.MSG_COULD_NOT_LOAD_RESOURCE, Resources.AppResource.STORE_OPR_ADMIN);
                return;
            }
            _resFile = resFile;

            // The combo list is rebuilt from scratch on each successful load, one entry per file
            // in the set.
            Infragistics.Win.ValueList valueList = new Infragistics.Win.ValueList();
            foreach (var resource in _resFile.Resources)
                valueList.ValueListItems.Add(new Infragistics.Win.ValueListItem(resource.FileName));

            cmbBoxResourceList.ValueList = valueList;
            // Selecting the first file raises the value-changed handler, which binds that file's
            // data, so the row count below reflects it.
            cmbBoxResourceList.SelectedIndex = 0;
            cmbBoxResourceList.SharedProps.Enabled = (_resFile.Resources.Count > 1);

            changeInputLanguage(cultureName);

            // Enablement is only switched on here; a later load that yields no rows leaves tools
            // enabled by an earlier one.
            if (_listGrid.Rows.Count >= 1)
            {
                btnFilter.SharedProps.Enabled = true;
                _toolBar.Ribbon.Tabs["DB"].Groups["RESMGR"].Tools["Export"].SharedProps.Enabled = true;
                _toolBar.Ribbon.Tabs["DB"].Groups["RESMGR"].Tools["save"].SharedProps.Enabled = true;
            }
        }

        private void ffilter_LoadFilter(filterType type)
        {

            // Rows are classed by comparing the displayed text of NewValues and ValueData; All
            // simply unhides every row.
            foreach (UltraGridRow row in ultraGrid.Rows)
            {
                bool isModified = false;

                UltraGridCell cellNewValues = row.Cells["NewValues"];
                UltraGridCell cellValueData = row.Cells["ValueData"];
                // Example: ValueData "Save" with NewValues "Save" is unmodified, while an empty
                // NewValues next to "Save" counts as modified.
                if (cellNewValues.Text != cellValueData.Text)
                    isModified = true;

                switch (type)
                {
                    case filterType.All:
                        row.Hidden = false;
                        break;
                    case filterType.Modified:
                        row.Hidden = !isModified;
                        break;
                    case filterType.UnModified:
                        row.Hidden = isModified;
                        break;
                }
            }
        }

        #endregion


        /// <summary>
        /// Key and original columns are gray and NewValues yellow; NewValues turns light green only
        /// when it is non-empty and differs from ValueData, so an empty NewValues stays yellow even
        /// though the Modified filter would show it.
        /// </summary>
        private void InitializeGridRow(object sender, InitializeRowEventArgs e)
        {
            try
            {
                var cellKeyName = e.Row.Cells["KeyName"];
                var cellNewValue = e.Row.Cells["NewValues"];
                var cellData = e.Row.Cells["ValueData"];

                cellKeyName.Appearance.BackColor = Color.LightGray;
                cellNewValue.Appearance.BackColor = Color.LightYellow;
                cellData.Appearance.BackColor = Color.LightGray;

                if (!string.IsNullOrEmpty(cellNewValue.Text) && cellNewValue.Text != cellData.Text)
                    cellNewValue.Appearance.BackColor = Color.LightGreen;
            }
            catch (Exception ex)
            {
                // Any failure while coloring a row is shown as an error box, and the row keeps
                // whatever colors were set before the failure.
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region

        private void changeInputLanguage(string culture)
        {
            try
            {
                // An unknown culture name throws, and a layout that is not installed is turned
                // into an exception just below, so both cases end in the en-US fallback.
                InputLanguage language = InputLanguage.FromCulture(new System.Globalization.CultureInfo(culture));
                bool isInstalled = InputLanguage.InstalledInputLanguages.IndexOf(language) != -1;
                if (!isInstalled)
                {
                    throw new ArgumentOutOfRangeException();
                }
                InputLanguage.CurrentInputLanguage = language;
            }
            catch
            {
                // Fallback used for every failure in selecting the culture's keyboard layout.
                InputLanguage.CurrentInputLanguage = InputLanguage.FromCulture(System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
            }
        }

        #endregion


    }
}
