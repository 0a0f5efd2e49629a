namespace Global.GUIHelp
{
    /// <summary>
    /// Shows a short message through the program's toast window (FrmToast), which listens for
    /// EventId.Toast on the common bus slot.
    /// </summary>
    public class Toast
    {
        private Toast()
        {
        }

        public static void MakeText(string text)
        {
            App.Instance.AppEvent[0].CallEvent(null, new AppEventArgs(EventId.Toast, 0, EventState.Show, text, null));
        }
    }
}
