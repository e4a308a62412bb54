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
            ProspectingLauncher.StartProspecting();
            _isStarted = true;
            wManager.Plugin.PluginsManager.LoadAllPlugins();
            Logging.Status = "[Prospecting] --> Started.";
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
