/*
 * Declares eight one-method interfaces, one for each ModelSettingDoc record type from Chuck to
 * Workpiece, through which an implementer is handed that record by UpdateFormData.
 */
namespace ModelSetting
{

	public interface IFormDataUpdaterChuck
	{
		void UpdateFormData(ModelSettingDoc.Chuck sp);
	}
	public interface IFormDataUpdaterHolder
	{
		void UpdateFormData(ModelSettingDoc.Holder sp);
	}
	public interface IFormDataUpdaterJoe
	{
		void UpdateFormData(ModelSettingDoc.Joe sp);
	}
	public interface IFormDataUpdaterMillingTool
	{
		void UpdateFormData(ModelSettingDoc.MillingTool sp);
	}
	/// <summary>
	/// OtherTool is also the record that QuillParamTool's binder fills.
	/// </summary>
	public interface IFormDataUpdaterOtherTool
	{
		void UpdateFormData(ModelSettingDoc.OtherTool sp);
	}
	public interface IFormDataUpdaterQuill
	{
		void UpdateFormData(ModelSettingDoc.Quill sp);
	}
	public interface IFormDataUpdaterTurningTool
	{
		void UpdateFormData(ModelSettingDoc.TurningTool sp);
	}
	public interface IFormDataUpdaterWorkpiece
	{
		void UpdateFormData(ModelSettingDoc.Workpiece sp);
	}
}
