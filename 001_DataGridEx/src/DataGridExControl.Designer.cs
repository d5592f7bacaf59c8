using System;

namespace DataGridEx
{
    partial class DataGridExControl
    {
        public DataGridViewEx grdEx;
        private System.Windows.Forms.Button btnEdit;
        private System.ComponentModel.Container components = null;

        protected override void Dispose(bool disposing)
        {
            if( disposing && ( components != null ) ){
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.grdEx = new DataGridEx.DataGridViewEx();
            this.btnEdit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdEx)).BeginInit();
            this.SuspendLayout();
            // 
            // grdEx
            // 
            this.grdEx.AllowUserToAddRows = false;
            this.grdEx.AllowUserToDeleteRows = false;
            this.grdEx.AllowUserToResizeRows = false;
            this.grdEx.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdEx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdEx.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.grdEx.Location = new System.Drawing.Point(0, 0);
            this.grdEx.MultiSelect = false;
            this.grdEx.Name = "grdEx";
            this.grdEx.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.grdEx.RowHeadersVisible = false;
            this.grdEx.RowHeadersWidth = 40;
            this.grdEx.RowTemplate.Height = 21;
            this.grdEx.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.grdEx.Size = new System.Drawing.Size(150, 150);
            this.grdEx.TabIndex = 0;
            this.grdEx.Scroll += new System.Windows.Forms.ScrollEventHandler(this.grdEx_Scroll);
            this.grdEx.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.grdEx_CellBeginEdit);
            this.grdEx.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdEx_CellLeave);
            this.grdEx.Enter += new System.EventHandler(this.grdEx_Enter);
            this.grdEx.Leave += new System.EventHandler(this.grdEx_Leave);
            this.grdEx.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdEx_CellDblClick);
            this.grdEx.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdEx_ColumnHeaderMouseClick);
            this.grdEx.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdEx_CellEndEdit);
            this.grdEx.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdEx_CellClick);
            this.grdEx.Paint += new System.Windows.Forms.PaintEventHandler(this.grdEx_Paint);
            this.grdEx.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdEx_KeyDown);
            this.grdEx.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdEx_CellEnter);
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(31, 52);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(52, 23);
            this.btnEdit.TabIndex = 1;
            this.btnEdit.Text = "選択...";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Visible = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // DataGridExControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.grdEx);
            this.Name = "DataGridExControl";
            ((System.ComponentModel.ISupportInitialize)(this.grdEx)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
