// Stand-in for the maker's UI library, which no registry serves: only what the program calls.
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace UIFrameworkUtils.Views
{
    /// <summary>
    /// Handles the user's stop of the work that a ProgressView shows.
    /// </summary>
    /// <param name="sender">the progress window.</param>
    public delegate void ProcessStoppedEventHandler(object sender);

    /// <summary>
    /// The values that a ProgressView shows. They may be set from a worker thread: the bindings
    /// carry the change to the window's thread.
    /// </summary>
    public class ProgressViewModel : INotifyPropertyChanged
    {
        #region Member Variables
        // Holds the item being worked on
        private string m_strProgressItem;
        // Holds the percentage done
        private int m_iProgressPercentage;
        #endregion

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The item being worked on, such as a file or folder path.
        /// </summary>
        public string ProgressItem
        {
            get { return m_strProgressItem; }
            set
            {
                m_strProgressItem = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("ProgressItem"));
            }
        }

        /// <summary>
        /// The percentage done, from 0 to 100.
        /// </summary>
        public int ProgressPercentage
        {
            get { return m_iProgressPercentage; }
            set
            {
                m_iProgressPercentage = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("ProgressPercentage"));
            }
        }
    }

    /// <summary>
    /// A window with the product name as title, a progress bar, the current item and a Stop
    /// button. The colours are not used.
    /// </summary>
    public class ProgressView : Window
    {
        #region Member Variables
        // Set once the window has closed
        private bool m_boolClosed;
        #endregion

        #region Constructor
        /// <summary>
        /// Builds the window and binds it to a new ModelReference.
        /// </summary>
        /// <param name="p_strThemeColor">the product's theme colour.</param>
        /// <param name="p_strTextColor">the text colour.</param>
        /// <param name="p_strProductName">the title of the window.</param>
        public ProgressView(string p_strThemeColor, string p_strTextColor, string p_strProductName)
        {
            ModelReference = new ProgressViewModel();
            DataContext = ModelReference;
            Title = p_strProductName;
            Width = 480;
            SizeToContent = SizeToContent.Height;
            ResizeMode = ResizeMode.NoResize;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;

            TextBlock l_textItem = new TextBlock { Margin = new Thickness(10), TextTrimming = TextTrimming.CharacterEllipsis };
            l_textItem.SetBinding(TextBlock.TextProperty, "ProgressItem");
            ProgressBar l_progressBar = new ProgressBar { Height = 20, Minimum = 0, Maximum = 100, Margin = new Thickness(10, 0, 10, 0) };
            l_progressBar.SetBinding(RangeBase.ValueProperty, "ProgressPercentage");
            Button l_buttonStop = new Button { Content = "Stop", Width = 80, Margin = new Thickness(10), HorizontalAlignment = HorizontalAlignment.Right };
            l_buttonStop.Click += (p_sender, p_args) => ProcessStopped?.Invoke(this);

            StackPanel l_panel = new StackPanel();
            l_panel.Children.Add(l_textItem);
            l_panel.Children.Add(l_progressBar);
            l_panel.Children.Add(l_buttonStop);
            Content = l_panel;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Raised with this window as sender when the user stops: the Stop button, or a close
        /// while Tag is not "Completed" (the caller sets that before each close of its own).
        /// </summary>
        public event ProcessStoppedEventHandler ProcessStopped;

        /// <summary>
        /// The values shown. A plain property, so worker threads may read it.
        /// </summary>
        public ProgressViewModel ModelReference { get; private set; }
        #endregion

        #region Methods
        /// <summary>
        /// Closes the window. The program's stop and completion handlers may both close it, so a
        /// window already closed is left as it is.
        /// </summary>
        public new void Close()
        {
            if (!m_boolClosed)
                base.Close();
        }

        /// <summary>
        /// A close not marked "Completed" is the user's stop. It is raised once the close is done,
        /// so a handler may call Close again.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            m_boolClosed = true;
            if (!"Completed".Equals(Tag))
                Dispatcher.BeginInvoke(new Action(() => ProcessStopped?.Invoke(this)));
        }
        #endregion
    }
}
