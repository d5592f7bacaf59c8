using System.Collections.Generic;

namespace ModelSettingDoc
{
	/// <summary>
	/// One library (tools, holders, workpieces, chucks, jaws or quills); saved as one XML file.
	/// </summary>
	public class Library<T> : List<T> where T : Shape
	{
	}
}
