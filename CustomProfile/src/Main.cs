/*
 * Product entry point that drives the bot's lifecycle through IProduct. Initialize loads the
 * settings and makes sure the profile folder exists. Start runs the bot systems only after the
 * bootstrap accepts a profile, and Stop releases the profile and undoes them. Dispose goes through
 * Stop, and Settings lazily builds a single panel. Every failure is logged rather than rethrown,
 * and _isStarted holds the state that IsStarted reports.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Custom_Profile.Bot;
using robotManager.Helpful;
using robotManager.Products;
using wManager.Wow;

public class Main : IProduct
{
    public void Initialize()
    {
        try
        {
            CustomProfileSetting.Load();
            // CreateDirectory does nothing if the folder exists; the settings panel reads files
            // from it.
            Directory.CreateDirectory(Application.StartupPath + @"\Profiles\CustomPath");
            Logging.Status = ("Could not read Bot.xml profile.");
            Logging.Write("Could not read Bot.xml profile.");
        }
        catch (Exception e)
        {
            Logging.WriteError("Bot > private void InitializeProduct(): " + e, true);
        }
    }

    public void Dispose()
    {
        try
        {
            // Called whether or not Start ever succeeded.
            Stop();
            Logging.Status = ("Bot disabled.");
            Logging.Write("Bot disabled.");
        }
        catch (Exception e)
        {
            Logging.WriteError("Bot > public void Dispose(): " + e, true);
        }
    }

    public void Start()
    {
        try
        {
            // Set before the load, so IsStarted reads true while TryLoadProfile runs. It is
            // cleared again on failure or exception.
            _isStarted = true;
            if (ProfileLoader.ProfileBootstrap.TryLoadProfile())
            {
                // These steps run only after a profile has loaded; Stop undoes each one.
                wManager.Plugin.PluginsManager.LoadAllPlugins();
                wManager.BlackListSerializable.AddBlackListToWRobotSession();
                wManager.Wow.Bot.States.NPCScanState.LaunchNewThread();
                wManager.Wow.Helpers.ConfigWowForThisBot.ConfigWow();
                Logging.Status = ("Bot enabled.");
            }
            else
            {
                _isStarted = false;
            }
        }
        catch (Exception e)
        {
            _isStarted = false;
            Logging.WriteError("Bot > public void Start(): " + e, true);
        }
    }

    public void Stop()
    {
        try
        {
            // The profile is released before the flag is cleared and the systems are shut down.
            ProfileLoader.ProfileBootstrap.ReleaseProfile();
            _isStarted = false;
            wManager.Plugin.PluginsManager.DisposeAllPlugins();
            wManager.Wow.Bot.States.NPCScanState.StopThread();
            wManager.Wow.Helpers.ConfigWowForThisBot.ResetConfigWow();
            Logging.Status = ("Bot disabled.");
        }
        catch (Exception e)
        {
            Logging.WriteError("Bot > public void Stop(): " + e, true);
        }
    }

    /// <summary>
    /// Cached so every read of Settings returns the same panel instance.
    /// </summary>
    private SettingsUserControl _settingsUserControl;

    public System.Windows.Controls.UserControl Settings
    {
        get
        {
            try
            {
                if (_settingsUserControl == null)
                {
                    _settingsUserControl = new SettingsUserControl();
                }
                return _settingsUserControl;
            }
            catch (Exception e)
            {
                Logging.WriteError("Bot > public System.Windows.Controls.UserControl Settings: " + e, true);
            }
            // Reached only when building the panel threw.
            return null;
        }
    }

    private bool _isStarted;
    public bool IsStarted { get { return _isStarted; } }
}
