using System;

namespace GNavi.Core
{
	/// <summary>
	/// カメラの種類を表します。
	/// </summary>
	[Flags]
	public enum CameraType
	{
		/// <summary>
		/// カメラの種類が無効であることを表します。
		/// </summary>
		None = 0,
		/// <summary>
		/// Front を表します。
		/// </summary>
		Front = 1,
		/// <summary>
		/// Rear を表します。
		/// </summary>
		Rear = 2,
		/// <summary>
		/// Left を表します。
		/// </summary>
		Left = 4,
		/// <summary>
		/// Right を表します。
		/// </summary>
		Right = 8,
		/// <summary>
		/// Top を表します。
		/// </summary>
		Top = 16,
		/// <summary>
		/// Bottom を表します。
		/// </summary>
		Bottom = 32,
	}
}
