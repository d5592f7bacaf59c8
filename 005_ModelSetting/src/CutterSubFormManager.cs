/*
 * Keeps the panel passed to its constructor and the current cutter sub-form, which GetSubForm
 * returns as is; Dispose() runs the virtual Dispose(bool), which does nothing here, and then
 * suppresses finalization.
 */
using System;
using System.Windows.Forms;

namespace ModelSetting
{
    // フォームマネージャ 
    public partial class CutterSubFormManager : IDisposable
    {
        // フォーム宣言
        private Panel						m_panel;
        /// <summary>
        /// Set by ShowSubForm (MessengerForms.cs); null until a form is shown.
        /// </summary>
        private IFormBinderCutter		        m_sub_form;

        //----------------------------------
        // デストラクタ
        //----------------------------------
        protected virtual void Dispose(bool disposing)
        {
        }
        //----------------------------------
        public void Dispose()
        //----------------------------------        
        {
            Dispose(true);
            // Finalization is suppressed only after Dispose(true) has run, so the object's cleanup
            // is never repeated by the runtime.
            GC.SuppressFinalize(this);
        }
        //----------------------------------
        public CutterSubFormManager(Panel panel)
        //----------------------------------
        {
            this.m_panel = panel;
        }
        //----------------------------------
        private void ResetState()
        //----------------------------------
        {}

        
        //----------------------------------
        public IFormBinderCutter GetSubForm()
        //----------------------------------
        {
            // Gives back null until the field has been assigned.
            return 	this.m_sub_form;
        }
    }
}
