/*
 * Provides small WinForms helpers: one shared holder for a string-table path, an event handler
 * that copies the image of a control's Tag picture box into a target picture box, and a loader for
 * named images from the ModelSetting.Resources resources with an optional transparent color. The
 * helpers share no state.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using ModelSetting.Util;

namespace ModelSetting.Util
{
	public class StringTablePath
	{
		/// <summary>
		/// The instance is created on first call without locking, and every later call returns it,
		/// so all callers see one path.
		/// </summary>
		public static StringTablePath Instance()
		{
			if (m_instance == null)
			{
				m_instance = new StringTablePath();
			}

			return m_instance;
		}

		public void SetPath(string spath)
		{
			m_path = spath;
		}
		public string GetPath()
		{
			return m_path;
		}

		private StringTablePath()
		{
		}

		static StringTablePath m_instance = null;
		string m_path = @"StringTable.resx";
	}

	//テキストボックスにフォーカスが当たったときに，それに
	//関連付けられているピクチャボックスの画像をシャドウゾーンの図に表示させる．
	//関連付けはTagプロパティを使用する．
	public class ImageChanger : IDisposable
	{

		PictureBox m_pct;

		public ImageChanger(PictureBox pct)
		{
			this.m_pct = pct;
		}
		
		/// <summary>
		/// Unknown sender types, or a Tag that is not a PictureBox, leave the target image
		/// unchanged.
		/// </summary>
		public void Do(object sender, EventArgs e)
		{
			//テキストボックスだったとき．
			//関連付けられているピクチャボックスの画像を
			//表示する．
			TextBox txt = sender as TextBox; 
			if (txt != null)
			{
				// Selecting all the text lets typing replace the whole value.
				txt.SelectAll();
				PictureBox pct = txt.Tag as PictureBox;
				if(pct != null)
				{
					m_pct.Image = pct.Image;
				}

			}
			//ラジオボタンのとき．
			//関連付けられているピクチャボックスの画像を表示する．
			RadioButton rd = sender as RadioButton; 
			if (rd != null)
			{
				PictureBox pct = rd.Tag as PictureBox;
				if (pct != null)
				{
					m_pct.Image = pct.Image;
				}
			}

		}

		/// <summary>
		/// Nothing is released here, and the target picture box is not disposed.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	public class Resources
	{
		//指定の画像を名前で取得する．
		public static System.Drawing.Image GetImage(string name, System.Drawing.Color transparent)
		{
			//イメージを取得したら背景を透明にする．
			System.Drawing.Image im = new ResourceManager(@"ModelSetting.Resources", System.Reflection.Assembly.GetExecutingAssembly()).GetObject(name) as System.Drawing.Image;
			// Passing Color.Empty skips transparency, and an image that is not a Bitmap is
			// returned unchanged.
			if (im != null && transparent != Color.Empty)
			{
				Bitmap bmp = im as Bitmap;
				if (bmp != null)
				{
					bmp.MakeTransparent(transparent);
				}
			}
			return im;

		}


	}

}
