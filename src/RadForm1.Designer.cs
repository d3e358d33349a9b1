namespace testGridview260203
{
    partial class RadForm1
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
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn1 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            this.radGridViewMain = new Telerik.WinControls.UI.RadGridView();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewMain.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radGridViewMain
            // 
            this.radGridViewMain.AllowDrop = true;
            this.radGridViewMain.Cursor = System.Windows.Forms.Cursors.Default;
            this.radGridViewMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radGridViewMain.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radGridViewMain.ForeColor = System.Drawing.Color.Black;
            this.radGridViewMain.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radGridViewMain.Location = new System.Drawing.Point(0, 0);
            // 
            // radGridViewMain
            // 
            this.radGridViewMain.MasterTemplate.AllowAddNewRow = false;
            this.radGridViewMain.MasterTemplate.AllowCellContextMenu = false;
            this.radGridViewMain.MasterTemplate.AllowColumnChooser = false;
            this.radGridViewMain.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.radGridViewMain.MasterTemplate.AllowColumnReorder = false;
            this.radGridViewMain.MasterTemplate.AllowDeleteRow = false;
            this.radGridViewMain.MasterTemplate.AllowDragToGroup = false;
            this.radGridViewMain.MasterTemplate.AllowEditRow = false;
            this.radGridViewMain.MasterTemplate.AllowRowReorder = true;
            this.radGridViewMain.MasterTemplate.AllowRowResize = false;
            this.radGridViewMain.MasterTemplate.AutoGenerateColumns = false;
            this.radGridViewMain.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            gridViewDecimalColumn1.FieldName = "LayerIndex";
            gridViewDecimalColumn1.HeaderText = "LayerIndex";
            gridViewDecimalColumn1.Name = "LayerIndex";
            gridViewDecimalColumn1.Width = 264;
            gridViewTextBoxColumn1.FieldName = "Name";
            gridViewTextBoxColumn1.HeaderText = "Name";
            gridViewTextBoxColumn1.Name = "Name";
            gridViewTextBoxColumn1.Width = 264;
            gridViewTextBoxColumn2.FieldName = "Description";
            gridViewTextBoxColumn2.HeaderText = "Description";
            gridViewTextBoxColumn2.Name = "Description";
            gridViewTextBoxColumn2.Width = 264;
            gridViewCheckBoxColumn1.FieldName = "Selected";
            gridViewCheckBoxColumn1.HeaderText = "Selected";
            gridViewCheckBoxColumn1.Name = "Selected";
            this.radGridViewMain.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewDecimalColumn1,
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewCheckBoxColumn1});
            this.radGridViewMain.MasterTemplate.EnableGrouping = false;
            this.radGridViewMain.MasterTemplate.EnableSorting = false;
            this.radGridViewMain.MasterTemplate.MultiSelect = true;
            this.radGridViewMain.MasterTemplate.ShowRowHeaderColumn = false;
            this.radGridViewMain.MasterTemplate.VerticalScrollState = Telerik.WinControls.UI.ScrollState.AlwaysHide;
            tableViewDefinition1.ShowHeaderCellButtons = true;
            this.radGridViewMain.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.radGridViewMain.Name = "radGridViewMain";
            this.radGridViewMain.ShowGroupPanel = false;
            this.radGridViewMain.ShowNoDataText = false;
            this.radGridViewMain.Size = new System.Drawing.Size(844, 631);
            this.radGridViewMain.TabIndex = 0;
            this.radGridViewMain.UseCompatibleTextRendering = false;
            this.radGridViewMain.RowFormatting += new Telerik.WinControls.UI.RowFormattingEventHandler(this.radGridViewMain_RowFormatting);
            this.radGridViewMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.radGridViewMain_MouseDown);
            this.radGridViewMain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.radGridViewMain_MouseUp);
            // 
            // RadForm1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(844, 631);
            this.Controls.Add(this.radGridViewMain);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "RadForm1";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "RadForm1";
            this.Load += new System.EventHandler(this.RadForm1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewMain.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Telerik.WinControls.UI.RadGridView radGridViewMain;
    }
}
