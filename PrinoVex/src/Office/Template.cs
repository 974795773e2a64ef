/*
 * Declares an internal Template class with no state, whose only member is an empty constructor.
 */
using log4net;
using System.Runtime.CompilerServices;
using PrinoVex.Office.IOffice;

namespace PrinoVex.Office
{
    internal class Template
    {
        #region[Template()]
        /// <summary>
        /// NoInlining stops the JIT from inlining this constructor into its callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Template()
        {
        }
        #endregion
    }
}
