/*
 * Step-0 shank page for the milling holder: two text boxes hold the shank's D and L. SetToForm
 * writes them as text. GetFromForm parses both and marks the shank as step 0.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlTypes;

namespace ModelSetting
{
	public class MillingHolderStep0 : System.Windows.Forms.Form , IFormBinderShankHolder
	{
		private System.Windows.Forms.PictureBox pct;
		private System.Windows.Forms.PictureBox pctL4;
		private System.Windows.Forms.PictureBox pctD4;
		private System.Windows.Forms.TextBox txtL4;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox txtD4;
		private System.Windows.Forms.Label label8;
		private System.ComponentModel.IContainer components;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MillingHolderStep0));
			this.pct = new System.Windows.Forms.PictureBox();
			this.pctL4 = new System.Windows.Forms.PictureBox();
			this.pctD4 = new System.Windows.Forms.PictureBox();
			this.txtL4 = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.txtD4 = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pct)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctL4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctD4)).BeginInit();
			this.SuspendLayout();
			// 
			// pct
			// 
			resources.ApplyResources(this.pct, "pct");
			this.pct.Name = "pct";
			this.pct.TabStop = false;
			// 
			// pctL4
			// 
			resources.ApplyResources(this.pctL4, "pctL4");
			this.pctL4.Name = "pctL4";
			this.pctL4.TabStop = false;
			// 
			// pctD4
			// 
			resources.ApplyResources(this.pctD4, "pctD4");
			this.pctD4.Name = "pctD4";
			this.pctD4.TabStop = false;
			// 
			// txtL4
			// 
			resources.ApplyResources(this.txtL4, "txtL4");
			this.txtL4.Name = "txtL4";
			this.txtL4.Tag = this.pctL4;
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// txtD4
			// 
			resources.ApplyResources(this.txtD4, "txtD4");
			this.txtD4.Name = "txtD4";
			this.txtD4.Tag = this.pctD4;
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// MillingHolderStep0
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ControlBox = false;
			this.Controls.Add(this.pctL4);
			this.Controls.Add(this.pctD4);
			this.Controls.Add(this.txtL4);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.txtD4);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.pct);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "MillingHolderStep0";
			((System.ComponentModel.ISupportInitialize)(this.pct)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctL4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctD4)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region Implements IFormBinderShankHolder
		#region Method
		/// <summary>
		/// Only direct children are checked, which covers this form since it holds no containers.
		/// </summary>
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

		public MillingHolderStep0()
		{
			InitializeComponent();
			this.TopLevel = false;
		}

		public virtual void SetToForm(ModelSettingDoc.ShankHolder p)
		{
			this.txtD4.Text = p.D.ToString();
			this.txtL4.Text = p.L.ToString();
		}

		public virtual bool GetFromForm(ModelSettingDoc.ShankHolder p)
		{
			double[] v;
			// TryGetDoubles receives D before L, so v[0] is D and v[1] is L; on failure p is left
			// untouched.
			if (!PanelInput.TryGetDoubles(out v, this.txtD4, this.txtL4))
			{
				return false;
			}
			// Steps 0 makes HolderParameter.SetToForm check radStep0 again when this shank is next
			// loaded.
			p.Steps = 0;
			p.D = v[0];
			p.L = v[1];
			return true;
		}
	}
}
