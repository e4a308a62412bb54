/*
 * Host-facing product entry point that loads party settings, starts and stops the bot, and
 * supplies a settings panel. Initialize loads PartySetting, and Start then launches the bot and,
 * only if that succeeds, loads plugins, adds the blacklist, starts the NPC scan thread and
 * configures the game. Stop runs the teardown counterparts, and Dispose calls Stop. The
 * _isLaunched flag is shared by Start and Stop and read through IsStarted. Every method logs
 * exceptions instead of rethrowing them.
 */
using System;
using System.Windows.Controls;
using BotControl;
using Party;
using Party.Bot;
using robotManager.Helpful;
using robotManager.Products;
using wManager.Plugin;

public class Main : IProduct
{
    private SettingsUserControl _settingsUserControl;
    private bool _isLaunched;

    public void Initialize()
    {
        try
        {
            PartySetting.Load();
            Logging.Status = "Party wManager 1.0.0 Loaded.";
            Logging.Write("Party wManager 1.0.0 Loaded.");
        }
        catch (Exception e)
        {
            Logging.WriteError("Party Initialize(): " + e, true);
        }
    }

    public void Dispose()
    {
        try
        {
            Stop();
            Logging.Status = "Party wManager 1.0.0 Unloaded.";
            Logging.Write("Party wManager 1.0.0 Unloaded.");
        }
        catch (Exception e)
        {
            Logging.WriteError("Party Dispose(): " + e, true);
        }
    }

    public void Start()
    {
        try
        {
            // The flag is raised before StartBot, so IsStarted already reads true while the launch
            // runs. It is lowered again if StartBot returns false or throws.
            _isLaunched = true;
            if (BotLauncher.StartBot())
            {
                // The plugin, blacklist, NPC scan and game config steps run only after a
                // successful StartBot. Stop undoes each of them.
                PluginsManager.LoadAllPlugins();
                wManager.BlackListSerializable.AddBlackListToWRobotSession();
                wManager.Wow.Bot.States.NPCScanState.LaunchNewThread();
                wManager.Wow.Helpers.ConfigWowForThisBot.ConfigWow();
                Logging.Status = "Party started.";
                Logging.Write("Party started.");
            }
            else
            {
                Logging.Status = "Unable to load the class. Check a product with same support for your wManagerSetting";
                Logging.Write("Unable to load the class. Check a product with same support for your wManagerSetting");
                _isLaunched = false;
            }
        }
        catch (Exception e)
        {
            Logging.WriteError("bgbot.Start(): " + e, true);
            _isLaunched = false;
        }
    }

    public void Stop()
    {
        try
        {
            BotLauncher.StopBot();
            _isLaunched = false;
            PluginsManager.DisposeAllPlugins();
            wManager.Wow.Bot.States.NPCScanState.StopThread();
            wManager.Wow.Helpers.ConfigWowForThisBot.ResetConfigWow();
            Logging.Status = "Party stopped.";
            Logging.Write("Party stopped.");
        }
        catch (Exception e)
        {
            Logging.WriteError("bGBot.Stop(): " + e, true);
        }
    }

    public UserControl Settings
    {
        get
        {
            try
            {
                // The control is built on first access and the same instance is returned
                // afterwards. If its constructor throws, the error is logged and null is returned.
                if (_settingsUserControl == null)
                {
                    _settingsUserControl = new SettingsUserControl();
                }
                return _settingsUserControl;
            }
            catch (Exception e)
            {
                Logging.WriteError("party_wmanager.Settings" + e, true);
            }
            return null;
        }
    }

    public bool IsStarted
    {
        get
        {
            return _isLaunched;
        }
    }
}
