using System;
using System.Windows.Forms;

internal partial class Module1 {
    /// <summary>
    /// Hides the sub-forms embedded in the controls (and their children) before the owner is torn down.
    /// </summary>
    internal static void ResetControlVisibility(Control.ControlCollection controls)
    {
        foreach (Control control in controls)
        {
            if (control is Form)
                control.Visible = false;
            Module1.ResetControlVisibility(control.Controls);
        }
    }
}
