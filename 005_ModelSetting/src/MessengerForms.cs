#define DEBUG

namespace ModelSetting
{
	using System;
	using System.Diagnostics;
	using System.Windows.Forms;

	public partial class SubFormSwitcherJoe : IDisposable
	{
		/// <summary>
		/// ユーザ側で表示モデルを切り替える
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void ShowSubForm(object sender, System.EventArgs e)
		{
			//Query
			if(this.m_panel==null)
				return;

			//get sender
			RadioButton bt = sender as RadioButton;
			// Only radio buttons are expected as senders; anything else asserts in debug builds
			// and is ignored.
			if(bt == null)
				{Debug.Assert(false); return;};
			// CheckedChanged fires for the button being cleared too; acting only on the checked
			// one stops the panel from being swapped twice.
			if(bt.Checked == false)
				return;

			//get parent window
			Form nextform = bt.Tag as Form;
			// The button's Tag must hold the sub-form to show; a missing or non-form Tag asserts
			// and leaves the panel unchanged.
			if(nextform == null)
				{Debug.Assert(false); return;}

			//hide old window
			m_panel.Controls.Clear();

			//show new window
			m_panel.Controls.Add(nextform);
			// Clear removes the old form from the panel without disposing it, so it can be shown
			// again when its button is rechecked.
			nextform.Show();

			//update internal parameters
			this.m_sub_form = nextform as IFormBinderJoe;
		}
	}

	public partial class SubFormSwitcherChuck : IDisposable
	{
		/// <summary>
		/// ユーザ側で表示モデルを切り替える
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void ShowSubForm(object sender, System.EventArgs e)
		{
			//Query
			if(this.m_panel==null)
				return;

			//get sender
			RadioButton bt = sender as RadioButton;
			// Same switching rules as the other switchers; only the binder type stored at the end
			// differs.
			if(bt == null)
				{Debug.Assert(false); return;};
			if(bt.Checked == false)
				return;

			//get parent window
			Form nextform = bt.Tag as Form;
			if(nextform == null)
				{Debug.Assert(false); return;}

			//hide old window
			m_panel.Controls.Clear();

			//show new window
			m_panel.Controls.Add(nextform);
			nextform.Show();

			//update internal parameters
			this.m_sub_form = nextform as IFormBinderChuck;
		}
	}

	public partial class SubFormHolder : IDisposable
	{
		/// <summary>
		/// ユーザ側で表示モデルを切り替える
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void ShowSubForm(object sender, System.EventArgs e)
		{
			//Query
			if(this.m_panel==null)
				return;

			//get sender
			RadioButton bt = sender as RadioButton;
			// Same switching rules as the other switchers; only the binder type stored at the end
			// differs.
			if(bt == null)
				{Debug.Assert(false); return;};
			if(bt.Checked == false)
				return;

			//get parent window
			Form nextform = bt.Tag as Form;
			if(nextform == null)
				{Debug.Assert(false); return;}

			//hide old window
			m_panel.Controls.Clear();

			//show new window
			m_panel.Controls.Add(nextform);
			nextform.Show();

			//update internal parameters
			this.m_sub_form = nextform as IFormBinderHolder;
		}
	}

	public partial class ShankSubFormManager : IDisposable
	{
		/// <summary>
		/// ユーザ側で表示モデルを切り替える
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void ShowSubForm(object sender, System.EventArgs e)
		{
			//Query
			if(this.m_panel==null)
				return;

			//get sender
			RadioButton bt = sender as RadioButton;
			// Same switching rules as the other switchers; only the binder type stored at the end
			// differs.
			if(bt == null)
				{Debug.Assert(false); return;};
			if(bt.Checked == false)
				return;

			//get parent window
			Form nextform = bt.Tag as Form;
			if(nextform == null)
				{Debug.Assert(false); return;}

			//hide old window
			m_panel.Controls.Clear();

			//show new window
			m_panel.Controls.Add(nextform);
			nextform.Show();

			//update internal parameters
			this.m_sub_form = nextform as IFormBinderShankHolder;
		}
	}

