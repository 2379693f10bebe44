using System;

namespace telmeren.Winforms.Controls.ThreadSafe
{
    /// <summary>
    /// A TextBox whose Text can be set from any thread: off the UI thread the change is passed to it.
    /// </summary>
    public class TextBox : System.Windows.Forms.TextBox
    {
        public override string Text
        {
            get { return base.Text; }
            set
            {
                if (InvokeRequired)
                    Invoke(new Action(() => base.Text = value));
                else
                    base.Text = value;
            }
        }
    }
}
