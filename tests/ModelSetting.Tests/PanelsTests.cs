/*
 * Each editor is loaded with an object through UpdateFormData and shown. The object is then reset
 * to a blank of its type that keeps only its ID. After OK, its XML serialization must equal the
 * one taken before, so any field that is shown but not written back appears as a difference. Two
 * tests instead type into fields: one checks how an empty profile table is refused, and one checks
 * the values a standard turning tip computes.
 */
using System.Linq;
using System.Windows.Forms;
using ModelSetting;
using ModelSettingDoc;
using ProfileEditor;
using Xunit;

// The shape panels in the editors that host them, one test per panel family: each editor is shown
// on an object, the object is emptied behind it (its ID kept), and OK must write back all it shows.
public class PanelsTests
{
	/// <summary>
	/// Visible only, because editors host several shape panels with the same control names and hide
	/// those not in use.
	/// </summary>
	static Control Find(Control form, string name) { return form.Controls.Find(name, true).First(c => c.Visible); }

	static void Type(Control form, string box, string text) { Find(form, box).Text = text; }

	static T Show<T>(T editor) where T : Form { editor.Show(); Application.DoEvents(); return editor; }

	static void ClickOK(Form editor) { ((Button)Find(editor, "btnOK")).PerformClick(); Application.DoEvents(); }

	/// <summary>
	/// XmlSerializer writes every public read/write property and field, so comparing the strings
	/// compares them all at once.
	/// </summary>
	static string Xml<T>(T value) { var w = new System.IO.StringWriter(); new System.Xml.Serialization.XmlSerializer(typeof(T)).Serialize(w, value); return w.ToString(); }

	static void RoundTrip<T>(Form editor, T value) where T : Shape, new()
	{
		string shown = Xml(value);
		Show(editor);
		// Overwrites value with a blank T that keeps only the ID. After that, only what OK writes
		// back can restore it.
		DocCopy.CopyTo(new T { ID = value.ID }, value);
		ClickOK(editor);
		// Being disposed shows that OK passed validation and closed the editor.
		Assert.True(editor.IsDisposed);
		Assert.Equal(shown, Xml(value));
	}

	static MillingTurningToolSettingMain ToolEditor() { return new MillingTurningToolSettingMain(MillingTurningToolSettingMain.OperateType.EDIT, ContainerMode.LIBRARY, 0); }

	static HolderEditor HolderEditor() { return new HolderEditor(ModelSetting.HolderEditor.OperateType.EDIT, ContainerMode.LIBRARY, 0); }

	[Fact]
	public void MillingPanelsRoundTripThroughTheToolAndHolderEditors()
	{
		var tool = new MillingTool { ID = "M1", Name = "Chamfer", ST = 5, HolderType = HolderType.None, Cutter = { Type = Cutter.CutterType.Chamfering, LargeD = 12, SmallD = 2.5, L = 80, LC = 20, Alpha = 90, Ds = 10 } };
		var tools = ToolEditor();
		tools.UpdateFormData(tool);
		RoundTrip(tools, tool);

		var holder = new Holder { ID = "H1", Name = "Holder", Kind = Holder.HolderShape.Mill, HolderType = HolderType.HSKA63 };
		holder.ShankHolders.Add(new ShankHolder { Steps = 2, D1 = 20, L1 = 30, D2 = 25, L2 = 40, D = 32, L = 50 });
		var holders = HolderEditor();
		holders.UpdateFormData(holder);
		RoundTrip(holders, holder);

		// An STL holder is defined by its file, with no dimensions.
		holder = new Holder { ID = "S1", Name = "Stl", Kind = Holder.HolderShape.STL, Definition = Shape.ShapeDefinition.STL, StlFile = "holder.stl" };
		holders = HolderEditor();
		holders.UpdateFormData(holder);
		RoundTrip(holders, holder);

		// a profile cutter: an empty table is refused; a line and an arc entered in it are kept
		tool = new MillingTool { ID = "M2", HolderType = HolderType.None, Cutter = { Type = Cutter.CutterType.Other, Profile = new Profile() } };
		tools = ToolEditor();
		tools.UpdateFormData(tool);
		// A cutter profile with no items is refused, so the editor stays open.
		ClickOK(Show(tools));
		Assert.False(tools.IsDisposed);
		var table = (ProfileEditorControl)Find(tools, "profileEditor");
		// SetKeyAction drives the table's controls by name: choose Line, enter U = 0 and V = 5,
		// and add the item.
		table.SetKeyAction("radioLine"); Type(table, "txtLineU", "0"); Type(table, "txtLineV", "5"); table.SetKeyAction("btnAdd");
		table.SetKeyAction("radioArc"); Type(table, "txtArcU", "0"); Type(table, "txtArcV", "0"); Type(table, "txtArcAngle", "-90"); table.SetKeyAction("btnAdd");
		ClickOK(tools);
		Assert.True(tools.IsDisposed);
		Assert.Equal(new[] { ProfileItem.ItemType.LINE, ProfileItem.ItemType.ARC }, tool.Cutter.Profile.Items.Select(i => i.Type).ToArray());
		// U, V and Angle are flattened per item: the line gives (0, 5, 0) and the arc gives (0, 0,
		// -90).
		Assert.Equal(new[] { 0, 5, 0, 0, 0, -90.0 }, tool.Cutter.Profile.Items.SelectMany(i => new[] { i.U, i.V, i.Angle }).ToArray());
	}

