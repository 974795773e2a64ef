using System.Configuration;
using System.Reflection;
using Xunit;

// Every test here changes the one configuration of the test process, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OfficeRecovery.Tests
{
    /// <summary>
    /// Changes the ProductName setting that the code under test reads from ConfigurationManager.
    /// </summary>
    internal static class TestSettings
    {
        /// <summary>
        /// Sets the product name, or removes the setting for null. Mono, which runs these tests,
        /// parses the configuration file once and builds AppSettings from that copy on every read
        /// (RefreshSection does not reload it), so the setting is changed in that copy.
        /// </summary>
        internal static void SetProductName(string p_strProductName)
        {
            object l_configSystem = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            Configuration l_configuration = (Configuration)l_configSystem.GetType().GetProperty("Configuration", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(l_configSystem);
            l_configuration.AppSettings.Settings.Remove("ProductName");
            if (p_strProductName != null)
                l_configuration.AppSettings.Settings.Add("ProductName", p_strProductName);
        }
    }
}
