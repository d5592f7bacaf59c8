/*
 * Edits a holder defined by an STL file: a read-only ID, a name and a file path, with the chosen
 * file drawn in a GLViewer. SetToForm fills the boxes and draws the file. The browse button picks
 * another file and redraws it. GetFromForm checks the name and path, then writes them back with
 * STL as kind and definition. Changes to the name or path are reported to the IDutyMessenger.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.OleDb;

using System.Runtime.InteropServices.ComTypes;
using Microsoft.Win32.SafeHandles;
using GLViewerControl;

namespace ModelSetting
{
	public partial class STLSelector : System.Windows.Forms.Form , IFormBinderHolder
	{
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.Button btnFileSelect;
		private System.Windows.Forms.TextBox txtWorkName;
		private System.Windows.Forms.TextBox txtWorkID;
		private System.Windows.Forms.TextBox txtFileName;
		private System.Windows.Forms.Label lblPath;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblID;
		private System.ComponentModel.Container components;

		private GLViewer viewerSTL;
		public System.Windows.Forms.GroupBox grpGroupType;

		private IDutyMessenger m_frmMessenger = null;
		private FlowLayoutPanel flwGroupType;	

		#region operator new/delete for member variable

		#region SubFormManager		new & Delete
		private void CallDestructor()
		{
			if(components != null)
			{
				components.Dispose();
			}
		}
		#endregion

		#endregion

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				try
				{
					CallDestructor();
				}
				finally
				{
					base.Dispose( true );
				}
			}
			else
			{
				base.Dispose( false );
			}
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.btnFileSelect = new System.Windows.Forms.Button();
			this.txtFileName = new System.Windows.Forms.TextBox();
			this.txtWorkName = new System.Windows.Forms.TextBox();
			this.txtWorkID = new System.Windows.Forms.TextBox();
			this.lblPath = new System.Windows.Forms.Label();
			this.lblName = new System.Windows.Forms.Label();
			this.lblID = new System.Windows.Forms.Label();
			this.viewerSTL = new GLViewerControl.GLViewer();
			this.grpGroupType = new System.Windows.Forms.GroupBox();
			this.flwGroupType = new System.Windows.Forms.FlowLayoutPanel();
			this.SuspendLayout();
			// 
			// openFileDialog
			// 
			this.openFileDialog.RestoreDirectory = true;
			// 
			// btnFileSelect
			// 
			this.btnFileSelect.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnFileSelect.Location = new System.Drawing.Point(490, 70);
			this.btnFileSelect.Name = "btnFileSelect";
			this.btnFileSelect.Size = new System.Drawing.Size(50, 20);
			this.btnFileSelect.TabIndex = 23;
			this.btnFileSelect.UseVisualStyleBackColor = true;
			this.btnFileSelect.Click += new System.EventHandler(this.btnFileSelect_Click);
			// 
			// txtFileName
			// 
			this.txtFileName.Location = new System.Drawing.Point(115, 71);
			this.txtFileName.Name = "txtFileName";
			this.txtFileName.Size = new System.Drawing.Size(375, 19);
			this.txtFileName.TabIndex = 22;
			// 
			// txtWorkName
			// 
			this.txtWorkName.Location = new System.Drawing.Point(115, 45);
			this.txtWorkName.Name = "txtWorkName";
			this.txtWorkName.Size = new System.Drawing.Size(172, 19);
			this.txtWorkName.TabIndex = 21;
			// 
			// txtWorkID
			// 
			this.txtWorkID.Location = new System.Drawing.Point(115, 19);
			this.txtWorkID.Name = "txtWorkID";
			this.txtWorkID.ReadOnly = true;
			this.txtWorkID.Size = new System.Drawing.Size(172, 19);
			this.txtWorkID.TabIndex = 20;
			// 
			// lblPath
			// 
			this.lblPath.AutoSize = true;
			this.lblPath.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblPath.Location = new System.Drawing.Point(12, 74);
			this.lblPath.Name = "lblPath";
			this.lblPath.Size = new System.Drawing.Size(57, 12);
			this.lblPath.TabIndex = 19;
			this.lblPath.Text = "ファイル名：";
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblName.Location = new System.Drawing.Point(12, 48);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(50, 12);
			this.lblName.TabIndex = 18;
			this.lblName.Text = "ワーク名：";
			// 
			// lblID
			// 
			this.lblID.AutoSize = true;
			this.lblID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblID.Location = new System.Drawing.Point(12, 22);
			this.lblID.Name = "lblID";
			this.lblID.Size = new System.Drawing.Size(49, 12);
			this.lblID.TabIndex = 17;
			this.lblID.Text = "ワークID：";
			// 
			// viewerSTL
			// 
			this.viewerSTL.AutoFit = false;
			this.viewerSTL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.viewerSTL.DefaultViewDirectin = default(GLViewerControl.ViewDirection);
			this.viewerSTL.Location = new System.Drawing.Point(115, 111);
			this.viewerSTL.Name = "viewerSTL";
			this.viewerSTL.Pan = true;
			this.viewerSTL.PolygonHighlightColor = System.Drawing.Color.Empty;
			this.viewerSTL.Rotate = true;
			this.viewerSTL.ShowAxis = true;
			this.viewerSTL.Size = new System.Drawing.Size(425, 310);
			this.viewerSTL.TabIndex = 25;
			this.viewerSTL.Zoom = true;
			// 
			// grpGroupType
			// 
			this.grpGroupType.AutoSize = true;
			this.grpGroupType.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.grpGroupType.Controls.Add(this.flwGroupType);
			this.grpGroupType.Location = new System.Drawing.Point(12, 427);
			this.grpGroupType.Name = "grpGroupType";
			this.grpGroupType.Size = new System.Drawing.Size(30, 30);
			this.grpGroupType.TabIndex = 26;
			this.grpGroupType.TabStop = false;
			this.grpGroupType.Text = "種類";
			this.grpGroupType.Visible = false;
			// 
			// flwGroupType
			// 
			this.flwGroupType.AutoSize = true;
			this.flwGroupType.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.flwGroupType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flwGroupType.MaximumSize = new System.Drawing.Size(743, 49);
			this.flwGroupType.Name = "flwGroupType";
			// 
			// STLSelector
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(566, 483);
			this.ControlBox = false;
			this.Controls.Add(this.grpGroupType);
			this.Controls.Add(this.viewerSTL);
			this.Controls.Add(this.btnFileSelect);
			this.Controls.Add(this.txtFileName);
			this.Controls.Add(this.txtWorkName);
			this.Controls.Add(this.txtWorkID);
			this.Controls.Add(this.lblPath);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.lblID);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "STLSelector";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region Implements IFormBinderHolder
		#region Method
		public virtual bool IsActiveControl()
		{
			foreach( Control ctrl in this.Controls )
			{
				if( ctrl.TabStop && this.ActiveControl == ctrl )
				{
					return true;
				}		
			}
			
			return false;
		}
		#endregion
		#endregion

		public STLSelector(IDutyMessenger parent)
		{
			InitializeComponent();
			this.TopLevel = false;
			m_frmMessenger = parent;
			this.btnFileSelect.Text = "...";
			// Only the name and path boxes report duty; the ID box is read-only.
			this.txtWorkName.TextChanged += m_frmMessenger.SetDuty;
			this.txtFileName.TextChanged += m_frmMessenger.SetDuty;
		}

		public virtual void SetToForm(ModelSettingDoc.Holder p)
		{
			txtWorkID.Text = p.ID;
			txtWorkName.Text = p.Name;
			txtFileName.Text = p.StlFile;
			StlReader.Draw(viewerSTL, txtFileName.Text);
		}

		/// <summary>
		/// A name with a double quote or an empty file name is refused.
		/// </summary>
		public virtual bool GetFromForm(ModelSettingDoc.Holder p)
		{
			// Both checks run before p is touched, so a refused entry leaves the holder as it was.
			if (!Module1.ValidateNoQuote(txtWorkName))
			{
				return false;
			}
			if (txtFileName.Text.Length == 0)
			{
				// Focus moves to the empty path box before the entry is refused.
				txtFileName.Focus();
				return false;
			}
			p.Kind = ModelSettingDoc.Holder.HolderShape.STL;
			p.Definition = ModelSettingDoc.Shape.ShapeDefinition.STL;
			p.Name = txtWorkName.Text;
			p.StlFile = txtFileName.Text;
			return true;
		}

		private void btnFileSelect_Click(object sender, EventArgs e)
		{
			// The filter has two entries: STL files and all files.
			openFileDialog.Filter = "STL (*.stl)|*.stl|*.*|*.*";
			// The dialog opens at the current path; on Cancel the path and the drawing stay as
			// they were.
			openFileDialog.FileName = txtFileName.Text;
			if (openFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				// Setting the path raises TextChanged, which marks the editor through the handler
				// wired in the constructor.
				txtFileName.Text = openFileDialog.FileName;
				StlReader.Draw(viewerSTL, txtFileName.Text);
			}
		}
	}
}
