using Microsoft.Phone.Shell;
using System;
using System.Windows;

namespace My_Fitness_App.Logic {
    /// <summary>
    /// One shared indicator drives the system tray's busy state for all pages that use these calls.
    /// </summary>
    public static class ProgressHelper {
        private static ProgressIndicator _progressIndicator;
        public static void Show() {
            try {
                // Created and attached to the tray once; later calls only toggle IsIndeterminate.
                // A failed attach leaves the field empty, so the next call tries again.
                if (_progressIndicator == null) {
                    _progressIndicator = new Microsoft.Phone.Shell.ProgressIndicator();
                    _progressIndicator.IsVisible = true;
                    SystemTray.ProgressIndicator = _progressIndicator;
                }
                _progressIndicator.IsIndeterminate = true;
            } catch (Exception) {
                _progressIndicator = null;
            }
        }
        public static void Hide() {
            // Before any Show call the indicator is null and Hide does nothing.
            if (_progressIndicator != null) {
                _progressIndicator.IsIndeterminate = false;
            }
        }
    }
}
