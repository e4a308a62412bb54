using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using robotManager.Helpful;
using Xunit;

namespace Bot.Tests.CustomProfile
{
    /// <summary>
    /// The product's Main holds a WPF panel and cannot load under Mono: its job runs from what
    /// Main.Start and Main.Stop call, ProfileBootstrap in bin/Products/CustomProfile.dll.
    /// </summary>
    public class CustomProfileTests
    {
        private static readonly Assembly Product = Assembly.LoadFrom(Path.Combine(Others.GetCurrentDirectory, "Products", "CustomProfile.dll"));

        private static object Call(string type, string method)
        {
            return Product.GetType(type).GetMethod(method, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, null);
        }

        private static object CurrentSetting
        {
            get { return Product.GetType("Custom_Profile.Bot.CustomProfileSetting").GetProperty("CurrentSetting").GetValue(null); }
        }

        private static string ProfileName
        {
            get { return (string) CurrentSetting.GetType().GetField("ProfileName").GetValue(CurrentSetting); }
        }

        /// <summary>
        /// As Main.Initialize loads the settings and the panel stores the name the user picks.
        /// </summary>
        private static void SelectProfile(string name)
        {
            Call("Custom_Profile.Bot.CustomProfileSetting", "Load");
            CurrentSetting.GetType().GetField("ProfileName").SetValue(CurrentSetting, name);
            CurrentSetting.GetType().GetMethod("Save", Type.EmptyTypes).Invoke(CurrentSetting, null);
        }

        /// <summary>
        /// Writes the profile into Profiles\CustomPath (the folder Main.Initialize makes and the
        /// panel lists) and selects it by the name the panel lists, "\" and the file's name.
        /// </summary>
        private static void WriteProfile(string fileName, string code)
        {
            string folder = Path.Combine(Others.GetCurrentDirectory, "Profiles", "CustomPath");
            Directory.CreateDirectory(folder);
            System.IO.File.WriteAllText(Path.Combine(folder, fileName), code);
            SelectProfile(@"\" + fileName);
        }

        /// <summary>
        /// Runs TryLoadProfile on a thread of its own, closes the message box it shows and returns
        /// the box's text (Mono's MessageBoxForm keeps it in msgbox_text).
        /// </summary>
        private static string TryLoadProfileClosingItsMessageBox()
        {
            var thread = new Thread(() => Assert.False((bool) Call("ProfileLoader.ProfileBootstrap", "TryLoadProfile")));
            thread.Start();
            Assert.True(SpinWait.SpinUntil(() => Application.OpenForms.Count > 0, 20000));
            Form box = Application.OpenForms[0];
            string text = (string) box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
            box.Invoke(new Action(box.Close));
            Assert.True(thread.Join(5000));
            return text;
        }

        private static string CaptureLog(Action action)
        {
            using (var output = new ConsoleCapture())
            {
                action();
                return output.Text;
            }
        }

        [Fact]
        public void TheSelectedProfileIsCompiledAndPulsesInTheGameUntilReleased()
        {
            GameWorld.Start(@"
<Me Name='Hero'>
  <Spell Id='133' Name='Fireball' />
  <Bag Slots='16'><Item Entry='6948' Name='Hearthstone' /></Bag>
</Me>".Replace('\'', '"'));
            WriteProfile("PulseProfile.cs", @"using System.Threading;
using robotManager.Helpful;
using wManager.Wow.Helpers;

public class CustomProfile : Custom_Profile.ICustomProfile
{
    private volatile bool _running = true;

    public void Pulse()
    {
        while (_running)
        {
            ItemsManager.UseItem(""Hearthstone"");
            new Spell(""Fireball"", false).Cast();
            Thread.Sleep(100);
        }
        Logging.Write(""PulseProfile ended."");
    }

    public void Dispose()
    {
        _running = false;
    }
}");
            string log;
            using (var output = new ConsoleCapture())
            {
                // A profile that does not compile would wait on its error box: the test fails instead.
                var load = Task.Run(() => Call("ProfileLoader.ProfileBootstrap", "TryLoadProfile"));
                Assert.True(load.Wait(30000) && (bool) load.Result);
                // The pulse thread uses the item, then casts: once the cast is seen, both are.
                SpinWait.SpinUntil(() => output.Text.Contains("[Game] cast Fireball"), 10000);
                Call("ProfileLoader.ProfileBootstrap", "ReleaseProfile");
                SpinWait.SpinUntil(() => output.Text.Contains("PulseProfile ended."), 5000);
                log = output.Text;
            }
            Assert.Contains("[Game] use Hearthstone", log);
            Assert.Contains("[Game] cast Fireball", log);
            Assert.Contains("PulseProfile ended.", log);
        }

        [Fact]
        public void AMissingProfileShowsTheMessageAndAsksForSettings()
        {
            GameWorld.Start("<Me Name=\"Hero\" />");
            SelectProfile(@"\NoSuchProfile.cs");
            string text = null;
            string log = CaptureLog(() => text = TryLoadProfileClosingItsMessageBox());
            Assert.Equal("Please check form and load a valid profile.", text);
            Assert.Contains("needs its settings", log);
        }

        [Fact]
        public void AProfileThatDoesNotCompileReportsItsErrors()
        {
            GameWorld.Start("<Me Name=\"Hero\" />");
            WriteProfile("BrokenProfile.cs", "public class CustomProfile : Custom_Profile.ICustomProfile { public void Pulse() { undefinedCall(); } public void Dispose() { } }");
            string text = null;
            string log = CaptureLog(() => text = TryLoadProfileClosingItsMessageBox());
            Assert.Contains("undefinedCall", text);
            Assert.Contains("[E]", log);
            Assert.Contains("undefinedCall", log);
        }

        [Fact]
        public void TheSavedProfileNameSurvivesLoading()
        {
            GameWorld.Start("<Me Name=\"Keeper\" />");
            SelectProfile(@"Profiles\CustomPath\Kept.cs");
            Call("Custom_Profile.Bot.CustomProfileSetting", "Load");
            Call("Custom_Profile.Bot.CustomProfileSetting", "Load");
            Assert.Equal(@"Profiles\CustomPath\Kept.cs", ProfileName);
        }
    }
}
