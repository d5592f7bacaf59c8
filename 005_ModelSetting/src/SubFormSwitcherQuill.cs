namespace ModelSetting
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Holds the host panel and its current IFormBinderQuill sub-form (set by ShowSubForm).
    /// </summary>
    public partial class SubFormSwitcherQuill : IDisposable
    {
        private Panel m_panel;
        private IFormBinderQuill m_sub_form;

        public SubFormSwitcherQuill(Panel panel)
        {
            this.m_panel = panel;
        }

        public IFormBinderQuill GetSubForm()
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
