using System;
using System.Windows.Forms;
using ModelSetting;
using ModelSettingDoc;
using Xunit;

// Turning tool body and tip panels bound to the document model, hosted as the tool editor hosts them.
public class PanelsTurningTests : IDisposable
{
	class Messenger : IDutyMessenger
	{
		public int Duty;
		public void SetDuty(object sender, EventArgs e) { Duty++; }
		public void ClearDuty() { Duty = 0; }
	}

	readonly Form host = new Form();
	readonly Messenger messenger = new Messenger();

	public void Dispose() { host.Dispose(); }

	T Show<T>(T panel) where T : Form
	{
		host.Controls.Add(panel);
		panel.Show();
		host.Show();
		Application.DoEvents();
		return panel;
	}

	static Control Find(Control panel, string name) { return panel.Controls.Find(name, true)[0]; }

	static void Type(Control panel, string box, string text) { Find(panel, box).Text = text; }

	static string Xml<T>(T value) { var w = new System.IO.StringWriter(); new System.Xml.Serialization.XmlSerializer(typeof(T)).Serialize(w, value); return w.ToString(); }

	[Fact]
	public void BodyRoundTripsThroughTheShapePanelItSelects()
	{
		var body = new TurningToolWithoutTip { Type = TurningToolWithoutTip.BodyType.OutsideDiameter90b, L1 = 150, L2 = 32, b = 25, F = 32, h = 25, w = 12, d = 40, Position = 1 };
		var panel = Show(new OutsideDiameterTool(messenger));
		panel.SetToForm(body);
		Assert.True(panel.rad90b.Checked);
		var back = new TurningToolWithoutTip();
		Assert.True(panel.GetFromForm(back));
		Assert.Equal(Xml(body), Xml(back));

		messenger.ClearDuty();
		Type(panel, "txtL1", "120");
		Assert.Equal(1, messenger.Duty);
		panel.rad93.Checked = true;
		foreach (string box in new[] { "txtL1", "txtL2", "txtb", "txtF", "txth" })
			Type(panel, box, "20");
		Assert.True(panel.GetFromForm(back));
		Assert.Equal(TurningToolWithoutTip.BodyType.OutsideDiameter93, back.Type);
		Assert.Equal(new[] { 20, 20, 20, 20, 20.0 }, new[] { back.L1, back.L2, back.b, back.F, back.h });
	}

	[Theory]
	[InlineData("txttheta", "")]
	public void BodyBadEntryIsRefused(string box, string text)
	{
		var body = new TurningToolWithoutTip { Type = TurningToolWithoutTip.BodyType.InsideDiameterAngle, L1 = 180, L2 = 40, d = 16, F = 11, Theta = 95 };
		string before = Xml(body);
		var panel = Show(new InsideDiameterTool(messenger));
		panel.SetToForm(body);
		Assert.True(panel.radAngle.Checked);
		Type(panel, box, text);
		Assert.False(panel.GetFromForm(body));
		Assert.Equal(before, Xml(body));
	}

	[Fact]
	public void TipRoundTripsWithoutRecomputingItsSizes()
	{
		var tip = new TurningTip { Type = TurningTipType.Type.Standard, TipShape = TurningTip.TipShapeType.C80, TipKind = TurningTip.TipKindType.L, l = 12.9, r = 0.8, d = 12.7, a = 80, s = 4.76 };
		var panel = Show(new StandardTip(messenger));
		panel.SetToForm(tip);
		var back = new TurningTip();
		Assert.True(panel.GetFromForm(back));
		Assert.Equal(Xml(tip), Xml(back));
	}

	[Theory]
	[InlineData("txtd", "")]
	public void TipBadEntryIsRefused(string box, string text)
	{
		var tip = new TurningTip { Type = TurningTipType.Type.ScrewCutting, a = 50, L = 16, R = 0.1, s = 3.5, d = 9.525 };
		string before = Xml(tip);
		var panel = Show(new ScrewCuttingTip(messenger));
		panel.SetToForm(tip);
		Assert.True(((RadioButton)Find(panel, "radAngle")).Checked);
		Type(panel, box, text);
		Assert.False(panel.GetFromForm(tip));
		Assert.Equal(before, Xml(tip));
	}

	[Fact]
	public void StandardTipComputesBladeLengthAndInscribedCircle()
	{
		var panel = Show(new StandardTip(messenger));
		// Diameter mode: a triangle's blade is d * sqrt(3); a size preset fills d
		Type(panel, "txtSmallD", "9.525");
		Assert.Equal("16.498", Find(panel, "txtl").Text);
		((RadioButton)Find(panel, "radAValue12")).Checked = true;
		Assert.Equal("12.7", Find(panel, "txtSmallD").Text);
		// a rhombus preset sets the angle, and the blade is d / sin(a)
		panel.radC80.Checked = true;
		Assert.Equal("80", Find(panel, "txta").Text);
		Assert.Equal("12.896", Find(panel, "txtl").Text);
		// Length mode: d = l * sin(a)
		((RadioButton)Find(panel, "radTypeL")).Checked = true;
		panel.radD55.Checked = true;
		Type(panel, "txtl", "15.5");
		Assert.Equal("12.697", Find(panel, "txtSmallD").Text);
	}
}
