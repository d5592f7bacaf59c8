/*
 * Keeps the panel passed in and the IFormBinderWorkpiece sub-form held in m_sub_form, which
 * GetSubForm returns and which stays null until assigned. Dispose runs the empty virtual
 * Dispose(bool) and suppresses finalization.
 */
namespace ModelSetting
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Holds the host panel and its current IFormBinderWorkpiece sub-form (set by ShowSubForm).
    /// </summary>
    public partial class SubFormSwitcherWorkpiece : IDisposable
    {
        private Panel m_panel;
        private IFormBinderWorkpiece m_sub_form;

        public SubFormSwitcherWorkpiece(Panel panel)
        {
            this.m_panel = panel;
        }

        public IFormBinderWorkpiece GetSubForm()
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
