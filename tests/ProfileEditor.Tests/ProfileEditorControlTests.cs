/*
 * Drives ProfileEditorControl through its named child controls and SetKeyAction, then checks the
 * stored ProfileData rows, the ListView texts and the ListUpdated notifications. xUnit builds a
 * fresh instance for each test, so every test gets its own shown form hosting the editor and
 * disposes it afterwards. The entry helpers pick line or arc mode before filling the text boxes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ProfileEditor;
using Xunit;
using static ProfileEditor.ProfileEditorControl;

public class ProfileEditorControlTests : IDisposable
{
	readonly Form form = new Form();
	readonly ProfileEditorControl editor = new ProfileEditorControl();
	readonly List<string> events = new List<string>();

	public ProfileEditorControlTests()
	{
		form.Controls.Add(editor);
		// Each notification is recorded as mode and row, so the first add reads "ADDED 0".
		editor.ListUpdated += (s, mode, row) => events.Add(mode + " " + row);
		form.Show();
		Application.DoEvents();
	}

	public void Dispose() { form.Dispose(); }

	/// <summary>
	/// An unknown name gives a null control, so setting Text throws.
	/// </summary>
	void Type(string name, string text) { ((TextBox)editor.Controls[name]).Text = text; }

	void EnterLine(string u, string v) { editor.SetKeyAction("radioLine"); Type("txtLineU", u); Type("txtLineV", v); }

	void EnterArc(string u, string v, string angle) { editor.SetKeyAction("radioArc"); Type("txtArcU", u); Type("txtArcV", v); Type("txtArcAngle", angle); }

	[Fact]
	public void AddLineAndArcRowsAndReadThemBack()
	{
		EnterLine("10", "-2.5");
		editor.SetKeyAction("btnAdd");
		EnterArc("4", "6", "90");
		editor.SetKeyAction("btnAdd");

		Assert.Equal(2, editor.Count);
		ProfileData line = editor.get_Data(0), arc = editor.get_Data(1);
		Assert.Equal(new[] { DataType.TYPE_LINE, DataType.TYPE_ARC }, new[] { line.m_type, arc.m_type });
		// The integer literals widen to double, so 10 is compared as 10.0.
		Assert.Equal(new[] { 10, -2.5, 4, 6, 90 }, new[] { line.m_u, line.m_v, arc.m_u, arc.m_v, arc.m_angle });
		ListView list = (ListView)editor.Controls["listView"];
		// A line row keeps an empty angle column.
		Assert.Equal(new[] { "線分", "10", "-2.5", "" }, Texts(list.Items[0]));
		Assert.Equal(new[] { "円弧", "4", "6", "90" }, Texts(list.Items[1]));
		Assert.Equal(new[] { "ADDED 0", "ADDED 1" }, events);
	}

	[Fact]
	public void UpdateReplacesTheSelectedRow()
	{
		editor.AddData(new ProfileData { m_type = DataType.TYPE_LINE, m_u = 1, m_v = 2 });
		editor.AddData(new ProfileData { m_type = DataType.TYPE_LINE, m_u = 3, m_v = 4 });
		ListView list = (ListView)editor.Controls["listView"];
		// Selecting row 1 loads its values into the entry fields, which the txtLineU check
		// confirms.
		list.Items[1].Selected = true;
		Assert.Equal("3", editor.Controls["txtLineU"].Text);

		EnterArc("5", "7", "45");
		editor.SetKeyAction("btnUpdate");

		Assert.Equal(2, editor.Count);
		Assert.True(editor[1]);
		Assert.Equal(1, editor.get_Data(0).m_u);
		ProfileData arc = editor.get_Data(1);
		Assert.Equal(DataType.TYPE_ARC, arc.m_type);
		Assert.Equal(new[] { 5.0, 7, 45 }, new[] { arc.m_u, arc.m_v, arc.m_angle });
		Assert.Equal(new[] { "円弧", "5", "7", "45" }, Texts(list.Items[1]));
		// The AddData calls leave no entry here; only the update is recorded.
		Assert.Equal(new[] { "UPDATED 1" }, events);
	}

	[Fact]
	public void EntryWithAnEmptyOrNonNumericFieldIsRefused()
	{
		EnterLine("10", "");
		editor.SetKeyAction("btnAdd");
		EnterArc("1", "2", "abc");
		editor.SetKeyAction("btnAdd");
		Assert.Equal(0, editor.Count);

		EnterLine("1", "2");
		editor.SetKeyAction("btnAdd");
		// The update with non-numeric input leaves row 0's v at 2 and raises no event.
		Type("txtLineV", "x");
		editor.SetKeyAction("btnUpdate");
		Assert.Equal(2, editor.get_Data(0).m_v);
		Assert.Equal(new[] { "ADDED 0" }, events);
	}

	/// <summary>
	/// The first sub-item holds the item's own text, so the type column comes first.
	/// </summary>
	static string[] Texts(ListViewItem item)
	{
		var texts = new List<string>();
		foreach (ListViewItem.ListViewSubItem sub in item.SubItems) texts.Add(sub.Text);
		return texts.ToArray();
	}
}
