/*
 * Holds the dot-separated menu names under the "Helmet" prefix, built at compile time by joining
 * constants.
 */
namespace Zalvotia.Ics.Helmet.Web.Menus
{
    public class HelmetMenus
    {
        public const string Prefix = "Helmet";
        public const string Home = Prefix + ".Home";
        public const string HelmetClient = Prefix + ".HelmetClient";
        public const string HistoryReplay = Prefix + ".HistoryReplay";
        public const string HelmetArea = Prefix + ".HelmetArea";
        public const string HelmetAlarmRecord = Prefix + ".HelmetAlarmRecord";
        public const string HelmetClientSetting = Prefix + ".HelmetClientSetting";
        /// <summary>
        /// Nested prefix for forklift entries under Helmet, giving "Helmet.Forklift".
        /// </summary>
        public const string ForkliftPrefix = Prefix + ".Forklift";
        /// <summary>
        /// Built on ForkliftPrefix, so the value is "Helmet.Forklift.Client".
        /// </summary>
        public const string ForkliftClient = ForkliftPrefix + ".Client";
    }
}
