using System;
using System.Windows.Forms;

namespace ModelSetting
{
	/// <summary>
	/// Holds a panel and an IFormBinderHolder sub-form. ShowSubForm (MessengerForms.cs) sets m_sub_form,
	/// so GetSubForm returns null until a form is shown.
	/// </summary>
	public partial class SubFormHolder : IDisposable
	{
		private Panel			m_panel;
		private IFormBinderHolder	m_sub_form;

		#region IDisposable
		protected virtual void Dispose(bool disposing)
		{
		}
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
		#endregion
		#region Constructor
		public SubFormHolder(Panel panel)
		{
			this.m_panel	= panel;
		}
		#endregion
		#region Method
		private void Initialize()
		{
		}

		public IFormBinderHolder GetSubForm()
		{
			return m_sub_form;
		}
		#endregion
	}

	/// <summary>
	/// Same shape as SubFormHolder but typed to IFormBinderShankHolder. Callers such as HolderParameter use
	/// its result without a null check.
	/// </summary>
	public partial class ShankSubFormManager : IDisposable
	{
		private Panel			m_panel;
		private IFormBinderShankHolder	m_sub_form;

		#region IDisposable
		protected virtual void Dispose(bool disposing)
		{
		}
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
		#endregion
		#region Constructor
		public ShankSubFormManager(Panel panel)
		{
			this.m_panel	= panel;
		}
		#endregion
		#region Method
		private void Initialize()
		{
		}

		public IFormBinderShankHolder GetSubForm()
		{
			return m_sub_form;
		}
		#endregion
	}
}
