namespace ModelSetting
{
	using boost;

	/// <summary>
	/// Updaters refresh an already shown form from a record, without the two-way contract of the
	/// binders.
	/// </summary>
	public interface IFormDataUpdaterCe
	{
		/// <summary>
		/// The record pointer must stay valid for the length of the call.
		/// </summary>
		unsafe void UpdateFormData(ChuckLibEntry* sp);
	}
	public interface IFormDataUpdaterCd
	{
		unsafe void UpdateFormData(FixtureData* sp);
	}
	public interface IFormDataUpdaterCf
	{
		unsafe void UpdateFormData(JoeLibEntry* sp);
	}
	public interface IFormDataUpdaterCa
	{
		unsafe void UpdateFormData(ProgramData* sp);
	}
	public interface IFormDataUpdaterCc
	{
		unsafe void UpdateFormData(HolderData* sp);
	}
	public interface IFormDataUpdaterCg
	{
		unsafe void UpdateFormData(ChuckData* sp);
	}
	public interface IFormDataUpdaterCb
	{
		unsafe void UpdateFormData(SelectedDataSink* sp);
	}
	public interface IFormDataUpdaterCh
	{
		unsafe void UpdateFormData(SelectedItemRecord* sp);
	}
}
