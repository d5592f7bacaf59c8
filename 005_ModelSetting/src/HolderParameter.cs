/*
 * Edits a milling holder given as parameters: a holder type chosen from fifteen radios, a name,
 * and one shank whose sizes are entered on one of four step sub-forms shown in pnlHolderStep. Each
 * step radio carries its sub-form in Tag and drives the ShankSubFormManager, so the checked step
 * decides which form GetSubForm returns. SetToForm loads the first shank into every step form.
 * GetFromForm validates the page, lets the current step form fill a copy of that shank, and only
 * then writes the holder.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.Xml.Serialization;

namespace ModelSetting
{
	public class HolderParameter : System.Windows.Forms.Form , IFormBinderHolder
	{
		private System.Windows.Forms.RadioButton radHolderNone;
		private System.Windows.Forms.RadioButton radHSKA100;
		private System.Windows.Forms.RadioButton radHSKA63;
		private System.Windows.Forms.RadioButton radHSKA50;
		private System.Windows.Forms.RadioButton radHSKA40;
		private System.Windows.Forms.RadioButton radHSKF63;
		private System.Windows.Forms.RadioButton radHSKE50;
		private System.Windows.Forms.RadioButton radHSKE40;
		private System.Windows.Forms.RadioButton radHSKE32;
		private System.Windows.Forms.RadioButton radHSKE25;
		private System.Windows.Forms.RadioButton radNT50UM;
		private System.Windows.Forms.RadioButton radBT50;
		private System.Windows.Forms.RadioButton radNT40UM;
		private System.Windows.Forms.RadioButton radBT40;
		private System.Windows.Forms.RadioButton radBT30;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.GroupBox grpHolderShape;
		private System.Windows.Forms.Panel pnlHolderStep;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtHolderID;
		private System.Windows.Forms.TextBox txtHolderName;
		/// <summary>
		/// Created over pnlHolderStep; GetSubForm is used here without a null check, so a step must
		/// already have been shown.
		/// </summary>
		private ShankSubFormManager					m_ShankHolderSubFormManager	= null;
		private System.ComponentModel.Container		components					= null;
		private IDutyMessenger						m_frmMessenger				= null;


		private System.Windows.Forms.RadioButton radStep3;
		private System.Windows.Forms.RadioButton radStep2;
		private System.Windows.Forms.RadioButton radStep1;
		private System.Windows.Forms.RadioButton radStep0;

		#region operator new/delete for member variable

		#region SubFormManager		new & Delete
		private void CallDestructor()
		{
			Module1.DisposeControls(Controls);
			if ( null != components ) components.Dispose();
		}
		#endregion

		#endregion

		/// <summary>
		/// The base Dispose runs in finally, so the form is released even if disposing the child
		/// controls throws.
		/// </summary>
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HolderParameter));
			this.radHolderNone = new System.Windows.Forms.RadioButton();
			this.radHSKA100 = new System.Windows.Forms.RadioButton();
			this.radHSKA63 = new System.Windows.Forms.RadioButton();
			this.radHSKA50 = new System.Windows.Forms.RadioButton();
			this.radHSKA40 = new System.Windows.Forms.RadioButton();
			this.radHSKF63 = new System.Windows.Forms.RadioButton();
			this.radHSKE50 = new System.Windows.Forms.RadioButton();
			this.radHSKE40 = new System.Windows.Forms.RadioButton();
			this.radHSKE32 = new System.Windows.Forms.RadioButton();
			this.radHSKE25 = new System.Windows.Forms.RadioButton();
			this.radNT50UM = new System.Windows.Forms.RadioButton();
			this.radBT50 = new System.Windows.Forms.RadioButton();
			this.radNT40UM = new System.Windows.Forms.RadioButton();
			this.radBT40 = new System.Windows.Forms.RadioButton();
			this.radBT30 = new System.Windows.Forms.RadioButton();
			this.label5 = new System.Windows.Forms.Label();
			this.radStep3 = new System.Windows.Forms.RadioButton();
			this.radStep2 = new System.Windows.Forms.RadioButton();
			this.grpHolderShape = new System.Windows.Forms.GroupBox();
			this.radStep1 = new System.Windows.Forms.RadioButton();
			this.radStep0 = new System.Windows.Forms.RadioButton();
			this.pnlHolderStep = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtHolderID = new System.Windows.Forms.TextBox();
			this.txtHolderName = new System.Windows.Forms.TextBox();
			this.grpHolderShape.SuspendLayout();
			this.SuspendLayout();
			// 
			// radHolderNone
			// 
			resources.ApplyResources(this.radHolderNone, "radHolderNone");
			this.radHolderNone.Name = "radHolderNone";
			this.radHolderNone.TabStop = true;
			this.radHolderNone.UseVisualStyleBackColor = true;
			// 
			// radHSKA100
			// 
			resources.ApplyResources(this.radHSKA100, "radHSKA100");
			this.radHSKA100.Name = "radHSKA100";
			this.radHSKA100.TabStop = true;
			this.radHSKA100.UseVisualStyleBackColor = true;
			// 
			// radHSKA63
			// 
			resources.ApplyResources(this.radHSKA63, "radHSKA63");
			this.radHSKA63.Name = "radHSKA63";
			this.radHSKA63.TabStop = true;
			this.radHSKA63.UseVisualStyleBackColor = true;
			// 
			// radHSKA50
			// 
			resources.ApplyResources(this.radHSKA50, "radHSKA50");
			this.radHSKA50.Name = "radHSKA50";
			this.radHSKA50.TabStop = true;
			this.radHSKA50.UseVisualStyleBackColor = true;
			// 
			// radHSKA40
			// 
			resources.ApplyResources(this.radHSKA40, "radHSKA40");
			this.radHSKA40.Name = "radHSKA40";
			this.radHSKA40.TabStop = true;
			this.radHSKA40.UseVisualStyleBackColor = true;
			// 
			// radHSKF63
			// 
			resources.ApplyResources(this.radHSKF63, "radHSKF63");
			this.radHSKF63.Name = "radHSKF63";
			this.radHSKF63.TabStop = true;
			this.radHSKF63.UseVisualStyleBackColor = true;
			// 
			// radHSKE50
			// 
			resources.ApplyResources(this.radHSKE50, "radHSKE50");
			this.radHSKE50.Name = "radHSKE50";
			this.radHSKE50.TabStop = true;
			this.radHSKE50.UseVisualStyleBackColor = true;
			// 
			// radHSKE40
			// 
			resources.ApplyResources(this.radHSKE40, "radHSKE40");
			this.radHSKE40.Name = "radHSKE40";
			this.radHSKE40.TabStop = true;
			this.radHSKE40.UseVisualStyleBackColor = true;
			// 
			// radHSKE32
			// 
			resources.ApplyResources(this.radHSKE32, "radHSKE32");
			this.radHSKE32.Name = "radHSKE32";
			this.radHSKE32.TabStop = true;
			this.radHSKE32.UseVisualStyleBackColor = true;
			// 
			// radHSKE25
			// 
			resources.ApplyResources(this.radHSKE25, "radHSKE25");
			this.radHSKE25.Name = "radHSKE25";
			this.radHSKE25.TabStop = true;
			this.radHSKE25.UseVisualStyleBackColor = true;
			// 
			// radNT50UM
			// 
			resources.ApplyResources(this.radNT50UM, "radNT50UM");
			this.radNT50UM.Name = "radNT50UM";
			this.radNT50UM.TabStop = true;
			this.radNT50UM.UseVisualStyleBackColor = true;
			// 
			// radBT50
			// 
			resources.ApplyResources(this.radBT50, "radBT50");
			this.radBT50.Name = "radBT50";
			this.radBT50.TabStop = true;
			this.radBT50.UseVisualStyleBackColor = true;
			// 
			// radNT40UM
			// 
			resources.ApplyResources(this.radNT40UM, "radNT40UM");
			this.radNT40UM.Name = "radNT40UM";
			this.radNT40UM.TabStop = true;
			this.radNT40UM.UseVisualStyleBackColor = true;
			// 
			// radBT40
			// 
			resources.ApplyResources(this.radBT40, "radBT40");
			this.radBT40.Name = "radBT40";
			this.radBT40.TabStop = true;
			this.radBT40.UseVisualStyleBackColor = true;
			// 
			// radBT30
			// 
			resources.ApplyResources(this.radBT30, "radBT30");
			this.radBT30.Name = "radBT30";
			this.radBT30.TabStop = true;
			this.radBT30.UseVisualStyleBackColor = true;
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// radStep3
			// 
			resources.ApplyResources(this.radStep3, "radStep3");
			this.radStep3.Name = "radStep3";
			this.radStep3.TabStop = true;
			this.radStep3.Tag = "3";
			this.radStep3.UseVisualStyleBackColor = true;
			// 
			// radStep2
			// 
			resources.ApplyResources(this.radStep2, "radStep2");
			this.radStep2.Name = "radStep2";
			this.radStep2.TabStop = true;
			this.radStep2.Tag = "2";
			this.radStep2.UseVisualStyleBackColor = true;
			// 
			// grpHolderShape
			// 
			this.grpHolderShape.Controls.Add(this.label5);
			this.grpHolderShape.Controls.Add(this.radStep3);
			this.grpHolderShape.Controls.Add(this.radStep2);
			this.grpHolderShape.Controls.Add(this.radStep1);
			this.grpHolderShape.Controls.Add(this.radStep0);
			this.grpHolderShape.Controls.Add(this.pnlHolderStep);
			resources.ApplyResources(this.grpHolderShape, "grpHolderShape");
			this.grpHolderShape.Name = "grpHolderShape";
			this.grpHolderShape.TabStop = false;
			// 
			// radStep1
			// 
			resources.ApplyResources(this.radStep1, "radStep1");
			this.radStep1.Name = "radStep1";
			this.radStep1.TabStop = true;
			this.radStep1.Tag = "1";
			this.radStep1.UseVisualStyleBackColor = true;
			// 
			// radStep0
			// 
			resources.ApplyResources(this.radStep0, "radStep0");
			this.radStep0.Name = "radStep0";
			this.radStep0.TabStop = true;
			this.radStep0.Tag = "0";
			this.radStep0.UseVisualStyleBackColor = true;
			// 
			// pnlHolderStep
			// 
			resources.ApplyResources(this.pnlHolderStep, "pnlHolderStep");
			this.pnlHolderStep.Name = "pnlHolderStep";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// txtHolderID
			// 
			resources.ApplyResources(this.txtHolderID, "txtHolderID");
			this.txtHolderID.Name = "txtHolderID";
			this.txtHolderID.ReadOnly = true;
			// 
			// txtHolderName
			// 
			resources.ApplyResources(this.txtHolderName, "txtHolderName");
			this.txtHolderName.Name = "txtHolderName";
			// 
			// HolderParameter
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ControlBox = false;
			this.Controls.Add(this.txtHolderName);
			this.Controls.Add(this.txtHolderID);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.grpHolderShape);
			this.Controls.Add(this.radHolderNone);
			this.Controls.Add(this.radHSKA100);
			this.Controls.Add(this.radHSKA63);
			this.Controls.Add(this.radHSKA50);
			this.Controls.Add(this.radHSKA40);
			this.Controls.Add(this.radHSKF63);
			this.Controls.Add(this.radHSKE50);
			this.Controls.Add(this.radHSKE40);
			this.Controls.Add(this.radHSKE32);
			this.Controls.Add(this.radHSKE25);
			this.Controls.Add(this.radNT50UM);
			this.Controls.Add(this.radBT50);
			this.Controls.Add(this.radNT40UM);
			this.Controls.Add(this.radBT40);
			this.Controls.Add(this.radBT30);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "HolderParameter";
			this.grpHolderShape.ResumeLayout(false);
			this.grpHolderShape.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region private function групп sub-from

		/// <summary>
		/// grpHolderShape is scanned as well because the step radios sit inside it, not directly in
		/// Controls.
		/// </summary>
		private bool IsActiveShank()
		{
			foreach( Control ctrl in this.Controls )
			{
				if( ctrl.TabStop && this.ActiveControl == ctrl )
				{
					return true;
				}		
			}

			foreach( Control ctrl in this.grpHolderShape.Controls )
			{
				if( ctrl.TabStop && this.ActiveControl == ctrl )
				{
					return true;
				}		
			}
			
			return false;
		}

		#endregion

		#region Implements IFormBinderHolder
		#region Method
		/// <summary>
		/// True when focus is on this page or on the step sub-form currently shown.
		/// </summary>
		public virtual bool IsActiveControl()
		{
			IFormBinderShankHolder subform		= m_ShankHolderSubFormManager.GetSubForm();
		
			if( (false == IsActiveShank())
				&& ( false == subform.IsActiveControl() )	)
			{
				return false;
			}
			
			return true;
		}
		#endregion
		#endregion

		/// <summary>
		/// Milling holder page: the step radios switch MillingHolderStep0-3 in pnlHolderStep.
		/// </summary>
		public HolderParameter(IDutyMessenger parent)
		{
			InitializeComponent();
			this.TopLevel = false;
			m_frmMessenger = parent;
			m_ShankHolderSubFormManager = new ShankSubFormManager(pnlHolderStep);
			// The designer's string Tags "0"-"3" are replaced by sub-form instances; later code
			// casts Tag back to a form, so every step radio must carry one.
			radStep0.Tag = new MillingHolderStep0();
			radStep1.Tag = new MillingHolderStep1();
			radStep2.Tag = new MillingHolderStep2();
			radStep3.Tag = new MillingHolderStep3();
			// ShowSubForm is attached before radStep0 is checked, so that first check already
			// raises it.
			foreach (RadioButton rad in StepRadios())
			{
				rad.CheckedChanged += m_ShankHolderSubFormManager.ShowSubForm;
			}
			radStep0.Checked = true;
			// Duty events are wired after the initial check, so building the page does not mark
			// the editor. Step forms are wired one by one because SetDutyEvent recurses into group
			// boxes but not panels.
			foreach (RadioButton rad in StepRadios())
			{
				SetDutyEvent(((Form)rad.Tag).Controls);
			}
			SetDutyEvent(this.Controls);
		}

		private RadioButton[] StepRadios()
		{
			return new RadioButton[] { radStep0, radStep1, radStep2, radStep3 };
		}

		// In ModelSettingDoc.HolderType order.
		private RadioButton[] HolderRadios()
		{
			return new RadioButton[] { radBT30, radBT40, radBT50, radNT40UM, radNT50UM, radHSKE25, radHSKE32, radHSKE40, radHSKE50, radHSKF63, radHSKA40, radHSKA50, radHSKA63, radHSKA100, radHolderNone };
		}

		// A change of a field or radio marks the editor (this page has no pctMain for GrpBoxSetEvent).
		private void SetDutyEvent(Control.ControlCollection controls)
		{
			foreach (Control ctrl in controls)
			{
				if (ctrl is TextBox)
				{
					ctrl.TextChanged += m_frmMessenger.SetDuty;
				}
				else if (ctrl is RadioButton)
				{
					((RadioButton)ctrl).CheckedChanged += m_frmMessenger.SetDuty;
				}
				else if (ctrl is GroupBox)
				{
					SetDutyEvent(ctrl.Controls);
				}
			}
		}

		public virtual void SetToForm(ModelSettingDoc.Holder p)
		{
			txtHolderID.Text = p.ID;
			txtHolderName.Text = p.Name;
			// (int)p.HolderType indexes HolderRadios directly, so 1 checks radBT40 and 14 checks
			// radHolderNone.
			HolderRadios()[(int)p.HolderType].Checked = true;
			// Only the first shank is edited; a holder with none shows a new default shank.
			ModelSettingDoc.ShankHolder shank = p.ShankHolders.Count > 0 ? p.ShankHolders[0] : new ModelSettingDoc.ShankHolder();
			// Every step form gets the same shank, so switching steps keeps the loaded values.
			foreach (RadioButton rad in StepRadios())
			{
				((IFormBinderShankHolder)rad.Tag).SetToForm(shank);
			}
			// Checked last so the matching sub-form is selected; Steps must lie in 0..3 or the
			// index throws.
			StepRadios()[shank.Steps].Checked = true;
		}

		/// <summary>
		/// The shank is read into a copy first, so a refused entry leaves p as it was.
		/// </summary>
		public virtual bool GetFromForm(ModelSettingDoc.Holder p)
		{
			// FindIndex gives -1 when no holder radio is checked. Otherwise the index is cast back
			// to HolderType below.
			int type = System.Array.FindIndex(HolderRadios(), r => r.Checked);
			if (type < 0 || !Module1.ValidateNoQuote(txtHolderName))
			{
				return false;
			}
			ModelSettingDoc.ShankHolder shank = p.ShankHolders.Count > 0 ? ModelSettingDoc.DocCopy.Clone(p.ShankHolders[0]) : new ModelSettingDoc.ShankHolder();
			if (!m_ShankHolderSubFormManager.GetSubForm().GetFromForm(shank))
			{
				return false;
			}
			// Written only after both checks pass; ID is not written back because its box is
			// read-only.
			p.Kind = ModelSettingDoc.Holder.HolderShape.Mill;
			p.Definition = ModelSettingDoc.Shape.ShapeDefinition.PARAMETER;
			p.Name = txtHolderName.Text;
			p.HolderType = (ModelSettingDoc.HolderType)type;
			// The filled copy replaces the first shank, or becomes it when the list was empty; any
			// other shanks are kept.
			if (p.ShankHolders.Count > 0)
			{
				p.ShankHolders[0] = shank;
			}
			else
			{
				p.ShankHolders.Add(shank);
			}
			return true;
		}
	}
}
