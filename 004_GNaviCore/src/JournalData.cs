namespace GNavi.Core
{
	public sealed class JournalData
	{
		/// <summary>
		/// Static, so every instance shares it; it stays null until assigned.
		/// </summary>
		public static Journals.Animation.Log AnimationLog;

		public JournalData()
		{
		}
	}
}

internal enum RelayItemType
{
	/// <summary>
	/// None を表します。
	/// </summary>
	None = 0,
	/// <summary>
	/// Input を表します。
	/// </summary>
	Input = 1,
	/// <summary>
	/// Output を表します。
	/// </summary>
	Output = 2,
}
