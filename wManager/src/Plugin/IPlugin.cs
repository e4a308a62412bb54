namespace wManager.Plugin
{
    ///<summary>
    ///Provides a basic interface for plugin management
    ///</summary>
    public interface IPlugin
    {
        void Initialize();
        /// <summary>
        /// Not IDisposable, so a using block cannot release an IPlugin.
        /// </summary>
        void Dispose();
        void Settings();
    }
}
