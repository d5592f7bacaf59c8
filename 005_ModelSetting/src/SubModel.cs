#define DEBUG

namespace ModelSetting
{
	using System;
	using System.Diagnostics;
	using System.Windows.Forms;

	/// <summary>
	/// each sub-form class handle
	/// </summary>
	public enum ContainerMode
	{
		LIBRARY,
		TOOLING,
		SPINDLE,
		// LIBRARY as the library browser (PROGRAM) and the editors (NORMAL) name it
		PROGRAM = LIBRARY,
		NORMAL = LIBRARY,
		MODE_INTERACTIVE
	}

	/// <summary>
	/// SUB FORM INTERFACE
	/// </summary>
	public interface IDutyMessenger
	{
		/// <summary>
		/// アクティベート要求
		/// </summary>
		void SetDuty(object sender, System.EventArgs e);
		/// <summary>
		/// アクティベート解除
		/// </summary>
		void ClearDuty();
	}

	/// <summary>
	/// active sub form
	/// </summary>
	public class SubFormHost : IDisposable
	{
		/// <summary>
		/// Without a panel, ShowSubForm does nothing and GetSubForm keeps returning null.
		/// </summary>
		private Panel m_panel = null;
		private IFormBinderOtherTool	m_sub_form = null;

		public SubFormHost(Panel panel)
		{
			this.m_panel = panel;		//could be null
		}

		/// <summary>
		/// Returns null until a form is shown, and also when the shown form does not implement
		/// IFormBinderOtherTool.
		/// </summary>
		public IFormBinderOtherTool GetSubForm()
		{
			return this.m_sub_form;
		}

		/// <summary>
		/// Nothing is released here; the hosted forms stay owned by whoever created them.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
		}

		public void Dispose()
		{
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		}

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
			if(bt == null)
				{Debug.Assert(false); return;};
			if(bt.Checked == false)
				return;

			//get parent window
			Form nextform = bt.Tag as Form;
			// A non-form Tag asserts in debug and returns before the panel is cleared.
			if(nextform == null)
				{Debug.Assert(false); return;}

			//hide old window
			// Kept in the panel: a form taken out and added again gets new handles, and Mono then
			// stacks its group box over the fields beside it.
			foreach(Control old in m_panel.Controls)
				old.Hide();

			//show new window
			m_panel.Controls.Add(nextform);
			// The form is added before Show so it appears inside the panel rather than as its own
			// window.
			nextform.Show();

			//update internal parameters
			this.m_sub_form = nextform as IFormBinderOtherTool;
		}

	}//end class
}
