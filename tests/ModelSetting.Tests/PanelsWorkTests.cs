using System;
using System.Windows.Forms;
using ModelSetting;
using ModelSettingDoc;
using Workpiece = ModelSettingDoc.Workpiece;
using Xunit;

// Workpiece, chuck and jaw panels bound to the document model, hosted as their editors host them.
public class PanelsWorkTests : IDisposable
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

	// The workpiece editor's parameter page with its four shape pages (an internal class)
	Form WorkpieceParam()
	{
		return Show((Form)Activator.CreateInstance(typeof(WorkpieceShapeParam).Assembly.GetType("ModelSetting.WorkpieceParam"), messenger));
	}

	static void Type(Control panel, string box, string text) { panel.Controls.Find(box, true)[0].Text = text; }

	static string Xml<T>(T value) { var w = new System.IO.StringWriter(); new System.Xml.Serialization.XmlSerializer(typeof(T)).Serialize(w, value); return w.ToString(); }

	[Fact]
	public void WorkpieceJawAndChuckRoundTripThroughTheirPanels()
	{
		var work = new Workpiece { ID = "W1", Name = "Pipe", Kind = Workpiece.WorkpieceShape.PrismPipe, W = 40, H = 30, w = 30, h = 20, L = 100 };
		var param = WorkpieceParam();
		((IFormBinderCh)param).SetToForm(work);
		var back = new Workpiece { ID = "W1" };
		Assert.True(((IFormBinderCh)param).GetFromForm(back));
		Assert.Equal(Xml(work), Xml(back));

		var jaw = new Joe { ID = "J1", Name = "Jaw", Step = 2, Type = Joe.JoeType.B, Internal = true, Grasp = Joe.GraspType.B, D1 = 10, D2 = 20, D3 = 30, L1 = 5, L2 = 6, L3 = 7, W = 25 };
		var joeParam = Show(new JoeParam(messenger));
		joeParam.SetToForm(jaw);
		var jawBack = new Joe { ID = "J1" };
		Assert.True(joeParam.GetFromForm(jawBack));
		Assert.Equal(Xml(jaw), Xml(jawBack));
		messenger.ClearDuty();
		Type(joeParam, "txtL2", "8");
		Assert.Equal(1, messenger.Duty);

		var chuck = new Chuck { ID = "C1", Name = "Chuck", Definition = Shape.ShapeDefinition.STL, StlFile = "chuck.stl" };
		var stlPage = Show(new StlSelectorForm(messenger));
		stlPage.SetToForm(chuck);
		var chuckBack = new Chuck { ID = "C1" };
		Assert.True(stlPage.GetFromForm(chuckBack));
		Assert.Equal(Xml(chuck), Xml(chuckBack));
	}

	[Fact]
	public void BadEntryIsRefusedAndLeavesTheObject()
	{
		var work = new Workpiece { ID = "W1", Name = "Bar", Kind = Workpiece.WorkpieceShape.Cylinder, D = 50, L = 100 };
		string before = Xml(work);
		var param = WorkpieceParam();
		((IFormBinderCh)param).SetToForm(work);
		Type(param, "txtL", "abc");
		Assert.False(((IFormBinderCh)param).GetFromForm(work));
		Assert.Equal(before, Xml(work));

		var jaw = new Joe { ID = "J1", Name = "Jaw", Step = 1, D1 = 10, D3 = 30, L1 = 5, L3 = 7, W = 25 };
		before = Xml(jaw);
		var joeParam = Show(new JoeParam(messenger));
		joeParam.SetToForm(jaw);
		Type(joeParam, "txtD1", "");
		Assert.False(joeParam.GetFromForm(jaw));
		Assert.Equal(before, Xml(jaw));
		// Step 0 shows no D1, so it is not read
		((RadioButton)joeParam.Controls.Find("radStep0", true)[0]).Checked = true;
		Assert.True(joeParam.GetFromForm(jaw));
		Assert.Equal(0, jaw.Step);

		var chuck = new Chuck { ID = "C1", Name = "Chuck", Definition = Shape.ShapeDefinition.STL, StlFile = "chuck.stl" };
		before = Xml(chuck);
		var stlPage = Show(new StlSelectorForm(messenger));
		stlPage.SetToForm(chuck);
		Type(stlPage, "txtFileName", "");
		Assert.False(stlPage.GetFromForm(chuck));
		Assert.Equal(before, Xml(chuck));
	}
}
