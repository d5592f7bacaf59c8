/*
 * Defines a plain 300 by 300 form with a component container, which Dispose releases before the
 * base form is disposed.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ModelSetting
{
    public class ToolingAssemblyBase : System.Windows.Forms.Form {

    /// <summary>
    /// 必要なデザイナ変数です。
    /// </summary>
        private System.ComponentModel.Container components;

    public ToolingAssemblyBase()
    {
        bool succeeded = false;
        try {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
            succeeded = true;
        } finally {
            // Frees the partly built form if InitializeComponent throws, so the exception does not
            // leave an undisposed window behind.
            if (!succeeded) {
                base.Dispose(true);
            }
        }

            }
    
    private void DisposeComponents()
    {
      if (components != null) {
        components.Dispose();
      }
    }

        private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.Size = new System.Drawing.Size(300, 300);
      this.Text = "ToolingAssemblyBase";
      this.Padding = new global::System.Windows.Forms.Padding(0);
      this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
    }

        protected override void Dispose(bool disposing)
    {
      // When called from a finalizer, disposing is false and managed components are skipped.
      if (disposing) {
        try {
              DisposeComponents();
        } finally {
          base.Dispose(true);
        }
      }
      else {
        base.Dispose(false);
      }
    }

    }
}
