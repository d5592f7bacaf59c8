/*
 * A numbered, named turret holding its stations in list order.
 */
using System.Collections.Generic;

namespace ModelSettingDoc
{
	public class Turret
	{
		public int No { get; set; }
		public string Name { get; set; } = "";
		public List<Station> Stations { get; set; } = new List<Station>();
	}
}
