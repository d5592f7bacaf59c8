namespace ModelSetting
{

	/// <summary>
	/// Updaters refresh an already shown form from a record, without the two-way contract of the
	/// binders.
	/// </summary>
	public interface IFormDataUpdaterCe
	{
		void UpdateFormData(ModelSettingDoc.Chuck sp);
	}
	public interface IFormDataUpdaterCd
	{
		void UpdateFormData(ModelSettingDoc.Holder sp);
	}
	public interface IFormDataUpdaterCf
	{
		void UpdateFormData(ModelSettingDoc.Joe sp);
	}
	public interface IFormDataUpdaterCa
	{
		void UpdateFormData(ModelSettingDoc.MillingTool sp);
	}
	public interface IFormDataUpdaterCc
	{
		void UpdateFormData(ModelSettingDoc.OtherTool sp);
	}
	public interface IFormDataUpdaterCg
	{
		void UpdateFormData(ModelSettingDoc.Quill sp);
	}
	public interface IFormDataUpdaterCb
	{
		void UpdateFormData(ModelSettingDoc.TurningTool sp);
	}
	public interface IFormDataUpdaterCh
	{
		void UpdateFormData(ModelSettingDoc.Workpiece sp);
	}
}
