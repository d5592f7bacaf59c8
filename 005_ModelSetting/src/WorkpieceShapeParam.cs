/*
 * Binds one workpiece shape's page: the base form is built with the ID and name labels plus this
 * shape's dimension labels. SetToForm hands a workpiece to ShowValues, and GetFromForm stamps the
 * page's shape on it only when ReadValues succeeds.
 */
namespace ModelSetting
{
	/// <summary>
	/// WorkpieceParam's page for one shape (the radio buttons radCylinder ... radPrismPipe).
	/// </summary>
	public class WorkpieceShapeParam : ShapeParamForm, IFormBinderWorkpiece
	{
		private ModelSettingDoc.Workpiece.WorkpieceShape m_Kind;

		public WorkpieceShapeParam(IDutyMessenger parent, ModelSettingDoc.Workpiece.WorkpieceShape kind)
			: base(parent, "ワークID：", "ワーク名：", Dimensions(kind))
		{
			this.m_Kind = kind;
		}

		/// <summary>
		/// Any shape other than the three named cases gets the default five labels.
		/// </summary>
		private static string[] Dimensions(ModelSettingDoc.Workpiece.WorkpieceShape kind)
		{
			switch (kind)
			{
				case ModelSettingDoc.Workpiece.WorkpieceShape.Cylinder:
					return new string[] { "D", "L" };
				case ModelSettingDoc.Workpiece.WorkpieceShape.Prism:
					return new string[] { "W", "H", "L" };
				case ModelSettingDoc.Workpiece.WorkpieceShape.CylinderPipe:
					return new string[] { "D", "d", "L" };
				default:
					return new string[] { "W", "H", "w", "h", "L" };
			}
		}

		public virtual void SetToForm(ModelSettingDoc.Workpiece p)
		{
			ShowValues(p);
		}

		public virtual bool GetFromForm(ModelSettingDoc.Workpiece p)
		{
			if (!ReadValues(p))
			{
				return false;
			}
			// Kind is set only after a successful read, so a failed read leaves p's shape as it
			// was.
			p.Kind = this.m_Kind;
			return true;
		}
	}
}
