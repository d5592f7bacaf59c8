using System.Windows.Forms;

namespace ModelSetting
{
	/// <summary>
	/// Reads the number fields of the sub-form panels for their GetFromForm.
	/// </summary>
	internal static class PanelInput
	{
		/// <summary>
		/// Parses each box in order; the first empty or non-numeric one gets the focus with its text
		/// selected (as Module1.ValidateNoQuote does) and false is returned.
		/// </summary>
		internal static bool TryGetDoubles(out double[] values, params TextBox[] boxes)
		{
			values = new double[boxes.Length];
			for (int i = 0; i < boxes.Length; i++)
			{
				if (!double.TryParse(boxes[i].Text, out values[i]))
				{
					boxes[i].Focus();
					boxes[i].SelectAll();
					return false;
				}
			}
			return true;
		}
	}
}
