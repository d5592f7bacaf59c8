namespace ModelSetting
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Same as the turning tip switcher, but typed to IFormBinderTurningToolWithoutTip. m_sub_form starts null, so GetSubForm
    /// can return null.
    /// </summary>
    public partial class SubFormSwitcherTurningToolWithoutTip : IDisposable
    {
        private Panel m_panel;
        private IFormBinderTurningToolWithoutTip m_sub_form;
        
        public SubFormSwitcherTurningToolWithoutTip(Panel panel)
        {
            this.m_panel = panel;
        }

        private void ReleaseResources()
        {
        }

        public IFormBinderTurningToolWithoutTip GetSubForm()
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
