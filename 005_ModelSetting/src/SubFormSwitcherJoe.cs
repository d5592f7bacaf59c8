namespace ModelSetting
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Holds the host panel and its current IFormBinderJoe sub-form (set by ShowSubForm).
    /// </summary>
    public partial class SubFormSwitcherJoe : IDisposable
    {
        private Panel m_panel;
        private IFormBinderJoe m_sub_form;

        public SubFormSwitcherJoe(Panel panel)
        {
            this.m_panel = panel;
        }

        public IFormBinderJoe GetSubForm()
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
