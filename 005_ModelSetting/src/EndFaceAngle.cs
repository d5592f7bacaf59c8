using System.Windows.Forms;
using System.Xml.Serialization;

namespace ModelSetting
{
    /// <summary>
    /// デフォルト形状及び側面形状のガイド
    /// </summary>
    public partial class EndFaceAngle : System.Windows.Forms.Form, IFormBinderGb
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
