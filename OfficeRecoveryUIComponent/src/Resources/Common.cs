/*
 * Holds the shared log4net logger. The static constructor creates it, and each instance applies
 * the App.config XML configuration.
 */
using log4net;
using log4net.Config;

namespace OfficeRecoveryUIComponent.Resources
{
    class Common
    {
        internal static ILog LogFile;

        internal Common()
        {
            XmlConfigurator.Configure();
        }

        static Common()
        {
            LogFile = LogManager.GetLogger("OfficeRecovery");
        }
    }
}
