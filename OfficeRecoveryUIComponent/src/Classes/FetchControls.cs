/*
 * Holds one private static method that takes a name string, and its attribute stops the JIT from
 * inlining it.
 */
using System.Runtime.CompilerServices;
using System.Windows;


namespace OfficeRecoveryUIComponent.Classes
{
    internal static class FetchControls
    {
        #region Private Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void GetComponent(string p_strName)
        {
        }
        #endregion Private Methods
    }
}
