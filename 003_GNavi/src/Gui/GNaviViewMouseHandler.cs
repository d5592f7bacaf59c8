using System.Windows.Forms;
using GNavi.Core;

namespace GNavi.Gui
{
    /// <summary>
    /// View移動方法
    /// </summary>
    public enum ViewMoveType
    {
        /// <summary>
        /// 移動なし
        /// </summary>
        None,

        /// <summary>
        /// 軌道
        /// </summary>
        Orbit,

        /// <summary>
        /// 平行移動
        /// </summary>
        Track,

        /// <summary>
        /// ズーム（マウスで円を描く）
        /// </summary>
        Zoom,

        /// <summary>
        /// ズーム（マウスで矩形を描く）
        /// </summary>
        ZoomRectangle,

        /// <summary>
        /// 全体表示
        /// </summary>
        Fit
    }

    /// <summary>
    /// ViewZoomRectangle移動方法
    /// </summary>
    public enum ViewZoomRectangleType
    {
        /// <summary>
        /// 移動なし
        /// </summary>
        None,

        /// <summary>
        /// ズーム用矩形描画開始
        /// </summary>
        Start,

        /// <summary>
        /// ズーム用矩形の矩形が変化
        /// </summary>
        ChangeSize,

        /// <summary>
        /// ズーム用矩形の矩形が固定表示
        /// </summary>
        Fixed,

        /// <summary>
        /// ズーム用矩形描画終了
        /// </summary>
        End
    }
}
