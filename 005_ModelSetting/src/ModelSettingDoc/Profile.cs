using System.Collections.Generic;

namespace ModelSettingDoc
{
	/// <summary>
	/// Line/arc profile as edited in the profile table.
	/// </summary>
	public class Profile
	{
		public enum ProfileType
		{
			ROTATE,
			EXTRUDE,
			OTHER,
		}

		public ProfileType Type { get; set; }
		public List<ProfileItem> Items { get; set; } = new List<ProfileItem>();
	}
}
