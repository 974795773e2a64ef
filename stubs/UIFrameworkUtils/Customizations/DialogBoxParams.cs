// Stand-in for the maker's UI library, which no registry serves: only what the program calls.
namespace UIFrameworkUtils.Customizations
{
    /// <summary>
    /// The icon of a dialog box.
    /// </summary>
    public enum DialogBoxLevel
    {
        Information,
        Warning
    }

    /// <summary>
    /// The buttons of a dialog box.
    /// </summary>
    public enum DialogBoxType
    {
        OK,
        YesNo
    }

    /// <summary>
    /// How DialogBox.ShowAlert shows a message.
    /// </summary>
    public class DialogBoxParams
    {
        /// <summary>
        /// The icon shown beside the message.
        /// </summary>
        public DialogBoxLevel Level { get; set; }

        /// <summary>
        /// The buttons the user answers with.
        /// </summary>
        public DialogBoxType Mode { get; set; }
    }
}
