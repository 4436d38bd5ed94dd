namespace MELDADEX.RMSPOP.Forms.Base
{
    partial class frmBaseList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._toolBar = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.pnlGrid = new System.Windows.Forms.Panel();
            this.ultraGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.pnlSearch = new System.Windows.Forms.Panel();
            this.pnlCommand = new System.Windows.Forms.Panel();
            this.pnlEditCard = new System.Windows.Forms.Panel();
            this.ultraSB = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab1 = this._toolBar.Ribbon.Tabs.Add("HOME");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup1 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("DATAOPT", "Data");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup2 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("REFRESH", "Refresh");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup3 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("listOptions", "List");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FltAdd");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FltDel");
            this.pnlGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraSB)).BeginInit();
            this.SuspendLayout();
            // 
            // _toolBar
            // 
            buttonTool1.SharedProps.Caption = "Add Filter";
            buttonTool2.SharedProps.Caption = "Remove Filter";
            this._toolBar.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] { buttonTool1, buttonTool2 });
            ribbonTab1.Groups.Add(ribbonGroup1);
            ribbonTab1.Groups.Add(ribbonGroup2);
            ribbonTab1.Groups.Add(ribbonGroup3);
            ribbonGroup3.Tools.AddToolRange(new string[] { "FltAdd", "FltDel" });
            this._toolBar.ToolClick += new System.EventHandler<Infragistics.Win.UltraWinToolbars.ToolClickEventArgs>(this._toolBar_ToolClick);
            // 
            // pnlGrid
            // 
            this.pnlGrid.Controls.Add(this.ultraGrid);
            this.pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.TabIndex = 0;
            // 
            // ultraGrid
            // 
            this.ultraGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGrid.Name = "ultraGrid";
            this.ultraGrid.TabIndex = 0;
            // 
            // pnlSearch
            // 
            this.pnlSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new System.Drawing.Size(800, 40);
            this.pnlSearch.TabIndex = 1;
            // 
            // pnlCommand
            // 
            this.pnlCommand.Name = "pnlCommand";
            this.pnlCommand.Size = new System.Drawing.Size(800, 40);
            this.pnlCommand.TabIndex = 2;
            // 
            // pnlEditCard
            // 
            this.pnlEditCard.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlEditCard.Name = "pnlEditCard";
            this.pnlEditCard.Size = new System.Drawing.Size(250, 400);
            this.pnlEditCard.TabIndex = 3;
            this.pnlEditCard.Visible = false;
            // 
            // ultraSB
            // 
            this.ultraSB.Name = "ultraSB";
            this.ultraSB.TabIndex = 4;
            // 
            // frmBaseList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.pnlGrid);
            this.Controls.Add(this.pnlEditCard);
            this.Controls.Add(this.pnlSearch);
            this.Controls.Add(this.pnlCommand);
            this.Controls.Add(this.ultraSB);
            this._toolBar.DockWithinContainer = this;
            this.Name = "frmBaseList";
            this.pnlGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraSB)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected Infragistics.Win.UltraWinToolbars.UltraToolbarsManager _toolBar;
        protected Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid;
        protected System.Windows.Forms.Panel pnlGrid;
        protected System.Windows.Forms.Panel pnlSearch;
        protected System.Windows.Forms.Panel pnlCommand;
        protected System.Windows.Forms.Panel pnlEditCard;
        protected Infragistics.Win.UltraWinStatusBar.UltraStatusBar ultraSB;
    }
}
