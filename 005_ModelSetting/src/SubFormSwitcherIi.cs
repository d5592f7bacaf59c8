namespace ModelSetting
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Holds the host panel and its current IFormBinderCe sub-form (set by ShowSubForm).
    /// </summary>
    public partial class SubFormSwitcherIi : IDisposable
    {
        private Panel m_panel;
        private IFormBinderCe m_sub_form;

        public SubFormSwitcherIi(Panel panel)
        {
            this.m_panel = panel;
        }

        public IFormBinderCe GetSubForm()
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
