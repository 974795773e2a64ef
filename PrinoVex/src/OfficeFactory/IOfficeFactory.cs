using System.Runtime.CompilerServices;

namespace PrinoVex.OfficeFactory
{
    //Below class is used to create a reader instance based on type of office file
    //We can create instance based on type of office , like docx and pptx

    public abstract class IOfficeFactory
    {

        #region[IOfficeFactory.CreateInstance()]
        /// <summary>
        /// Protected, so only derived factories can construct this base.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected IOfficeFactory()
        {
        }

        /// <summary>
        /// Each derived factory decides which reader to build for the given file path, so callers
        /// depend only on IOfficeReader.
        /// </summary>
        public abstract PrinoVex.Office.IOffice.IOfficeReader CreateInstance(string p_strFilePath);
        #endregion

    }
}
