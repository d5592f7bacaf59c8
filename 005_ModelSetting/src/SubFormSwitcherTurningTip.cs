namespace ModelSetting
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Holds the host panel and its current IFormBinderTurningTip sub-form. m_sub_form starts null, so
    /// GetSubForm can return null.
    /// </summary>
    public partial class SubFormSwitcherTurningTip : IDisposable
    {
        private Panel m_panel;
        private IFormBinderTurningTip m_sub_form;
        
        public SubFormSwitcherTurningTip(Panel panel)
        {
            this.m_panel = panel;
        }

        private void ReleaseResources()
        {
        }

        public IFormBinderTurningTip GetSubForm()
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
