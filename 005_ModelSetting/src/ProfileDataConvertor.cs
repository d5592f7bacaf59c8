using System;
using System.Collections.Generic;
using System.Drawing;
using GLViewerControl;
using ProfileEditor;

namespace ModelSetting
{
	/// <summary>
	/// Moves a document Profile into the profile table and on to the preview.
	/// A LINE row ends at (U, V); an ARC row turns the current point about the centre (U, V) by Angle degrees.
	/// </summary>
	public class ProfileDataConvertor
	{
		private ModelSettingDoc.Profile.ProfileType m_type;

		public ProfileDataConvertor(ModelSettingDoc.Profile.ProfileType type)
		{
			m_type = type;
		}

		public void ProfileToEditor(ModelSettingDoc.Profile profile, ref ProfileEditorControl editor)
		{
			editor.ClearAllItem();
			if (profile == null)
			{
				return;
			}
			foreach (ModelSettingDoc.ProfileItem item in profile.Items)
			{
				ProfileEditorControl.ProfileData data = new ProfileEditorControl.ProfileData();
				data.m_type = item.Type == ModelSettingDoc.ProfileItem.ItemType.ARC ? ProfileEditorControl.DataType.TYPE_ARC : ProfileEditorControl.DataType.TYPE_LINE;
				data.m_u = item.U;
				data.m_v = item.V;
				data.m_angle = item.Angle;
				editor.AddData(data);
			}
		}

		public void EditorToProfile(ProfileEditorControl editor, ModelSettingDoc.Profile profile)
		{
			profile.Type = m_type;
			profile.Items.Clear();
			for (int i = 0; i < editor.Count; i++)
			{
				ProfileEditorControl.ProfileData data = editor.get_Data(i);
				ModelSettingDoc.ProfileItem item = new ModelSettingDoc.ProfileItem();
				item.Type = data.m_type == ProfileEditorControl.DataType.TYPE_ARC ? ModelSettingDoc.ProfileItem.ItemType.ARC : ModelSettingDoc.ProfileItem.ItemType.LINE;
				item.U = data.m_u;
				item.V = data.m_v;
				item.Angle = data.m_type == ProfileEditorControl.DataType.TYPE_ARC ? data.m_angle : 0.0;
				profile.Items.Add(item);
			}
		}

		public void EditorToViewer(ref ProfileEditorControl editor, ref GLViewer viewer)
		{
			viewer.RemoveAllPolyline();
			List<PointF> points = ToPoints(editor);
			if (points.Count < 2)
			{
				return;
			}
			ProfileEditorControl.WorkPlane plane = editor.GetWorkPlane();
			viewer.AddPolylineDummy(ToCoordinates(points, plane, 1.0, 1.0), Color.White);
			// A rotated profile is shown as its section: the outline and its mirror about the axis.
			ProfileEditorControl.RotateAxis axis = editor.GetRotateAxis();
			if (m_type == ModelSettingDoc.Profile.ProfileType.ROTATE && axis != ProfileEditorControl.RotateAxis.NONE)
			{
				// The axis runs along U when it is the plane's first coordinate, otherwise along V.
				bool alongU = (plane == ProfileEditorControl.WorkPlane.Y_Z_PLANE) ? axis == ProfileEditorControl.RotateAxis.Y_AXIS : axis == ProfileEditorControl.RotateAxis.X_AXIS;
				viewer.AddPolylineDummy(ToCoordinates(points, plane, alongU ? 1.0 : -1.0, alongU ? -1.0 : 1.0), Color.White);
			}
		}

		// The outline on the work plane; arcs are split into steps of at most 5 degrees.
		private static List<PointF> ToPoints(ProfileEditorControl editor)
		{
			List<PointF> points = new List<PointF>();
			double u = 0.0;
			double v = 0.0;
			for (int i = 0; i < editor.Count; i++)
			{
				ProfileEditorControl.ProfileData data = editor.get_Data(i);
				if (data.m_type == ProfileEditorControl.DataType.TYPE_ARC)
				{
					if (points.Count == 0)
					{
						points.Add(new PointF((float)u, (float)v));
					}
					double radius = Math.Sqrt((u - data.m_u) * (u - data.m_u) + (v - data.m_v) * (v - data.m_v));
					double start = Math.Atan2(v - data.m_v, u - data.m_u);
					double sweep = data.m_angle * Math.PI / 180.0;
					int steps = Math.Max(1, (int)Math.Ceiling(Math.Abs(data.m_angle) / 5.0));
					for (int s = 1; s <= steps; s++)
					{
						double a = start + sweep * s / steps;
						u = data.m_u + radius * Math.Cos(a);
						v = data.m_v + radius * Math.Sin(a);
						points.Add(new PointF((float)u, (float)v));
					}
				}
				else if (data.m_type == ProfileEditorControl.DataType.TYPE_LINE)
				{
					u = data.m_u;
					v = data.m_v;
					points.Add(new PointF((float)u, (float)v));
				}
			}
			return points;
		}

		// Places (U, V) on the editor's plane, each scaled by su/sv (-1 mirrors), as line pairs.
		private static List<Coordinate> ToCoordinates(List<PointF> points, ProfileEditorControl.WorkPlane plane, double su, double sv)
		{
			List<Coordinate> cods = new List<Coordinate>();
			foreach (PointF p in points)
			{
				double u = p.X * su;
				double v = p.Y * sv;
				Coordinate c = new Coordinate();
				if (plane == ProfileEditorControl.WorkPlane.Y_Z_PLANE)
				{
					c.y = u;
					c.z = v;
				}
				else if (plane == ProfileEditorControl.WorkPlane.X_Z_PLANE)
				{
					c.x = u;
					c.z = v;
				}
				else
				{
					c.x = u;
					c.y = v;
				}
				cods.Add(c);
			}
			return ToLinePairs(cods);
		}

		/// <summary>
		/// The outline as the pairs of consecutive points that the viewer's AddPolylineDummy draws as lines.
		/// </summary>
		internal static List<Coordinate> ToLinePairs(List<Coordinate> outline)
		{
			List<Coordinate> pairs = new List<Coordinate>();
			for (int i = 1; i < outline.Count; i++)
			{
				pairs.Add(outline[i - 1]);
				pairs.Add(outline[i]);
			}
			return pairs;
		}
	}
}
