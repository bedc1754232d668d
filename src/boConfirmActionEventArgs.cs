/*
 * Event data carrying a message-box request: a number, message, buttons, icon and default button,
 * all readonly. Result is the only writable member, so a handler can store the chosen DialogResult
 * for the raiser to read afterwards.
 */
using System;
using System.Windows.Forms;

namespace MELDADEX.RMSPOP.Common
{
    /// <summary>
    /// Summary description for boConfirmActionEventArgs.
    /// </summary>
    /// 
    public class boConfirmActionEventArgs : EventArgs
    {
        public readonly string Number;
        public readonly string Message;
        public readonly MessageBoxButtons Buttons;
        public readonly MessageBoxIcon Icon;
        public readonly MessageBoxDefaultButton DefaultButton;
        private DialogResult _result;

        public boConfirmActionEventArgs(string number, string message, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, DialogResult result)
        {
            this.Number = number;
            this.Message = message;
            this.Buttons = buttons;
            this.Icon = icon;
            this.DefaultButton = defaultButton;
            // The passed result is the starting value, and it stays in place unless a handler
            // assigns Result.
            this._result = result;
        }

        /// <summary>
        /// This shorter form fixes the icon to Question and the default button to Button1.
        /// </summary>
        public boConfirmActionEventArgs(string number, string message, MessageBoxButtons buttons, DialogResult result)
        {
            this.Number = number;
            this.Message = message;
            this.Buttons = buttons;
            this.Icon = MessageBoxIcon.Question;
            this.DefaultButton = MessageBoxDefaultButton.Button1;
            this._result = result;
        }

        public DialogResult Result
        {
            get { return _result; }
            set { _result = value; }
        }
    }
}
