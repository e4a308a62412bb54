/*
 * Loads plug-in assemblies from the Plugins folder and keeps each IPlugin with its path in
 * _plugins. LoadAllPlugins first disposes the plug-ins already loaded, then loads every .dll. Each
 * plug-in's Initialize runs on its own background thread, and DisposeAllPlugins later calls
 * Dispose and raises the dispose event for each one. Both public methods take _lock, and a failure
 * in one file or plug-in is logged without stopping the others.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using robotManager.Helpful;
using wManager.Events;

namespace wManager.Plugin
{
    /// <summary>
    /// The plug-ins in Plugins\ beside the program: each .dll's IPlugin, initialized on a thread of
    /// its own (a plug-in's Initialize may run until its Dispose).
    /// </summary>
    public static class PluginsManager
    {
        /// <summary>
        /// LoadAllPlugins calls DisposeAllPlugins while it holds this lock; a C# lock can be taken
        /// again by the thread that holds it, so the nested lock does not block.
        /// </summary>
        private static readonly object _lock = new object();
        /// <summary>
        /// Keeps each plug-in's file path beside it, so the dispose event can report which file the
        /// plug-in came from.
        /// </summary>
        private static readonly List<KeyValuePair<string, IPlugin>> _plugins = new List<KeyValuePair<string, IPlugin>>();

        public static void LoadAllPlugins()
        {
            lock (_lock)
            {
                try
                {
                    // Disposing first means a reload never leaves the old instances running beside
                    // the new ones.
                    DisposeAllPlugins();
                    string folder = Path.Combine(Others.GetCurrentDirectory, "Plugins");
                    // A missing folder is not an error: nothing is loaded, and the plug-ins
                    // disposed above stay gone.
                    if (!Directory.Exists(folder))
                        return;
                    foreach (string path in Directory.GetFiles(folder, "*.dll"))
                        LoadPlugin(path);
                }
                catch (Exception e)
                {
                    Logging.WriteError("PluginsManager > LoadAllPlugins(): " + e, true);
                }
            }
        }

        /// <summary>
        /// Not loaded when a handler of PluginEvents.OnLoadPlugin cancels it.
        /// </summary>
        private static void LoadPlugin(string path)
        {
            try
            {
                string name = Path.GetFileNameWithoutExtension(path);
                if (PluginEvents.InvokeLoadPlugin(path))
                {
                    Logging.Write("Plugin " + name + " not loaded (cancelled).");
                    return;
                }
                // Only the first concrete type that implements IPlugin in each assembly is used,
                // and interfaces and abstract classes are skipped. GetTypes can throw for an
                // assembly whose types fail to load, and that lands in the catch below.
                Type type = Assembly.LoadFrom(path).GetTypes().FirstOrDefault(t => typeof(IPlugin).IsAssignableFrom(t) && !t.IsAbstract);
                if (type == null)
                {
                    Logging.WriteError("PluginsManager > LoadPlugin(string path): no IPlugin in " + path, false);
                    return;
                }
                var plugin = (IPlugin) Activator.CreateInstance(type);
                // Added before Initialize starts, so DisposeAllPlugins also reaches a plug-in
                // whose Initialize is still running.
                _plugins.Add(new KeyValuePair<string, IPlugin>(path, plugin));
                // A background thread, so a long Initialize does not keep the process alive; its
                // exceptions are logged here because the loader does not wait for it.
                new Thread(() =>
                {
                    try
                    {
                        plugin.Initialize();
                    }
                    catch (Exception e)
                    {
                        Logging.WriteError("PluginsManager > " + name + " Initialize(): " + e, true);
                    }
                }) { IsBackground = true, Name = "Plugin " + name }.Start();
                Logging.Write("Plugin " + name + " loaded.");
            }
            catch (Exception e)
            {
                Logging.WriteError("PluginsManager > LoadPlugin(string path): " + e, true);
            }
        }

        public static void DisposeAllPlugins()
        {
            lock (_lock)
            {
                foreach (var plugin in _plugins)
                {
                    try
                    {
                        // If Dispose throws, the dispose event for that plug-in is skipped, but
                        // the loop goes on.
                        plugin.Value.Dispose();
                        PluginEvents.InvokeDisposePlugin(plugin.Key);
                    }
                    catch (Exception e)
                    {
                        Logging.WriteError("PluginsManager > DisposeAllPlugins(): " + e, true);
                    }
                }
                // Cleared even when a Dispose failed, so each plug-in is disposed at most once.
                _plugins.Clear();
            }
        }
    }
}
