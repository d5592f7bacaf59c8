/*
 * Declares an empty sealed License class with a parameterless constructor.
 */
namespace GNavi.Core
{
	public sealed class License
	{
		public License()
		{
		}
	}
}
