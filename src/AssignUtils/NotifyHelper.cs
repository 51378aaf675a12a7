using RfidDemo.Properties;
using System;
using System.Threading;
using System.Windows.Forms;

namespace RfidDemo.AssignUtils
{
    /// <summary>
    /// Initialize must be called on the UI thread before any Show method; until then they throw.
    /// </summary>
    public static class NotifyHelper
    {
        private static SynchronizationContext _uiContext;

        // Method to initialize and capture the UI thread context
        public static void Initialize()
        {
            // Must run on the UI thread after its synchronization context exists; if Current is
            // null here, every later notification throws.
            _uiContext = SynchronizationContext.Current; // Capture the current UI thread context
        }

        // Method to show the notification, ensuring it's called on the UI thread
        public static void ShowNotification(string title, string message, System.Drawing.Color msgColor, int milliSeconds)
        {
            if (_uiContext == null)
            {
                throw new InvalidOperationException("The UI thread context is not initialized.");
            }

            // If the current thread is not the UI thread, use SynchronizationContext to invoke the operation on the UI thread
            if (SynchronizationContext.Current != _uiContext)
            {
                // Send blocks the calling thread until the dialog closes, because ShowDialog below
                // is modal; the re-entered call then takes the else branch.
                _uiContext.Send((state) => ShowNotification(title, message, msgColor, milliSeconds), null);
            }
            else
            {
                // If it's the UI thread, show the NotifyForm
                NotifyForm notifyForm = new NotifyForm(title, message, msgColor, milliSeconds)
                {
                    TopMost = true
                };

                // Show the form as a dialog (modal)
                notifyForm.ShowDialog();
                notifyForm.Dispose();
            }
        }

        // Shortcut for success messages
        public static void ShowSuccessNotify(string message)
        {
            // Success closes after 0.7 seconds; fail and error stay for 1.5 seconds.
            ShowNotification("SUCCESS", message, System.Drawing.Color.Green, 700);
        }

        // Shortcut for fail messages
        public static void ShowFailNotify(string message)
        {
            ShowNotification("FAIL", message, System.Drawing.Color.Orange, 1500);
        }

        // Shortcut for error messages
        public static void ShowErrorNotify(string message)
        {
            ShowNotification("ERROR", message, System.Drawing.Color.Red, 1500);
        }
    }
}
