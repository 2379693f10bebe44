/*
 * Routes Trace output into the thread-safe TextBox: each Write appends to its Text, whose setter
 * hands off-thread changes to the UI thread, and WriteLine adds CRLF first.
 */
using System.Diagnostics;

namespace telmeren.Winforms.Controls.ThreadSafe
{
    /// <summary>
    /// Appends everything written to System.Diagnostics.Trace to a thread-safe TextBox.
    /// </summary>
    public class TextBoxTraceListener : TraceListener
    {
        readonly TextBox textBox;

        public TextBoxTraceListener(TextBox textBox)
        {
            this.textBox = textBox;
        }

        public override void Write(string message)
        {
            textBox.Text += message;
        }

        public override void WriteLine(string message)
        {
            Write(message + "\r\n");
        }
    }
}
