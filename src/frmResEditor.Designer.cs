using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Forms.Base;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MELDADEX.APP.ResMgr
{
    public partial class frmResEditor : frmBaseList
    {
        private Infragistics.Win.Misc.UltraLabel lblFind;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private System.Windows.Forms.TableLayoutPanel tblFindAndReplace;
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditor1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTextEditor2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblFind = new Infragistics.Win.Misc.UltraLabel();
            this.tblFindAndReplace = new System.Windows.Forms.TableLayoutPanel();
            this.pnlGrid.SuspendLayout();
            this.pnlSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraSB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor2)).BeginInit();
            this.tblFindAndReplace.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlCommand
            // 
            this.pnlCommand.Location = new Point(8, 479);
            //
            // ultraGrid
            //
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            appearance30.BackColor = SystemColors.Window;
            appearance30.BorderColor = SystemColors.InactiveCaption;
            this.ultraGrid.DisplayLayout.Appearance = appearance30;
            this.ultraGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGrid.DisplayLayout.MaxRowScrollRegions = 1;
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            appearance31.BackColor = SystemColors.Window;
            appearance31.ForeColor = SystemColors.ControlText;
            this.ultraGrid.DisplayLayout.Override.ActiveCellAppearance = appearance31;
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            appearance32.BackColor = SystemColors.Highlight;
            appearance32.ForeColor = SystemColors.HighlightText;
            this.ultraGrid.DisplayLayout.Override.ActiveRowAppearance = appearance32;
            this.ultraGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ultraGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.AllowMultiCellOperations = Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.CopyWithHeaders;
            this.ultraGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            appearance33.BackColor = SystemColors.Window;
            this.ultraGrid.DisplayLayout.Override.CardAreaAppearance = appearance33;
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            appearance34.BorderColor = Color.Silver;
            appearance34.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraGrid.DisplayLayout.Override.CellAppearance = appearance34;
            this.ultraGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ultraGrid.DisplayLayout.Override.CellPadding = 0;
            this.ultraGrid.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Row;
            this.ultraGrid.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.UseColumnEditor;
            this.ultraGrid.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            appearance35.BackColor = SystemColors.Control;
            appearance35.BackColor2 = SystemColors.ControlDark;
            appearance35.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance35.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance35.BorderColor = SystemColors.Window;
            this.ultraGrid.DisplayLayout.Override.GroupByRowAppearance = appearance35;
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            appearance36.TextHAlignAsString = "Left";
            this.ultraGrid.DisplayLayout.Override.HeaderAppearance = appearance36;
            this.ultraGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.ultraGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            appearance37.BackColor = SystemColors.Window;
            appearance37.BorderColor = Color.Silver;
            this.ultraGrid.DisplayLayout.Override.RowAppearance = appearance37;
            this.ultraGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.ultraGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            appearance38.BackColor = SystemColors.ControlLight;
            this.ultraGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance38;
            this.ultraGrid.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.ultraGrid.DisplayLayout.UseFixedHeaders = true;
            this.ultraGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.MultiBand;
            this.ultraGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraGrid.Size = new System.Drawing.Size(866, 286);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(3, 3);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(29, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Find:";
            // 
            // ultraTextEditor1
            // 
            this.tblFindAndReplace.SetColumnSpan(this.ultraTextEditor1, 2);
            this.ultraTextEditor1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraTextEditor1.Location = new System.Drawing.Point(3, 24);
            this.ultraTextEditor1.Name = "ultraTextEditor1";
            this.ultraTextEditor1.Size = new System.Drawing.Size(254, 21);
            this.ultraTextEditor1.TabIndex = 1;
            // 
            // ultraTextEditor2
            // 
            this.tblFindAndReplace.SetColumnSpan(this.ultraTextEditor2, 2);
            this.ultraTextEditor2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraTextEditor2.Location = new System.Drawing.Point(3, 52);
            this.ultraTextEditor2.Name = "ultraTextEditor2";
            this.ultraTextEditor2.Size = new System.Drawing.Size(254, 21);
            this.ultraTextEditor2.TabIndex = 4;
            // 
            // lblFind
            // 
            this.lblFind.AutoSize = true;
            this.lblFind.Location = new System.Drawing.Point(53, 3);
            this.lblFind.Name = "lblFind";
            this.lblFind.Size = new System.Drawing.Size(33, 14);
            this.lblFind.TabIndex = 5;
            this.lblFind.Text = "Value";
            // 
            // tblFindAndReplace
            // 
            this.tblFindAndReplace.ColumnCount = 2;
            this.tblFindAndReplace.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tblFindAndReplace.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblFindAndReplace.Controls.Add(this.ultraTextEditor2, 0, 3);
            this.tblFindAndReplace.Controls.Add(this.lblFind, 1, 0);
            this.tblFindAndReplace.Controls.Add(this.ultraLabel1, 0, 0);
            this.tblFindAndReplace.Controls.Add(this.ultraTextEditor1, 0, 1);
            this.tblFindAndReplace.Location = new System.Drawing.Point(601, 132);
            this.tblFindAndReplace.Name = "tblFindAndReplace";
            this.tblFindAndReplace.RowCount = 4;
            this.tblFindAndReplace.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tblFindAndReplace.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tblFindAndReplace.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.tblFindAndReplace.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 104F));
            this.tblFindAndReplace.Size = new System.Drawing.Size(260, 77);
            this.tblFindAndReplace.TabIndex = 6;
            this.tblFindAndReplace.Visible = false;
            // 
            // frmResEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(882, 531);
            this.Controls.Add(this.tblFindAndReplace);
            this.Name = "frmResEditor";
            this.Controls.SetChildIndex(this.ultraSB, 0);
            this.Controls.SetChildIndex(this.pnlCommand, 0);
            this.Controls.SetChildIndex(this.pnlSearch, 0);
            this.Controls.SetChildIndex(this.pnlEditCard, 0);
            this.Controls.SetChildIndex(this.pnlGrid, 0);
            this.Controls.SetChildIndex(this.tblFindAndReplace, 0);
            this.pnlGrid.ResumeLayout(false);
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraSB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor2)).EndInit();
            this.tblFindAndReplace.ResumeLayout(false);
            this.tblFindAndReplace.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
