namespace ModelSetting
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Holds the host panel and its current IFormBinderChuck sub-form (set by ShowSubForm).
    /// </summary>
    public partial class SubFormSwitcherChuck : IDisposable
    {
        private Panel m_panel;
        private IFormBinderChuck m_sub_form;

        public SubFormSwitcherChuck(Panel panel)
        {
            this.m_panel = panel;
        }

        public IFormBinderChuck GetSubForm()
        {
            return this.m_sub_form;
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
