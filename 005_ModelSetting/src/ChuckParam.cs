namespace ModelSetting
{
	/// <summary>
	/// ChuckSet's parameter page (radParam): chuck diameter D and length L.
	/// </summary>
	public class ChuckParam : ShapeParamForm, IFormBinderChuck
	{
		public ChuckParam(IDutyMessenger parent)
			: base(parent, "ID：", "名：", "D", "L")
		{
		}

		public virtual void SetToForm(ModelSettingDoc.Chuck p)
		{
			ShowValues(p);
		}

		public virtual bool GetFromForm(ModelSettingDoc.Chuck p)
		{
			return ReadValues(p);
		}
	}
}
