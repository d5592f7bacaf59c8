using System.Windows.Forms;

namespace GNavi.Core
{
	/// <summary>
	/// ウィンドウを管理するクラスです。
	/// </summary>
	public partial class WindowsManager
	{
		/// <summary>
		/// <see cref="WindowsManager"/> クラスの新しいインスタンスを初期化します。
		/// </summary>
		private WindowsManager()
		{
		}
	}
}
