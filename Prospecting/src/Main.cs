using System;
using ProspectingBot;
using robotManager.Helpful;

/// <summary>
/// The Prospecting product, as Milling's Main: Start runs ProspectingLauncher, which prospects the
/// ProspectingList once and stops the product.
/// </summary>
public class Main : robotManager.Products.IProduct
{
    bool _isStarted;

    public void Initialize()
    {
        try
        {
            Logging.Write("[Prospecting] --> Loaded.");
        }
        catch (Exception e)
        {
            Logging.WriteError("Prospecting > Initialize(): " + e, true);
        }
    }

    public void Dispose()
    {
        try
        {
            Stop();
            Logging.Write("[Prospecting] --> Disabled.");
        }
        catch (Exception e)
        {
            Logging.WriteError("Prospecting > Dispose(): " + e, true);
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
            Logging.Status = "[Prospecting] --> Started.";
            // Started last: its thread may stop the product at once.
            ProspectingLauncher.StartProspecting();
        }
        catch (Exception e)
        {
            Logging.WriteError("Prospecting > Start(): " + e, true);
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
            Logging.Status = "[Prospecting] --> Stopped.";
        }
        catch (Exception e)
        {
            Logging.WriteError("Prospecting > Stop(): " + e, true);
        }
    }

    public bool IsStarted
    {
        get { return _isStarted; }
    }
}
