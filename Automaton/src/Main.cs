using System;
using Automaton.Bot;
using Automaton.Controllers;
using robotManager.Helpful;
using robotManager.Products;
using wManager.Plugin;

/// <summary>
/// The Automaton product: Start runs BotController's engine, from the settings loaded at
/// Initialize, and then the plug-ins.
/// </summary>
public class Main : IProduct
{
    private bool _isStarted;

    public void Initialize()
    {
        try
        {
            AutomatonSetting.Load();
            Logging.Write("[Automaton] Loaded.");
        }
        catch (Exception e)
        {
            Logging.WriteError("Automaton > Initialize(): " + e, true);
        }
    }

    public void Dispose()
    {
        try
        {
            Stop();
            Logging.Write("[Automaton] Disposed.");
        }
        catch (Exception e)
        {
            Logging.WriteError("Automaton > Dispose(): " + e, true);
        }
    }

    public void Start()
    {
        try
        {
            _isStarted = true;
            if (BotController.StartBot())
            {
                PluginsManager.LoadAllPlugins();
                wManager.BlackListSerializable.AddBlackListToWRobotSession();
                wManager.Wow.Bot.States.NPCScanState.LaunchNewThread();
                wManager.Wow.Helpers.ConfigWowForThisBot.ConfigWow();
                Logging.Status = "[Automaton] Started.";
            }
            else
                _isStarted = false;
        }
        catch (Exception e)
        {
            _isStarted = false;
            Logging.WriteError("Automaton > Start(): " + e, true);
        }
    }

    public void Stop()
    {
        try
        {
            BotController.StopBot();
            _isStarted = false;
            PluginsManager.DisposeAllPlugins();
            wManager.Wow.Bot.States.NPCScanState.StopThread();
            wManager.Wow.Helpers.ConfigWowForThisBot.ResetConfigWow();
            Logging.Status = "[Automaton] Stopped.";
        }
        catch (Exception e)
        {
            Logging.WriteError("Automaton > Stop(): " + e, true);
        }
    }

    public bool IsStarted
    {
        get { return _isStarted; }
    }
}
