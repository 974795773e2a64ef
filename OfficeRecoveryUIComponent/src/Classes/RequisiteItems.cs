namespace OfficeRecoveryUIComponent.Classes
{
    /// <summary>
    /// One check of the Prerequisites window.
    /// </summary>
    public class RequisiteItems
    {
        /// <summary>
        /// What is checked.
        /// </summary>
        public string TaskItem { get; set; }

        /// <summary>
        /// Whether the check passed.
        /// </summary>
        public bool Status { get; set; }
    }
}
