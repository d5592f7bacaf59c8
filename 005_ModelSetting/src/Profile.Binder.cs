/*
 * Binds a chuck's shape to two embedded pages: PageSettingsForm edits a line/arc profile table
 * with a 3D preview, and StlSelectorForm picks an STL file and draws it. Each page shows a Shape
 * through ShowShape and reads it back through ReadShape. ReadShape checks the entries before
 * writing anything, so a false return leaves the shape untouched. Text edits call the parent
 * messenger's SetDuty.
 */
using System;
using System.Windows.Forms;

namespace ModelSetting
{
	public partial class PageSettingsForm
	{
		private ProfileDataConvertor m_Convertor;
		private ModelSettingDoc.Shape.ShapeDefinition m_Definition;

		/// <summary>
		/// ChuckSet's profile page (radProfile): a rotated profile.
		/// </summary>
		public PageSettingsForm(IDutyMessenger parent)
			: this(parent, ModelSettingDoc.Profile.ProfileType.ROTATE)
		{
		}

		/// <summary>
		/// The profile type sets both the convertor's type and the Definition written on read.
		/// EXTRUDE gives EXTRUDE_PROFILE; any other type gives ROTATE_PROFILE, with the editor
		/// rotating about X.
		/// </summary>
		protected PageSettingsForm(IDutyMessenger parent, ModelSettingDoc.Profile.ProfileType type)
		{
			InitializeComponent();
			this.TopLevel = false;
			this.m_frmMessenger = parent;
			this.m_Convertor = new ProfileDataConvertor(type);
			if (type == ModelSettingDoc.Profile.ProfileType.EXTRUDE)
			{
				this.m_Definition = ModelSettingDoc.Shape.ShapeDefinition.EXTRUDE_PROFILE;
			}
			else
			{
				this.m_Definition = ModelSettingDoc.Shape.ShapeDefinition.ROTATE_PROFILE;
				this.profileEditor.SetRotateAxis(ProfileEditor.ProfileEditorControl.RotateAxis.X_AXIS);
			}
			// The profile is drawn on the viewer's X-Y view
			this.profileEditor.SetWorkPlane(ProfileEditor.ProfileEditorControl.WorkPlane.X_Y_PLANE);
			this.profileEditor.ListUpdated += new ProfileEditor.ProfileEditorControl.ListEditHandler(this.profileEditor_ListUpdated);
			this.txtName.TextChanged += new EventHandler(parent.SetDuty);
		}

		private void DrawAllProfileElement()
		{
			this.m_Convertor.EditorToViewer(ref this.profileEditor, ref this.viewer3D);
		}

		protected void ShowShape(ModelSettingDoc.Shape p)
		{
			this.txtID.Text = p.ID;
			this.txtName.Text = p.Name;
			// A null Profile just leaves the table empty, because ProfileToEditor clears the table
			// before its null check.
			this.m_Convertor.ProfileToEditor(p.Profile, ref this.profileEditor);
			DrawAllProfileElement();
		}

		/// <summary>
		/// Writes name and profile; false, with p unchanged, when the name has a quote or the profile has no row.
		/// </summary>
		protected bool ReadShape(ModelSettingDoc.Shape p)
		{
			if (!Module1.ValidateNoQuote(this.txtName))
			{
				return false;
			}
			if (this.profileEditor.Count == 0)
			{
				this.profileEditor.Focus();
				return false;
			}
			// A new Profile is built instead of editing p.Profile in place, so the shape's old
			// profile object is replaced, not changed.
			ModelSettingDoc.Profile profile = new ModelSettingDoc.Profile();
			this.m_Convertor.EditorToProfile(this.profileEditor, profile);
			// p.ID is not written here, so the ID stays as the caller set it.
			p.Name = this.txtName.Text;
			p.Definition = this.m_Definition;
			p.Profile = profile;
			return true;
		}

		public virtual void SetToForm(ModelSettingDoc.Chuck p)
		{
			ShowShape(p);
		}

		public virtual bool GetFromForm(ModelSettingDoc.Chuck p)
		{
			return ReadShape(p);
		}
	}

	public partial class StlSelectorForm
	{
		/// <summary>
		/// ChuckSet's STL page (radSTL).
		/// </summary>
		public StlSelectorForm(IDutyMessenger parent)
		{
			InitializeComponent();
			this.TopLevel = false;
			this.m_frmMessenger = parent;
			this.btnFileSelect.Text = "...";
			this.openFileDialog.Filter = "STL (*.stl)|*.stl";
			this.txtWorkName.TextChanged += new EventHandler(parent.SetDuty);
			this.txtFileName.TextChanged += new EventHandler(parent.SetDuty);
		}

		private void btnFileSelect_Click(object sender, EventArgs e)
		{
			// Cancelling the dialog keeps the current file name and preview.
			if (this.openFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				this.txtFileName.Text = this.openFileDialog.FileName;
				StlReader.Draw(this.viewerSTL, this.txtFileName.Text);
			}
		}

		protected void ShowShape(ModelSettingDoc.Shape p)
		{
			this.txtWorkID.Text = p.ID;
			this.txtWorkName.Text = p.Name;
			this.txtFileName.Text = p.StlFile;
			StlReader.Draw(this.viewerSTL, p.StlFile);
		}

		/// <summary>
		/// Writes name and STL file; false, with p unchanged, when a field has a quote or no file is given.
		/// </summary>
		protected bool ReadShape(ModelSettingDoc.Shape p)
		{
			if (!Module1.ValidateNoQuote(this.txtWorkName) || !Module1.ValidateNoQuote(this.txtFileName))
			{
				return false;
			}
			if (this.txtFileName.Text.Length == 0)
			{
				this.txtFileName.Focus();
				return false;
			}
			// As on the profile page, p.ID is not written; txtWorkID is only shown.
			p.Name = this.txtWorkName.Text;
			p.Definition = ModelSettingDoc.Shape.ShapeDefinition.STL;
			p.StlFile = this.txtFileName.Text;
			return true;
		}

		/// <summary>
		/// A chuck is handled as a plain Shape, so these two methods are all that a chuck page
		/// adds.
		/// </summary>
		public virtual void SetToForm(ModelSettingDoc.Chuck p)
		{
			ShowShape(p);
		}

		public virtual bool GetFromForm(ModelSettingDoc.Chuck p)
		{
			return ReadShape(p);
		}
	}
}
