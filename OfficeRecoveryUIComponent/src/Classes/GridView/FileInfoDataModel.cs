namespace OfficeRecoveryUIComponent.Classes.GridView
{
    /// <summary>
    /// One file in the Add File window's list.
    /// </summary>
    public class FileInfoDataModel
    {
        /// <summary>
        /// Whether the file is handed on for repair.
        /// </summary>
        public bool Select { get; set; }

        /// <summary>
        /// The full path of the file.
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// The size of the file in KB.
        /// </summary>
        public long Size { get; set; }
    }
}
