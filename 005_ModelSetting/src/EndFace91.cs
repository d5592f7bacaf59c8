using System.Windows.Forms;
using System.Xml.Serialization;

namespace ModelSetting
{
    /// <summary>
    /// Transition Assyの指示書に出てくる形状のガイド
    /// </summary>
    public partial class EndFace91 : System.Windows.Forms.Form, IFormBinderGb
    { 
        /// <summary>
        /// Marshalled as one byte for interop callers.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool IsActiveControl()
        {
            foreach (Control ctrl in Controls)
            {
                // Pictures and labels lack tab stops, so only a focused text box counts.
                if ((ctrl.TabStop) && (this.ActiveControl == ctrl))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
