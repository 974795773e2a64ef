// Stand-in for the maker's UI library, which no registry serves: only what the program calls.
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace UIFrameworkUtils.Views
{
    /// <summary>
    /// The window shown while the program starts. Nothing closes it from outside, so it closes
    /// itself a short time after another window of the program shows; it is not topmost, so the
    /// main window opens over it.
    /// </summary>
    public class Splash : Window
    {
        #region Member Variables
        // Closes the window once the start has had its time
        private readonly DispatcherTimer m_timerClose;
        #endregion

        #region Constructor
        /// <summary>
        /// Builds the borderless window and starts the timer that closes it.
        /// </summary>
        public Splash()
        {
            WindowStyle = WindowStyle.None;
            ResizeMode = ResizeMode.NoResize;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            ShowInTaskbar = false;
            Width = 360;
            Height = 160;
            Content = new TextBlock { Text = "Loading...", FontSize = 18, HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center };

            m_timerClose = new DispatcherTimer { Interval = TimeSpan.FromSeconds(2) };
            m_timerClose.Tick += (p_sender, p_args) =>
            {
                // Closing the program's only window would end it (while a start check's message
                // box is open, say), so the splash waits until another window shows.
                if (Application.Current.Windows.Cast<Window>().Any(p_window => p_window != this && p_window.IsVisible))
                {
                    m_timerClose.Stop();
                    Close();
                }
            };
            m_timerClose.Start();
        }
        #endregion
    }
}
