/*
 * Binds a workpiece or a jaw (Joe) document item to one shape page each: rotated profile, extruded
 * profile or STL. Every class only passes the messenger to its base, plus a profile type for the
 * profile pages. Each forwards SetToForm and GetFromForm to the base's ShowShape and ReadShape, so
 * these classes hold no form logic of their own.
 */
namespace ModelSetting
{
	/// <summary>
	/// Workpiece's rotated profile page (radRotateProf).
	/// </summary>
	public class WorkpieceRotateProfile : PageSettingsForm, IFormBinderWorkpiece
	{
		public WorkpieceRotateProfile(IDutyMessenger parent)
			: base(parent, ModelSettingDoc.Profile.ProfileType.ROTATE)
		{
		}

		public virtual void SetToForm(ModelSettingDoc.Workpiece p)
		{
			ShowShape(p);
		}

		public virtual bool GetFromForm(ModelSettingDoc.Workpiece p)
		{
			// ReadShape's bool is handed back unchanged, so the caller decides what a false read
			// means.
			return ReadShape(p);
		}
	}

	/// <summary>
	/// Workpiece's extruded profile page (radExtrudeProf).
	/// </summary>
	public class WorkpieceExtrudeProfile : PageSettingsForm, IFormBinderWorkpiece
	{
		public WorkpieceExtrudeProfile(IDutyMessenger parent)
			: base(parent, ModelSettingDoc.Profile.ProfileType.EXTRUDE)
		{
		}

		public virtual void SetToForm(ModelSettingDoc.Workpiece p)
		{
			ShowShape(p);
		}

		public virtual bool GetFromForm(ModelSettingDoc.Workpiece p)
		{
			return ReadShape(p);
		}
	}

	/// <summary>
	/// JoeEditor's profile page (radProfile): the jaw's section, extruded.
	/// </summary>
	public class JoeProfile : PageSettingsForm, IFormBinderJoe
	{
		/// <summary>
		/// EXTRUDE, as in WorkpieceExtrudeProfile; the two pages differ only in the document type
		/// they bind.
		/// </summary>
		public JoeProfile(IDutyMessenger parent)
			: base(parent, ModelSettingDoc.Profile.ProfileType.EXTRUDE)
		{
		}

		public virtual void SetToForm(ModelSettingDoc.Joe p)
		{
			ShowShape(p);
		}

		public virtual bool GetFromForm(ModelSettingDoc.Joe p)
		{
			return ReadShape(p);
		}
	}

	/// <summary>
	/// Workpiece's STL page (radSTL).
	/// </summary>
	public class WorkpieceStlSelector : StlSelectorForm, IFormBinderWorkpiece
	{
		public WorkpieceStlSelector(IDutyMessenger parent)
			: base(parent)
		{
		}

		/// <summary>
		/// Same forwarding as the profile pages, but through StlSelectorForm, whose constructor
		/// takes no profile type.
		/// </summary>
		public virtual void SetToForm(ModelSettingDoc.Workpiece p)
		{
			ShowShape(p);
		}

		public virtual bool GetFromForm(ModelSettingDoc.Workpiece p)
		{
			return ReadShape(p);
		}
	}

	/// <summary>
	/// JoeEditor's STL page (radSTL).
	/// </summary>
	public class JoeStlSelector : StlSelectorForm, IFormBinderJoe
	{
		public JoeStlSelector(IDutyMessenger parent)
			: base(parent)
		{
		}

		public virtual void SetToForm(ModelSettingDoc.Joe p)
		{
			ShowShape(p);
		}

		public virtual bool GetFromForm(ModelSettingDoc.Joe p)
		{
			return ReadShape(p);
		}
	}
}
