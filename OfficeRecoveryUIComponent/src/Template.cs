/*
 * Declares an empty class with a parameterless constructor that does nothing.
 */
namespace OfficeRecoveryUIComponent
{
    class Template
    {
        public Template()
        {
        }
    }
}
