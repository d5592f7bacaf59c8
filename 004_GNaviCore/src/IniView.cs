/*
 * Stores a view, made of a From point, a To point and an Up vector, for the INI "View" section,
 * with a modified flag raised only on real changes. GetPinhole builds a Pinhole whose Fov is the
 * From–To distance, and SetPinhole reverses this by rescaling From. LoadIniFile and SaveIniFile
 * convert the three values as text with TypeDescriptor; loading clears modified, and saving writes
 * only when modified.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace GNavi.Core
{
	public class IniView
	{
		public const string Section = "View";

		private bool modified;

		private SinglePoint from;	///視点位置
		private SinglePoint to;	///焦点位置
		private SingleVector up;

		internal IniView()
		{
			modified = false;

			from = new SinglePoint(0, 0, 0);
			to = new SinglePoint(0, 0, 0);
			// All-zero defaults put From on To, so GetPinhole reports Fov 0 until real values are
			// loaded or set.
			up = new SingleVector(0, 0, 0);
		}

		public SinglePoint From
		{
			get { return from; }
			// Protected setter: outside callers change the view only through SetPinhole or
			// LoadIniFile.
			protected set {
				if (from != value) {
					from = value;
					modified = true;
				}
			}
		}

		public SinglePoint To
		{
			get { return to; }
			protected set {
				if (to != value) {
					to = value;
					modified = true;
				}
			}
		}

		public SingleVector Up
		{
			get { return up; }
			protected set {
				if (up != value) {
					up = value;
					modified = true;
				}
			}
		}
		
		public Pinhole GetPinhole()
		{
			Pinhole pinhole = new Pinhole();

			pinhole.From = from;
			pinhole.To = to;
			pinhole.Up = up;
			// Fov is the From–To distance; for example, From (3,4,0) and To (0,0,0) give 5, so
			// feeding this Pinhole back to SetPinhole leaves From in place, apart from float
			// rounding.
			pinhole.Fov = ((SingleVector)(from - to)).GetLength();

			return pinhole;
		}

		/// <summary>
		/// Keeps To and moves From along the same direction so the distance equals Fov; for
		/// example, From (0,0,10), To (0,0,0) and Fov 5 give From (0,0,5). If From equals To, the
		/// length is zero and From is kept as given.
		/// </summary>
		public void SetPinhole(Pinhole value)
		{
			// from と to の距離が、 Fov に等しくなるように座標を補正する
			var length = ((SingleVector)(value.From - value.To)).GetLength();
			// A rate of 1 for zero length avoids dividing by zero.
			var rate = length > 0 ? value.Fov / length : 1;
			SinglePoint newFrom = value.To + (value.From - value.To) * rate;

			// Compared after the correction, so a Pinhole whose distance already equals Fov
			// doesn't raise modified for From.
			if (from != newFrom) {
				from = newFrom;
				modified = true;
			}

			if (to != value.To) {
				to = value.To;
				modified = true;
			}

			if (up != value.Up) {
				up = value.Up;
				modified = true;
			}
		}

		public void LoadIniFile(string filePath)
		{
			SinglePoint fromValue = (SinglePoint)TypeDescriptor.GetConverter(typeof(SinglePoint)).ConvertFromString(Ini.GetIniFileString(filePath, Section, "From", false, "0, 0, 0"));
			if (from != fromValue) {
				from = fromValue;
				modified = true;
			}

			SinglePoint toValue = (SinglePoint)TypeDescriptor.GetConverter(typeof(SinglePoint)).ConvertFromString(Ini.GetIniFileString(filePath, Section, "To", false, "0, 0, 0"));
			if (to != toValue) {
				to = toValue;
				modified = true;
			}

			SingleVector upValue = (SingleVector)TypeDescriptor.GetConverter(typeof(SingleVector)).ConvertFromString(Ini.GetIniFileString(filePath, Section, "Up", false, "0, 0, 0"));
			if (up != upValue) {
				up = upValue;
				modified = true;
			}

			// Cancels the flags raised above, so loaded values count as unchanged.
			modified = false;
		}

		public void SaveIniFile(string filePath)
		{
			// All three keys are written together whenever any of them changed.
			if (modified) {
				SinglePoint fromValue = from;
				Ini.SetIniFileString(filePath, Section, "From", TypeDescriptor.GetConverter(typeof(SinglePoint)).ConvertToString(fromValue));

				SinglePoint toValue = to;
				Ini.SetIniFileString(filePath, Section, "To", TypeDescriptor.GetConverter(typeof(SinglePoint)).ConvertToString(toValue));

				SingleVector upValue = up;
				Ini.SetIniFileString(filePath, Section, "Up", TypeDescriptor.GetConverter(typeof(SingleVector)).ConvertToString(upValue));

				modified = false;
			}
		}
	}
}
