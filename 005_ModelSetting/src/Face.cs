/*
 * Panel for a face cutter's LargeD, H and LC. GetFromForm leaves the cutter unchanged unless all
 * three parse, then sets its type to Face.
 */
namespace ModelSetting
{
	public partial class Face
	{
		public Face()
		{
			InitializeComponent();
			// Not top-level, so it can be embedded in another form.
			this.TopLevel = false;
		}

		public virtual void SetToForm(ModelSettingDoc.Cutter p)
		{
			this.txtLargeD.Text = p.LargeD.ToString();
			this.txtH.Text = p.H.ToString();
			this.txtLC.Text = p.LC.ToString();
		}

		public virtual bool GetFromForm(ModelSettingDoc.Cutter p)
		{
			double[] v;
			if (!PanelInput.TryGetDoubles(out v, this.txtLargeD, this.txtH, this.txtLC))
			{
				return false;
			}
			p.Type = ModelSettingDoc.Cutter.CutterType.Face;
			p.LargeD = v[0];
			p.H = v[1];
			p.LC = v[2];
			return true;
		}
	}
}
