using System;
using System.Windows.Forms;
using ModelSetting;
using ModelSettingDoc;
using ProfileEditor;
using Xunit;

// Milling-side panels (cutters, holder, profile) bound to the document model, hosted as the editors host them.
public class PanelsMillingTests : IDisposable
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
		panel.TopLevel = false;
		host.Controls.Add(panel);
		panel.Show();
		host.Show();
		Application.DoEvents();
		return panel;
	}

	static void Type(Control panel, string box, string text) { panel.Controls.Find(box, true)[0].Text = text; }

	static string Xml<T>(T value) { var w = new System.IO.StringWriter(); new System.Xml.Serialization.XmlSerializer(typeof(T)).Serialize(w, value); return w.ToString(); }

	[Fact]
	public void CutterRoundTripsThroughItsPanel()
	{
		var cutter = new Cutter { Type = Cutter.CutterType.Chamfering, LargeD = 12, SmallD = 2.5, L = 80, LC = 20, Alpha = 90, Ds = 10 };
		var panel = Show(new Chamfering());
		panel.SetToForm(cutter);
		var back = new Cutter();
		Assert.True(panel.GetFromForm(back));
		Assert.Equal(Xml(cutter), Xml(back));

		Type(panel, "txtL", "75");
		Assert.True(panel.GetFromForm(back));
		Assert.Equal(75, back.L);
	}

	[Theory]
	[InlineData("txtL", "")]
	public void CutterBadEntryIsRefused(string box, string text)
	{
		var cutter = new Cutter { Type = Cutter.CutterType.Chamfering, LargeD = 12, SmallD = 2.5, L = 80, LC = 20, Alpha = 90, Ds = 10 };
		string before = Xml(cutter);
		var panel = Show(new Chamfering());
		panel.SetToForm(cutter);
		Type(panel, box, text);
		Assert.False(panel.GetFromForm(cutter));
		Assert.Equal(before, Xml(cutter));
	}

	[Fact]
	public void HolderWithShankStepsRoundTripsAndMarksTheEditor()
	{
		var holder = new Holder { ID = "H1", Name = "Holder", HolderType = HolderType.HSKA63 };
		holder.ShankHolders.Add(new ShankHolder { Steps = 2, D1 = 20, L1 = 30, D2 = 25, L2 = 40, D = 32, L = 50 });
		var panel = Show(new HolderParameter(messenger));
		panel.SetToForm(holder);
		Assert.NotNull(panel.Controls.Find("txtD2", true)[0].Parent as MillingHolderStep2);
		var back = new Holder { ID = "H1" };
		Assert.True(panel.GetFromForm(back));
		holder.Kind = Holder.HolderShape.Mill;
		Assert.Equal(Xml(holder), Xml(back));

		((RadioButton)panel.Controls.Find("radStep1", true)[0]).Checked = true;
		messenger.ClearDuty();
		Type(panel, "txtL1", "35");
		Assert.Equal(1, messenger.Duty);
		Assert.True(panel.GetFromForm(back));
		Assert.Equal(new[] { 1.0, 35, 32 }, new[] { back.ShankHolders[0].Steps, back.ShankHolders[0].L1, back.ShankHolders[0].D });
	}

	[Fact]
	public void HolderBadEntryIsRefused()
	{
		var holder = new Holder { ID = "H1", Name = "Box", Kind = Holder.HolderShape.Box, W = 40, H = 30, T = 20 };
		string before = Xml(holder);
		var panel = Show(new HolderBoxEditor(messenger));
		panel.SetToForm(holder);
		Type(panel, "txtHolderH", "");
		Assert.False(panel.GetFromForm(holder));
		Type(panel, "txtHolderH", "30");
		Type(panel, "txtHolderName", "a\"b");
		Assert.False(panel.GetFromForm(holder));
		Assert.Equal(before, Xml(holder));
	}

	[Fact]
	public void ProfileEnteredInTheTableRoundTripsThroughTheCutter()
	{
		var panel = Show(new OtherCutter(messenger));
		var editor = (ProfileEditorControl)panel.Controls.Find("profileEditor", true)[0];
		editor.SetKeyAction("radioLine"); Type(editor, "txtLineU", "0"); Type(editor, "txtLineV", "5"); editor.SetKeyAction("btnAdd");
		editor.SetKeyAction("radioArc"); Type(editor, "txtArcU", "0"); Type(editor, "txtArcV", "0"); Type(editor, "txtArcAngle", "-90"); editor.SetKeyAction("btnAdd");
		var cutter = new Cutter();
		Assert.True(panel.GetFromForm(cutter));
		Assert.Equal(Cutter.CutterType.Other, cutter.Type);
		Assert.Equal(new[] { ProfileItem.ItemType.LINE, ProfileItem.ItemType.ARC }, cutter.Profile.Items.ConvertAll(i => i.Type).ToArray());
		Assert.Equal(new[] { 0, 5, 0, 0, 0, -90.0 }, new[] { cutter.Profile.Items[0].U, cutter.Profile.Items[0].V, cutter.Profile.Items[0].Angle, cutter.Profile.Items[1].U, cutter.Profile.Items[1].V, cutter.Profile.Items[1].Angle });

		var other = Show(new OtherCutter(messenger));
		other.SetToForm(cutter);
		var back = new Cutter();
		Assert.True(other.GetFromForm(back));
		Assert.Equal(Xml(cutter), Xml(back));
	}

	[Fact]
	public void EmptyProfileIsRefused()
	{
		var cutter = new Cutter { Type = Cutter.CutterType.Other, Profile = new Profile() };
		cutter.Profile.Items.Add(new ProfileItem { U = 1, V = 2 });
		string before = Xml(cutter);
		var panel = Show(new OtherCutter(messenger));
		var editor = (ProfileEditorControl)panel.Controls.Find("profileEditor", true)[0];
		panel.SetToForm(cutter);
		Assert.Equal(1, editor.Count);
		editor.ClearAllItem();
		Assert.False(panel.GetFromForm(cutter));
		Assert.Equal(before, Xml(cutter));
	}

	[Fact]
	public void StlHolderKeepsItsFileAndRefusesAnEmptyOne()
	{
		string stl = System.IO.Path.GetTempFileName();
		System.IO.File.WriteAllText(stl, "solid t\nfacet normal 0 0 1\nouter loop\nvertex 0 0 0\nvertex 10 0 0\nvertex 0 10 0\nendloop\nendfacet\nendsolid t\n");
		var holder = new Holder { ID = "S1", Name = "Stl", Kind = Holder.HolderShape.STL, Definition = Shape.ShapeDefinition.STL, StlFile = stl };
		var panel = Show(new STLSelector(messenger));
		panel.SetToForm(holder);
		var back = new Holder { ID = "S1" };
		Assert.True(panel.GetFromForm(back));
		Assert.Equal(Xml(holder), Xml(back));

		Type(panel, "txtFileName", "");
		Assert.False(panel.GetFromForm(back));
		Assert.Equal(stl, back.StlFile);
		System.IO.File.Delete(stl);
	}
}
