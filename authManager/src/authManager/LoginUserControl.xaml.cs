/*
 * Builds the login page: a language drop-down filled from translation files next to the
 * executable, a launch button that asks for a key and waits for the login server, and a start from
 * the command line. LoginCompleter sets up the language and the translated captions, and runs
 * again each time the selection changes. The chosen language is kept in lastlanguage.txt between
 * runs. GiveAccess blocks the UI thread until LoginServer reports it is connected, but keeps the
 * window drawing while it waits.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using robotManager;
using robotManager.Helpful;
using System.IO;
using System.Threading;
using System.Windows.Threading;
using Application = System.Windows.Forms.Application;

namespace authManager
{
    public partial class LoginUserControl : UserControl
    {
        /// <summary>
        /// Passed unchanged to LoginServer.BeginLogin, so whoever hosts this control must set it
        /// before the launch button is used.
        /// </summary>
        public string ProductName = ""; // Product name

        // Loading the page
        public LoginUserControl()
        {
            InitializeComponent();// indispensable
            LoginCompleter();
        }

        #region Completion of the graphic components of the page

        /// <summary>
        /// Safe to call again: it clears the drop-down first, and the caller removes the
        /// SelectionChanged handler beforehand so the handler is added only once.
        /// </summary>
        private void LoginCompleter()
        {
            string lastSelected;

            //Init Dropdown Langue
            comboBoxLangue.Items.Clear();
            comboBoxLangue.Items.Add("English");
            // Drops the last four characters of each file found, so a four-character extension is
            // removed and the entry shows the bare language name.
            foreach (string path in Others.GetFilesDirectory(Application.StartupPath + @"\Langue\", "*" + Translate._poFileExtension))
                comboBoxLangue.Items.Add(path.Remove(path.Length - 1 - 3));

            // Choose the active language
            lastSelected = "";
            // A saved choice is used only if its file still exists in the Langue folder, so a
            // deleted language falls back to the default.
            if (Others.ExistFile(Application.StartupPath + @"\lastlanguage.txt"))
            {
                string lastFile = Others.ReadFile(Application.StartupPath + @"\lastlanguage.txt", false);
                if (!String.IsNullOrEmpty(lastFile) &&
                    Others.ExistFile(Application.StartupPath + @"\Langue\" + lastFile))
                {
                    lastSelected = lastFile;
                }
            }
            else
            {
                Directory.CreateDirectory(Application.StartupPath + @"\Langue"); //If doesnt exist, create directory
                // On the first run, tries a file named after the current culture's display name; a
                // match is saved so later runs skip this step.
                string cultureFile = CultureInfo.CurrentCulture.DisplayName + Translate._poFileExtension;
                if (Translate.Load(cultureFile))
                {
                    Others.WriteFile(Application.StartupPath + @"\lastlanguage.txt", cultureFile);
                    lastSelected = cultureFile;
                }
                else
                {
                    //If bug, delete lastselected and load by default
                    Others.WriteFile(Application.StartupPath + @"\lastlanguage.txt", "");
                }
            }

            // Translate.Reset restores the built-in text. This happens when English is chosen,
            // because no English file is listed, unless one has been added to the Langue folder.
            if (!String.IsNullOrWhiteSpace(lastSelected))
                Translate.Load(lastSelected);
            else
                Translate.Reset();

            // Done before the handler is attached, so choosing the item here does not fire
            // ComboBoxLangue_SelectionChanged.
            if (lastSelected.Contains(Translate._poFileExtension))
                comboBoxLangue.SelectedItem = lastSelected.Remove(lastSelected.Length - 1 - 3);

            // Events for Dropdown Langue
            comboBoxLangue.SelectionChanged += ComboBoxLangue_SelectionChanged;

            textBlockLaunchBot.Text = Translate.Get(@"Launch Bot");
            buttonLaunchBot.ToolTip = Translate.Get(@"Launch Bot");
            textRefresh.Text = Translate.Get(@"Refresh");
            buttonRefresh.ToolTip = Translate.Get(@"Refresh");
            textUrl.Text = Translate.Get(@"Login account url");
        }

        #endregion

        #region Events in the graphic components of the page

        private void buttonUrl_Click(object o, RoutedEventArgs v)// When you click on the created account
        {
            try
            {
                // The address comes from the translation table, so each language file can point to
                // its own page.
                Others.OpenWebBrowserOrApplication(Translate.Get(@"Login account url"));
            }
            catch (Exception e)
            {
                Logging.WriteError("button_Creer_Compte(): " + e, true);
            }
        }

        #endregion

        #region The data columns on the screen

        private void ComboBoxLangue_SelectionChanged(object o, EventArgs v)
        {
            try
            {
                Directory.CreateDirectory(Application.StartupPath + @"\Langue"); //If doesnt exist, create directory

                // Saves the new choice and then rebuilds the page, which reloads the translations
                // and relabels the controls.
                Others.WriteFile(Application.StartupPath + @"\lastlanguage.txt", comboBoxLangue.SelectedItem + Translate._poFileExtension);
                comboBoxLangue.SelectionChanged -= ComboBoxLangue_SelectionChanged;
                LoginCompleter();
            }
            catch (Exception e)
            {
                Logging.WriteError("ComboBoxLangue_SelectionChanged(): " + e, true);
            }
        }


        /// <summary>
        /// Both buttons stay disabled for the whole GiveAccess call, which can wait a long time for
        /// the server, so they cannot be pressed twice.
        /// </summary>
        private void buttonLaunchBot_Click(object sender, RoutedEventArgs e)
        {
            buttonRefresh.IsEnabled = false;
            buttonLaunchBot.IsEnabled = false;
            textBlockLaunchBot.Text = Translate.Get("...");
            GiveAccess();
            textBlockLaunchBot.Text = Translate.Get(@"Launch Bot");
            buttonRefresh.IsEnabled = true;
            buttonLaunchBot.IsEnabled = true;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Starts automatically only when the list holds exactly one entry and that entry is
            // selected.
            if (listBoxProcess.Items.Count == 1)// If there is just 1 item
            {
                if (listBoxProcess.SelectedIndex == 0)
                {
                    if (Environment.GetCommandLineArgs().Length >= 1)
                    {
                        // Inits
                        string PidParam = "";
                        var cmdLineArgs = Environment.GetCommandLineArgs();
                        // All arguments are joined into one string, so the flag is found in
                        // whichever argument holds it; the shortcut created in GiveAccess is given
                        // the same -LaunchBot text.
                        foreach (var value in cmdLineArgs)
                            PidParam = PidParam + value.Replace("<ignored argument text>", "");

                        // Raises the Click event just as a user click would, so the normal launch
                        // path runs.
                        if (PidParam.Contains("-LaunchBot"))
                            buttonLaunchBot.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
                    }
                }
            }
        }

        #endregion

        #region Login

        private bool GiveAccess()
        {
            try
            {
                // An existing connection skips the key window.
                if (LoginServer.IsConnected) return true;

                var accueil = new KeyManager.KeyListWindow();
                accueil.ShowDialog();
                // If the key is empty or blank, the code falls through to the licence error box
                // and returns false.
                string key = accueil.GetSelectedKey();
                if (!String.IsNullOrWhiteSpace(key))
                {
                    // Uses the current directory, not Application.StartupPath as the language code
                    // does; for a process named Bot this gives Botfw\Server\Server_Bot.exe, with a
                    // matching .lnk beside it.
                    var serverExePath = System.Environment.CurrentDirectory + @"\Botfw\Server\Server_" + System.Diagnostics.Process.GetCurrentProcess().ProcessName + ".exe";

                    Others.CreateShortcut(System.Environment.CurrentDirectory + @"\Botfw\Server\Server_" + System.Diagnostics.Process.GetCurrentProcess().ProcessName + @".lnk", serverExePath, @"/updateServer", "-LaunchBot", "", System.Environment.CurrentDirectory + @"\Botfw\Server\Server_");

                    LoginServer.BeginLogin(key, ProductName);

                    // Returns only once LoginServer reports connected, checked every 100 ms on the
                    // calling thread. The result is therefore always true when this line is
                    // reached. The window's queue runs between checks, so it keeps drawing and
                    // answering while it waits; a refused key ends the program from LoginServer.
                    while (!LoginServer.IsConnected)
                    {
                        Dispatcher.Invoke(DispatcherPriority.Background, new Action(() => { }));
                        Thread.Sleep(100);
                    }
                    return LoginServer.IsConnected;
                }
            }
            catch (Exception exception)
            {
                Logging.WriteError("LoginUserControl > GiveAccess(): " + exception, true);
            }
            // Shown both when no key was picked and after an exception.
            System.Windows.MessageBox.Show(Translate.Get("Cyrotia don't found license") + "\n", Translate.Get("Error"), MessageBoxButton.OK, MessageBoxImage.Error);
            return false;
        }

        #endregion
    }
}
