// Stand-in for the Coding4Fun toolkit's MessagePrompt: Show opens the prompt on the console phone, which
// shows its body until the user answers ok or cancel; then Completed reports the answer.
using System;

namespace Coding4Fun.Phone.Controls
{
    public enum PopUpResult
    {
        Ok, Cancelled
    }

    public class PopUpEventArgs<T, TPopUpResult> : EventArgs
    {
        public TPopUpResult PopUpResult { get; internal set; }
    }

    public class MessagePrompt
    {
        /// <summary>
        /// The prompt that is open on the screen, if any.
        /// </summary>
        internal static MessagePrompt Opened { get; private set; }

        public object Body { get; set; }

        public bool IsCancelVisible { get; set; }

        public event EventHandler<PopUpEventArgs<string, PopUpResult>> Completed;

        public void Show()
        {
            Opened = this;
        }

        internal void Answer(PopUpResult result)
        {
            Opened = null;
            Completed?.Invoke(this, new PopUpEventArgs<string, PopUpResult> { PopUpResult = result });
        }
    }
}
