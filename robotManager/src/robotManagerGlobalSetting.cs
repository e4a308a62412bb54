/*
 * Stores global manager options as serializable public fields on a partial class extending
 * Settings.
 */
using System;
using System.Windows.Forms;
using robotManager.Helpful;


namespace robotManager
{
    /// <summary>
    /// Main setting
    /// </summary>
    [Serializable]
    public partial class robotManagerGlobalSetting : robotManager.Helpful.Settings
    {
        /// <summary>
        /// Static, so it is not serialized with the instance fields.
        /// </summary>
        static private object _lock;
        static private robotManagerGlobalSetting _instance;
        /// <summary>
        /// Defaults to January 1 of year 100 rather than DateTime.MinValue.
        /// </summary>
        public DateTime InstallDateTime = new DateTime(100, 1, 1);
        public bool navigatorCb;
        public bool debugCb;
        public bool SendErrorCb;
    }
}