	public partial class CutterSubFormManager : IDisposable
	{
		/// <summary>
		/// ユーザ側で表示モデルを切り替える
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void ShowSubForm(object sender, System.EventArgs e)
		{
			//Query
			if(this.m_panel==null)
				return;

			//get sender
			RadioButton bt = sender as RadioButton;
			// Same switching rules as the other switchers; only the binder type stored at the end
			// differs.
			if(bt == null)
				{Debug.Assert(false); return;};
			if(bt.Checked == false)
				return;

			//get parent window
			Form nextform = bt.Tag as Form;
			if(nextform == null)
				{Debug.Assert(false); return;}

			//hide old window
			m_panel.Controls.Clear();

			//show new window
			m_panel.Controls.Add(nextform);
			nextform.Show();

			//update internal parameters
			this.m_sub_form = nextform as IFormBinderCutter;
		}
	}

	public partial class SubFormSwitcherWorkpiece : IDisposable
	{
		/// <summary>
		/// ユーザ側で表示モデルを切り替える
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void ShowSubForm(object sender, System.EventArgs e)
		{
			//Query
			if(this.m_panel==null)
				return;

			//get sender
			RadioButton bt = sender as RadioButton;
			// Same switching rules as the other switchers; only the binder type stored at the end
			// differs.
			if(bt == null)
				{Debug.Assert(false); return;};
			if(bt.Checked == false)
				return;

			//get parent window
			Form nextform = bt.Tag as Form;
			if(nextform == null)
				{Debug.Assert(false); return;}

			//hide old window
			m_panel.Controls.Clear();

			//show new window
			m_panel.Controls.Add(nextform);
			nextform.Show();

			//update internal parameters
			this.m_sub_form = nextform as IFormBinderWorkpiece;
		}
	}

	public partial class SubFormSwitcherQuill : IDisposable
	{
		/// <summary>
		/// ユーザ側で表示モデルを切り替える
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void ShowSubForm(object sender, System.EventArgs e)
		{
			//Query
			if(this.m_panel==null)
				return;

			//get sender
			RadioButton bt = sender as RadioButton;
			// Same switching rules as the other switchers; only the binder type stored at the end
			// differs.
			if(bt == null)
				{Debug.Assert(false); return;};
			if(bt.Checked == false)
				return;

			//get parent window
			Form nextform = bt.Tag as Form;
			if(nextform == null)
				{Debug.Assert(false); return;}

			//hide old window
			m_panel.Controls.Clear();

			//show new window
			m_panel.Controls.Add(nextform);
			nextform.Show();

			//update internal parameters
			this.m_sub_form = nextform as IFormBinderQuill;
		}
	}

	public partial class SubFormSwitcherTurningTip : IDisposable
	{
		/// <summary>
		/// ユーザ側で表示モデルを切り替える
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void ShowSubForm(object sender, System.EventArgs e)
		{
			//Query
			if(this.m_panel==null)
				return;

			//get sender
			RadioButton bt = sender as RadioButton;
			// Same switching rules as the other switchers; only the binder type stored at the end
			// differs.
			if(bt == null)
				{Debug.Assert(false); return;};
			if(bt.Checked == false)
				return;

			//get parent window
			Form nextform = bt.Tag as Form;
			if(nextform == null)
				{Debug.Assert(false); return;}

			//hide old window
			m_panel.Controls.Clear();

			//show new window
			m_panel.Controls.Add(nextform);
			nextform.Show();

			//update internal parameters
			this.m_sub_form = nextform as IFormBinderTurningTip;
		}
	}

	public partial class SubFormSwitcherTurningToolWithoutTip : IDisposable
	{
		/// <summary>
		/// ユーザ側で表示モデルを切り替える
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void ShowSubForm(object sender, System.EventArgs e)
		{
			//Query
			if(this.m_panel==null)
				return;

			//get sender
			RadioButton bt = sender as RadioButton;
			// Same switching rules as the other switchers; only the binder type stored at the end
			// differs.
			if(bt == null)
				{Debug.Assert(false); return;};
			if(bt.Checked == false)
				return;

			//get parent window
			Form nextform = bt.Tag as Form;
			if(nextform == null)
				{Debug.Assert(false); return;}

			//hide old window
			m_panel.Controls.Clear();

			//show new window
			m_panel.Controls.Add(nextform);
			nextform.Show();

			//update internal parameters
			this.m_sub_form = nextform as IFormBinderTurningToolWithoutTip;
		}
	}
}