	[Fact]
	public void TurningPanelsRoundTripThroughTheToolEditor()
	{
		var tool = new TurningTool { ID = "T1", Name = "OD" };
		tool.Body = new TurningToolWithoutTip { Type = TurningToolWithoutTip.BodyType.OutsideDiameter90b, L1 = 150, L2 = 32, b = 25, F = 32, h = 25, w = 12, d = 40, Position = 1 };
		tool.Tip = new TurningTip { Type = TurningTipType.Type.Standard, TipShape = TurningTip.TipShapeType.C80, TipKind = TurningTip.TipKindType.L, l = 12.9, r = 0.8, d = 12.7, a = 80, s = 4.76 };
		var tools = ToolEditor();
		tools.UpdateFormData(tool);
		RoundTrip(tools, tool);
	}

	[Fact]
	public void StandardTipComputesBladeLengthAndInscribedCircle()
	{
		using (var tools = ToolEditor())
		{
			// A tip angle of 60 starts the tip as a triangle.
			tools.UpdateFormData(new TurningTool { ID = "T1", Tip = { a = 60 } });
			Show(tools);
			// Diameter mode: a triangle's blade is d * sqrt(3); a size preset fills d
			Type(tools, "txtSmallD", "9.525");
			// 9.525 × sqrt(3) = 16.4978, shown with three decimals as 16.498.
			Assert.Equal("16.498", Find(tools, "txtl").Text);
			((RadioButton)Find(tools, "radAValue12")).Checked = true;
			Assert.Equal("12.7", Find(tools, "txtSmallD").Text);
			// a rhombus preset sets the angle, and the blade is d / sin(a)
			((RadioButton)Find(tools, "radC80")).Checked = true;
			Assert.Equal("80", Find(tools, "txta").Text);
			// 12.7 / sin 80° = 12.7 / 0.98481 = 12.896.
			Assert.Equal("12.896", Find(tools, "txtl").Text);
			// Length mode: d = l * sin(a)
			((RadioButton)Find(tools, "radTypeL")).Checked = true;
			((RadioButton)Find(tools, "radD55")).Checked = true;
			Type(tools, "txtl", "15.5");
			// With D55, 15.5 × sin 55° = 15.5 × 0.81915 = 12.697.
			Assert.Equal("12.697", Find(tools, "txtSmallD").Text);
		}
	}

	[Fact]
	public void WorkPanelsRoundTripThroughTheWorkpieceJawAndChuckEditors()
	{
		var work = new ModelSettingDoc.Workpiece { ID = "W1", Name = "Pipe", Kind = ModelSettingDoc.Workpiece.WorkpieceShape.PrismPipe, W = 40, H = 30, w = 30, h = 20, L = 100 };
		// ModelSetting.Workpiece is the editor form and ModelSettingDoc.Workpiece its data, hence
		// the full names.
		var works = new ModelSetting.Workpiece(ModelSetting.Workpiece.OperateType.EDIT, ContainerMode.LIBRARY, ModelSetting.Workpiece.WorkpieceEditPattern.MAIN_SPINDLE);
		works.UpdateFormData(work);
		RoundTrip(works, work);

		var jaw = new Joe { ID = "J1", Name = "Jaw", Step = 2, Type = Joe.JoeType.B, Internal = true, Grasp = Joe.GraspType.B, D1 = 10, D2 = 20, D3 = 30, L1 = 5, L2 = 6, L3 = 7, W = 25 };
		var jaws = new JoeEditor(JoeEditor.OperateType.EDIT, ContainerMode.LIBRARY, JoeEditor.JoeEditPattern.LIBRARY);
		jaws.UpdateFormData(jaw);
		RoundTrip(jaws, jaw);

		var chuck = new Chuck { ID = "C1", Name = "Chuck", Definition = Shape.ShapeDefinition.STL, StlFile = "chuck.stl" };
		var chucks = new ChuckSet(ChuckSet.OperateType.EDIT, ContainerMode.LIBRARY, ChuckSet.ChuckEditPattern.LIBRARY);
		chucks.UpdateFormData(chuck);
		RoundTrip(chucks, chuck);
	}
}
