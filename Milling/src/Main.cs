/*
 * Hooks the milling product into the bot host. Start prepares the session (plugins, blacklist, NPC
 * scan thread and game config) and then hands off to the worker thread. Stop undoes those same
 * steps, and Dispose runs Stop. Each entry point catches and logs its own exceptions, so no
 * failure reaches the host.
 */
using MillingLauncher;
using System;
using robotManager.Helpful;
using wManager.Wow.Bot.States;
using System.Windows;
using System.Windows.Controls;
using robotManager.Products;
using System.Windows.Forms;
using robotManager.FiniteStateMachine;

public class Main : robotManager.Products.IProduct
{
    /// <summary>
    /// Set at the top of Start and Stop, before any step that can throw, so IsStarted follows the
    /// last call even if that call then failed part way.
    /// </summary>
    bool _isStarted;

    public void Initialize()
    {
        try
        {
            Logging.Status = "[Milling] --> Loaded.";
            Logging.Write("[Milling] --> Loaded.");
        }
        catch (Exception e)
        {
            Logging.WriteError("Milling > Initialize(): " + e, true);
        }
    }

    public void Dispose()
    {
        try
        {
            // Stop is called here so the plugins, NPC scan thread and game config are released
            // even if the host disposes without stopping first.
            Stop();
            Logging.Status = "[Milling] --> Disabled.";
            Logging.Write("[Milling] --> Disabled.");
        }
        catch (Exception e)
        {
            Logging.WriteError("Milling > Dispose(): " + e, true);
        }
    }

    public void Start()
    {
        try
        {
            _isStarted = true;

            wManager.Plugin.PluginsManager.LoadAllPlugins();
            wManager.BlackListSerializable.AddBlackListToWRobotSession();
            wManager.Wow.Bot.States.NPCScanState.LaunchNewThread();
            wManager.Wow.Helpers.ConfigWowForThisBot.ConfigWow();

            Logging.Status = "[Milling] --> Started.";

            // The worker runs on its own thread, so Start returns while milling goes on. It starts
            // last, as it may stop the product at once.
            MillingRunner.StartWorker();
        }
        catch (Exception e)
        {
            Logging.WriteError("Milling > Start(): " + e, true);
        }
    }

    public void Stop()
    {
        try
        {
            _isStarted = false;

            wManager.Plugin.PluginsManager.DisposeAllPlugins();
            wManager.Wow.Bot.States.NPCScanState.StopThread();
            wManager.Wow.Helpers.ConfigWowForThisBot.ResetConfigWow();

            Logging.Status = "[Milling] --> Stopped.";
        }
        catch (Exception e)
        {
            Logging.WriteError("Milling > Stop(): " + e, true);
        }
    }

    public System.Windows.Controls.UserControl Settings
    { get { return null; } }

    public bool IsStarted
    { get { return _isStarted; } }
}
