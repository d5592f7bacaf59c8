/*
 * Panel for a boring cutter's LargeD, SmallD, L and LC. GetFromForm changes the cutter only when
 * all four texts parse, then sets its type to Boring.
 */
namespace ModelSetting
{
	public partial class Boring
	{
		public Boring()
		{
			InitializeComponent();
			// Not top-level, so it can be placed inside another form.
			this.TopLevel = false;
			this.txtLargeD.Leave += new System.EventHandler(this.Boring_TextLeave);
			this.txtSmallD.Leave += new System.EventHandler(this.Boring_TextLeave);
		}

		public virtual void SetToForm(ModelSettingDoc.Cutter p)
		{
			this.txtLargeD.Text = p.LargeD.ToString();
			this.txtSmallD.Text = p.SmallD.ToString();
			this.txtL.Text = p.L.ToString();
			this.txtLC.Text = p.LC.ToString();
		}

		public virtual bool GetFromForm(ModelSettingDoc.Cutter p)
		{
			double[] v;
			if (!PanelInput.TryGetDoubles(out v, this.txtLargeD, this.txtSmallD, this.txtL, this.txtLC))
			{
				return false;
			}
			p.Type = ModelSettingDoc.Cutter.CutterType.Boring;
			p.LargeD = v[0];
			p.SmallD = v[1];
			p.L = v[2];
			p.LC = v[3];
			return true;
		}
	}
}
