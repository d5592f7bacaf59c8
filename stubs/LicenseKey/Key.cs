// Stand-in for the product's licence key (a key device or key store that is not part of this
// source tree). It always refuses: there is no key, and no setting, argument or date changes that.
namespace LicenseKey
{
	public static class Key
	{
		/// <summary>
		/// Looks for a valid licence key; always false.
		/// </summary>
		public static bool Check()
		{
			return false;
		}
	}
}
