/*
 * Runs the license session for the process. BeginLogin stores the lowercased key and starts
 * LoginThread. That thread either takes the trial path (a dialog, then TrialThread) or posts the
 * key to a server, reads XML records from the replies through GetRecordValue, and hands off to
 * CheckConnectionThread, which polls roughly once a minute. Any rejected or failed session shows a
 * message and ends in ShutDown, which exits the process. CheckUpdate and CheckServerIsOnline start
 * their own threads for update checks and a server probe. State passes between these threads
 * through static fields, and PingServer only has a URL after CheckServerIsOnline has set
 * _urlForcePing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using robotManager.Helpful;
using UpdateManager;

// ReSharper disable once CheckNamespace
namespace authManager
{
    public static class LoginServer
    {
        /// <summary>
        /// Reply body of a GET made once at login. CheckConnectionThread repeats the same GET and
        /// treats a changed reply as a cue to wait for the server and log in again.
        /// </summary>
        private static string _pingServer;
        /// <summary>
        /// Holds the lowercased license string written by BeginLogin, not a network address. It is
        /// compared against StringTable entry 428 to choose the trial path.
        /// </summary>
        internal static string ServerAddress;
        /// <summary>
        /// Set from the second login reply, or set by GetSubcriptionInfoThread for the trial key
        /// when no remaining time is known.
        /// </summary>
        internal static string LatestVersion;

        /// <summary>
        /// Product number sent with each connection check. It stays -1 from the static constructor
        /// until LoginThread parses it from the first login reply.
        /// </summary>
        private static int _verionProduit;
        /// <summary>
        /// URL that PingServer requests. Only CheckServerIsOnline assigns it, so PingServer has no
        /// target until that method has run.
        /// </summary>
        private static string _urlForcePing;
        /// <summary>
        /// Account kind passed to BeginLogin. LoginThread compares its lowercase form with fixed
        /// entries to decide whether the server's reply matches this account.
        /// </summary>
        internal static string AccountType;
        /// <summary>
        /// Read from the second login reply with Convert.ToInt64. GetSubcriptionInfoThread adds it
        /// as seconds to 1970-01-01 when it is above zero.
        /// </summary>
        internal static long RemainingSeconds;
        /// <summary>
        /// Set to true only by CheckServerIsOnlineThread after a successful probe. A failed probe
        /// shuts the process down instead of clearing it.
        /// </summary>
        public static bool IsOnlineserver;
        /// <summary>
        /// Set by LoginThread for one account and reply combination. While it is set, a numeric
        /// version in a failed check is adopted instead of counting as a failure.
        /// </summary>
        private static bool _tryToCheckServerExposeVersion;
        /// <summary>
        /// Product name kept by CheckUpdate for CheckUpdateThread, which builds the update
        /// configuration string from it.
        /// </summary>
        private static string _productName;
        /// <summary>
        /// True when UpdateManager reports no files needing update. Written on the update thread.
        /// </summary>
        public static bool BaseUpToDate;
        /// <summary>
        /// True when UrlProtocol reports no stale packages. Written on the update thread after
        /// BaseUpToDate.
        /// </summary>
        public static bool PackagesUpToDate;
        /// <summary>
        /// True while the trial or connection loop considers the session valid. Both loops clear it
        /// just before they call ShutDown.
        /// </summary>
        public static bool IsConnected { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static LoginServer()
        {
            // The bootstrap call runs before any field is set, so any StringTable lookup in other
            // members happens after it.
            AppInitializer.BootstrapHelper.GqS8jINzUrKM6();
            ServerAddress = "";
            LatestVersion = "";
            // -1 marks that no product number has been received yet.
            _verionProduit = -1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetSubcriptionInfoThread()
        {
            string[] tabResult;
            try
            {
                var License = ServerAddress;
                var timeStampUtc = new DateTime(1970, 1, 1, 0, 0, 0);

                if (RemainingSeconds > 0)
                {
                    timeStampUtc = timeStampUtc.Add(new TimeSpan(0, 0, (int)RemainingSeconds));
                }
                else
                {
                    // Without a known remaining time, the displayed expiry is only a local
                    // estimate 30 minutes ahead, a span that matches the trial loop's checks.
                    timeStampUtc = DateTime.Now;
                    timeStampUtc = timeStampUtc.Add(new TimeSpan(0, 30, 0));

                    // Entry 428 is the same value LoginThread tests to choose the trial path, so
                    // LatestVersion is filled here only for that key.
                    if (License == Resources.StringTable.wOUjwZRofS(428))
                    {
                        LatestVersion = Resources.StringTable.wOUjwZRofS(442);
                    }
                }

                // Keys longer than 10 characters are cut to their first 10 and followed by entry
                // 454. A 25-character key therefore shows only 10 characters.
                if (License.Length > 10)
                    License = License.Substring(0, 10) + Resources.StringTable.wOUjwZRofS(454);

                // The seven parts are joined in order: label, separator, key, newline, label,
                // separator, time.
                tabResult = new string[7];
                tabResult[0] = robotManager.Translate.Get(Resources.StringTable.wOUjwZRofS(244));
                tabResult[1] = Resources.StringTable.wOUjwZRofS(98);
                tabResult[2] = License;
                tabResult[3] = Environment.NewLine;
                tabResult[4] = robotManager.Translate.Get(Resources.StringTable.wOUjwZRofS(466));
                tabResult[5] = Resources.StringTable.wOUjwZRofS(98);
                tabResult[6] = timeStampUtc.ToString((IFormatProvider)InvariantCultureProvider());
                var result = string.Concat(tabResult);
                return result;
            }
            catch (Exception e)
            {
                LogError(Resources.StringTable.wOUjwZRofS(518) + e, true);
                return "";
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginLogin(string license, string account)
        {
            try
            {
                AccountType = account;
                if (IsBlank(license))
                {
                    MessageBox.Show((string)Translate(Resources.StringTable.wOUjwZRofS(578)) + Resources.StringTable.wOUjwZRofS(600), robotManager.Translate.Get(Resources.StringTable.wOUjwZRofS(606)), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    KillProcess(Process.GetCurrentProcess());
                    return;
                }

                ServerAddress = (string)ToLowerText(license);
                var threadCheckServer = new Thread(LoginThread);
                threadCheckServer.Name = Resources.StringTable.wOUjwZRofS(620);
                // The apartment state must be set before Start. STA lets LoginThread show WinForms
                // dialogs, including the modal trial box.
                threadCheckServer.TrySetApartmentState(ApartmentState.STA);
                threadCheckServer.Start();
            }
            catch (Exception e)
            {
                LogError(Resources.StringTable.wOUjwZRofS(650) + e, true);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
		private static void LoginThread()
        {
            // Keeps the last server reply, or a marker, so the message selection after the try
            // block can match substrings in it. It stays empty if the first post throws.
            var s = "";

            try
            {
                try
                {
                    if (ServerAddress == Resources.StringTable.wOUjwZRofS(428))
                    {
                        var trialVersionMessageBox = new MessageBoxTrialVersion();
                        // ShowDialog blocks, so TrialThread starts only after the user closes the
                        // trial box.
                        trialVersionMessageBox.ShowDialog();

                        var thread = new Thread(TrialThread);
                        SetThreadName(thread, Resources.StringTable.wOUjwZRofS(722));
                        thread.Start();
                        return;
                    }

                    // The reply is stored before the license post so that CheckConnectionThread
                    // has a baseline to compare later replies against.
                    _pingServer = GetRequest(Resources.StringTable.wOUjwZRofS(754));
                    // The form body is template 912 with placeholder 1736 replaced by the
                    // lowercased license.
                    var result = (string)PostForm(Resources.StringTable.wOUjwZRofS(824), ReplaceText(Resources.StringTable.wOUjwZRofS(912), Resources.StringTable.wOUjwZRofS(1736), ServerAddress));
                    s = result;
                    if (GetRecordValue(result, Resources.StringTable.wOUjwZRofS(1746)) == Resources.StringTable.wOUjwZRofS(1766))
                    {
                        // The second post reuses the same filled template and swaps token 1778 for
                        // 1848, which asks for a different set of records from the same form.
                        var serverResult = (string)PostForm(Resources.StringTable.wOUjwZRofS(824), ((string)ReplaceText(Resources.StringTable.wOUjwZRofS(912), Resources.StringTable.wOUjwZRofS(1736), ServerAddress)).Replace(Resources.StringTable.wOUjwZRofS(1778), Resources.StringTable.wOUjwZRofS(1848)));
                        // Convert.ToInt64 throws on a missing record, because GetRecordValue
                        // returns an empty string. The inner catch then logs the error, and s
                        // still holds the first reply for message selection.
                        RemainingSeconds = ParseLong(GetRecordValue(serverResult, Resources.StringTable.wOUjwZRofS(1910)));
                        LatestVersion = GetRecordValue(serverResult, Resources.StringTable.wOUjwZRofS(1944));
                        // Three accepted pairs are checked: AccountType 1976 with reply value
                        // 2020, AccountType 1976 with 2026, and AccountType 2032 with 2048. &&
                        // binds tighter than ||, so each line pair forms one alternative.
                        if ((string)ToLowerText(AccountType) == Resources.StringTable.wOUjwZRofS(1976) &&
                            GetRecordValue(serverResult, Resources.StringTable.wOUjwZRofS(1992)) == Resources.StringTable.wOUjwZRofS(2020) ||
                            AccountType.ToLower() == Resources.StringTable.wOUjwZRofS(1976) &&
                            GetRecordValue(serverResult, Resources.StringTable.wOUjwZRofS(1992)) == Resources.StringTable.wOUjwZRofS(2026) ||
                            AreEqual(AccountType.ToLower(), Resources.StringTable.wOUjwZRofS(2032)) &&
                            GetRecordValue(serverResult, Resources.StringTable.wOUjwZRofS(1992)) == Resources.StringTable.wOUjwZRofS(2048))
                        {
                            // Only the 1976 and 2026 pair enables adopting a numeric version
                            // during connection checks.
                            if ((string)ToLowerText(AccountType) == Resources.StringTable.wOUjwZRofS(1976) &&
                                GetRecordValue(serverResult, Resources.StringTable.wOUjwZRofS(1992)) == Resources.StringTable.wOUjwZRofS(2026))
                            {
                                _tryToCheckServerExposeVersion = true;
                            }

                            // The product number comes from the first reply, not the second.
                            _verionProduit = ParseInt(GetRecordValue(result, Resources.StringTable.wOUjwZRofS(2054)));

                            var threadCheckConnexion = new Thread(CheckConnectionThread);
                            threadCheckConnexion.Name = Resources.StringTable.wOUjwZRofS(2074);
                            threadCheckConnexion.Start();
                            return;
                        }
                        // The account kind did not match. The marker stored here makes the third
                        // message branch fire below.
                        s = Resources.StringTable.wOUjwZRofS(2096);
                    }
                }
                catch (Exception e)
                {
                    Logging.WriteError((string)ConcatObjects(Resources.StringTable.wOUjwZRofS(2110), e), true);
                }

                // The branches are tested in order, and the first substring found in s picks the
                // message. If none is found, a generic message is shown. Every branch then reaches
                // ShutDown.
                if (s.Contains(Resources.StringTable.wOUjwZRofS(2170)))
                {
                    MessageBox.Show((string)Translate(Resources.StringTable.wOUjwZRofS(2188)), (string)Translate(Resources.StringTable.wOUjwZRofS(606)), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (s.Contains(Resources.StringTable.wOUjwZRofS(2618)))
                {
                    ShowMessage(robotManager.Translate.Get(Resources.StringTable.wOUjwZRofS(2638)), Translate(Resources.StringTable.wOUjwZRofS(606)), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (s.Contains(Resources.StringTable.wOUjwZRofS(2096)))
                {
                    MessageBox.Show(robotManager.Translate.Get(Resources.StringTable.wOUjwZRofS(2904)), robotManager.Translate.Get(Resources.StringTable.wOUjwZRofS(606)), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show((string)Translate(Resources.StringTable.wOUjwZRofS(3210)) + Resources.StringTable.wOUjwZRofS(3370), (string)Translate(Resources.StringTable.wOUjwZRofS(606)), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                ShutDown();
            }
            catch (Exception e)
            {
                Logging.WriteError(Resources.StringTable.wOUjwZRofS(3418) + e, true);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CheckConnectionThread()
        {
            string currentVersion;
            string localVersion;
            string localVersionBrute;
            try
            {
                bool t = true;
                // The session counts as connected as soon as the thread starts, before the first
                // check.
                IsConnected = true;
                localVersion = "";
                SleepMilliseconds(10000);
                while (true)
                {
                    currentVersion = (string)PostForm(Resources.StringTable.wOUjwZRofS(824), ReplaceText(Resources.StringTable.wOUjwZRofS(3478).Replace(Resources.StringTable.wOUjwZRofS(1736), ServerAddress), Resources.StringTable.wOUjwZRofS(4196), _verionProduit.ToString(CultureInfo.InvariantCulture)));
                    // A blank reply is replaced with entry 4206 so the comparisons below never see
                    // null.
                    if (IsBlank(currentVersion))
                    {
                        currentVersion = Resources.StringTable.wOUjwZRofS(4206);
                    }

                    // 4218 is the value SendPostRequest returns on any network failure. Such
                    // passes sleep and retry and do not touch t.
                    if (currentVersion == Resources.StringTable.wOUjwZRofS(4218) || currentVersion.Contains(Resources.StringTable.wOUjwZRofS(4226)))
                    {
                        SleepMilliseconds(55000);
                        continue;
                    }

                    // The version from the first real reply becomes the reference that later
                    // replies must match.
                    if (IsBlank(localVersion))
                    {
                        localVersion = GetRecordValue(currentVersion, Resources.StringTable.wOUjwZRofS(4288));
                    }

                    localVersionBrute = GetRecordValue(currentVersion, Resources.StringTable.wOUjwZRofS(4288));
                    // FormatWith calls string.ToString(IFormatProvider), which returns the same
                    // string, so this is a plain equality test between the reply's version and the
                    // reference.
                    if (GetRecordValue(currentVersion, Resources.StringTable.wOUjwZRofS(4300)) == Resources.StringTable.wOUjwZRofS(4316) &&
                        localVersionBrute == (string)FormatWith(localVersion, CultureInfo.InvariantCulture))
                    {
                        t = true;
                    }
                    else
                    {
                        int localVersionInt;
                        // When enabled, a numeric version in a failed reply replaces the
                        // reference. The loop then rechecks at once without sleeping or changing
                        // t.
                        if (_tryToCheckServerExposeVersion && int.TryParse(localVersionBrute, out localVersionInt))
                        {
                            localVersion = localVersionBrute;
                            continue;
                        }

                        // A second failed pass in a row, with t already false, leaves the loop and
                        // leads to ShutDown.
                        if (!t)
                            break;

                        // A changed reply from the ping URL means the server state moved. The
                        // thread waits, checking every 10 s until PingServer succeeds, then
                        // restarts the whole login and exits without clearing IsConnected.
                        if (_pingServer != GetRequest(Resources.StringTable.wOUjwZRofS(754)))
                        {
                            while (!PingServer())
                                SleepMilliseconds(10000);
                            BeginLogin(ServerAddress, AccountType);
                            return;
                        }

                        // The first failure only clears t, so one more failed check is tolerated.
                        t = false;
                    }

                    SleepMilliseconds(55000);
                }
            }
            catch (Exception e)
            {
                Logging.WriteError((string)ConcatObjects(Resources.StringTable.wOUjwZRofS(4332), e), true);
            }

            // Reached after a break or an exception. The session is marked disconnected before the
            // process exits.
            IsConnected = false;
            Logging.WriteError(Resources.StringTable.wOUjwZRofS(4408), true);
            ShutDown();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void TrialThread()
        {
            string productFile;
            string productFileContent;
            try
            {
                SetConnected(true);
                var remainingChecks = 72;
                Thread.Sleep(10000);
                while (true)
                {
                    if (!robotManager.Products.Products.IsStarted ||
                        robotManager.Products.Products.ProductName == Resources.StringTable.wOUjwZRofS(4592) ||
                        robotManager.Products.Products.ProductName == Resources.StringTable.wOUjwZRofS(4614))
                    {
                        if (AreEqual(robotManager.Products.Products.ProductName, Resources.StringTable.wOUjwZRofS(4592)) ||
                            (string)GetProductName() == Resources.StringTable.wOUjwZRofS(4614))
                        {
                            // The path is built from the startup folder, entry 4628, the product
                            // name and extension 4652. ShutDown runs when that file exists but
                            // lacks the product name followed by 4652.
                            productFile = (string)GetStartupPath() + Resources.StringTable.wOUjwZRofS(4628) + (string)GetProductName() + Resources.StringTable.wOUjwZRofS(4652);
                            if (FileExists(productFile))
                            {
                                productFileContent = (string)ReadFileText(productFile);
                                if (!ContainsText(productFileContent, ConcatStrings(robotManager.Products.Products.ProductName, Resources.StringTable.wOUjwZRofS(4652))))
                                {
                                    ShutDown();
                                }
                            }
                        }

                        Thread.Sleep(5000);
                        continue;
                    }

                    // The upper bound of 72 keeps the counter within its starting range. Leaving
                    // this loop because the product stopped or was renamed sends control back to
                    // the outer loop with the count kept.
                    while (remainingChecks >= 0 && remainingChecks <= 72 &&
                           IsProductStarted() &&
                           !AreEqual(robotManager.Products.Products.ProductName, Resources.StringTable.wOUjwZRofS(4592)) &&
                           !AreEqual(robotManager.Products.Products.ProductName, Resources.StringTable.wOUjwZRofS(4614)))
                    {
                        remainingChecks--;
                        Thread.Sleep(25000);
                    }

                    // Only an exhausted counter breaks out. A product stop leads back into the
                    // outer waiting loop.
                    if (remainingChecks < 0 || remainingChecks > 72)
                        break;
                }
            }
            catch (Exception e)
            {
                Logging.WriteError(Resources.StringTable.wOUjwZRofS(4664) + e, true);
            }

            IsConnected = false;
            if (AreEqual(ServerAddress, Resources.StringTable.wOUjwZRofS(428)))
            {
                // An extra log line is written only for the trial key. IsConnected is already
                // false and the process shuts down regardless.
                LogMessage(Resources.StringTable.wOUjwZRofS(4744));
            }

            RequestShutDown();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ShutDown()
        {
            try
            {
                LogError(new[] { 't', 'g', 'f', 'g', 'g', 'f' }.ToString(), true);
                Remote.remoteClient.CloseBot();
                ExitProcess(0);
            }
            catch
            {
            }

            Process.GetCurrentProcess().Kill();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckUpdate(string productName)
        {
            try
            {
                _productName = productName;
                var updateCheckThread = new Thread(CheckUpdateThread);
                updateCheckThread.Name = Resources.StringTable.wOUjwZRofS(4796);
                var value = updateCheckThread;
                StartThread(value);
            }
            catch (Exception e)
            {
                LogError(Resources.StringTable.wOUjwZRofS(4822) + e, true);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CheckUpdateThread()
        {
            try
            {
                var passelibreExist = System.IO.File.Exists((string) GetStartupPath() + Resources.StringTable.wOUjwZRofS(4902));
                if (!passelibreExist)
                {
                    SaveTextFile(ConcatStrings(Application.StartupPath, Resources.StringTable.wOUjwZRofS(4902)), Resources.StringTable.wOUjwZRofS(4948) + _productName + Resources.StringTable.wOUjwZRofS(5010));
                }

                var updater = new UpdateManager.UpdateManager(Resources.StringTable.wOUjwZRofS(4948) + _productName + Resources.StringTable.wOUjwZRofS(5010));
                // BaseUpToDate is written before the prompt, so readers see false while the dialog
                // is open.
                BaseUpToDate = updater.FilesAtUpdate().Count <= 0;
                if (!BaseUpToDate)
                {
                    var result = MessageBox.Show(robotManager.Translate.Get(Resources.StringTable.wOUjwZRofS(5024)), robotManager.Translate.Get(Resources.StringTable.wOUjwZRofS(5230)), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                    if (result == DialogResult.Yes)
                    {
                        LaunchUpdater();
                    }
                }

                var passeList = UrlProtocol.GetNoUpdatedPackages();
                PackagesUpToDate = CountItems(passeList) <= 0;
                if (!PackagesUpToDate)
                {
                    var notUpToDate = "";
                    foreach (var link in passeList)
                    {
                        // Each package name goes on its own line, so the list starts with a
                        // newline after the message title.
                        notUpToDate = notUpToDate + Environment.NewLine + link;
                    }

                    MessageBox.Show((string) Translate(Resources.StringTable.wOUjwZRofS(5254)) + notUpToDate + GetNewLine() + GetNewLine() + robotManager.Translate.Get(Resources.StringTable.wOUjwZRofS(5298)));
                }
            }
            catch (Exception e)
            {
                Logging.WriteError((string) ConcatObjects(Resources.StringTable.wOUjwZRofS(5578), e), true);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LaunchUpdateTool()
        {
            var bots = Process.GetProcessesByName((string) GetProcessName(GetCurrentProcess()));
            try
            {
                foreach (var bot in bots)
                {
                    // Comparing process IDs keeps the current process alive until the updater has
                    // been launched.
                    if (GetProcessId(bot) != GetProcessId(Process.GetCurrentProcess()))
                    {
                        try
                        {
                            CloseMainWindow2(bot);
                        }
                        catch
                        {
                        }

                        SleepMilliseconds(500);
                        try
                        {
                            KillProcess(bot);
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch
            {
            }
            try
            {
                Others.OpenWebBrowserOrApplication(Application.StartupPath + Resources.StringTable.wOUjwZRofS(5658));
            }
            catch (Exception e)
            {
                Logging.WriteError(Resources.StringTable.wOUjwZRofS(5684) + e, true);
            }
            try
            {
                Process.GetCurrentProcess().CloseMainWindow();
            }
            catch
            {
            }

            try
            {
                KillProcess(GetCurrentProcess());
            }
            catch
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public static void CheckServerIsOnline(string scripServerIsOnline)
        {
            try
            {
                _urlForcePing = scripServerIsOnline;
                var checkServeurIsUp = new Thread(CheckServerIsOnlineThread);
                checkServeurIsUp.Name = Resources.StringTable.wOUjwZRofS(5758);
                var value = checkServeurIsUp;
                value.Start();
            }
            catch (Exception e)
            {
                LogError(Resources.StringTable.wOUjwZRofS(5788) + e, true);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
		private static bool PingServer()
        {
            try
            {
                var serverExposeCurrentVersion = Others.GetRequest(_urlForcePing, Resources.StringTable.wOUjwZRofS(5868));

                if (serverExposeCurrentVersion != null
                    && Enumerable.Count(serverExposeCurrentVersion) < 10
                    && serverExposeCurrentVersion == Resources.StringTable.wOUjwZRofS(5890))
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                LogError(ConcatObjects(Resources.StringTable.wOUjwZRofS(5902), e), true);
            }

            return false;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
		private static void CheckServerIsOnlineThread()
        {
            try
            {
                if (PingServer())
                {
                    IsOnlineserver = true;
                    return;
                }
            }
            catch (Exception e)
            {
                Logging.WriteError(Resources.StringTable.wOUjwZRofS(5982) + e, true);
            }

            MessageBox.Show(robotManager.Translate.Get(Resources.StringTable.wOUjwZRofS(6062)), robotManager.Translate.Get(Resources.StringTable.wOUjwZRofS(606)), MessageBoxButtons.OK, MessageBoxIcon.Hand);

            ShutDown();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetRequest(string url)
        {
            try
            {
                return Others.GetRequest(url, "");
            }
            catch (Exception e)
            {
                LogError(Resources.StringTable.wOUjwZRofS(6662) + e, true);
                return string.Empty;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string SendPostRequest(string url, string content)
        {
            try
            {
                var loginReq = WebRequest.Create(url);
                ((HttpWebRequest) loginReq).UserAgent = Resources.StringTable.wOUjwZRofS(6742);
                ((HttpWebRequest) loginReq).KeepAlive = false;
                loginReq.ContentType = Resources.StringTable.wOUjwZRofS(6846);
                loginReq.Method = Resources.StringTable.wOUjwZRofS(6866);

                var bytes = Encoding.UTF8.GetBytes(content);
                Stream stream = null;

                try
                {
                    // ContentLength has to be set before GetRequestStream, because the length
                    // cannot be changed once the body stream has been opened.
                    SetContentLength(loginReq, bytes.Length);
                    stream = loginReq.GetRequestStream();
                    WriteBytes(stream, bytes, 0, bytes.Length);
                    stream.Flush();
                }
                catch (WebException e)
                {
                    Logging.WriteError((string) ConcatObjects(Resources.StringTable.wOUjwZRofS(6878), e), true);
                }
                finally
                {
                    // The stream is closed in finally, so the request is completed even when
                    // writing failed.
                    if (stream != null)
                    {
                        CloseStream(stream);
                    }
                }

                try
                {
                    using (var webResponse = loginReq.GetResponse())
                    {
                        if (webResponse.GetResponseStream() == null)
                        {
                            Logging.WriteError(Resources.StringTable.wOUjwZRofS(6928), true);
                            return Resources.StringTable.wOUjwZRofS(4218);
                        }

                        var strResponse = new StreamReader((Stream) GetResponseStream(webResponse));
                        try
                        {
                            var result = (string) TrimText(ReadToEnd2(strResponse));
                            return result;
                        }
                        finally
                        {
                            if (strResponse != null)
                            {
                                DisposeObject(strResponse);
                            }
                        }
                    }
                }
                catch (WebException e)
                {
                    Logging.WriteError((string) ConcatStrings(Resources.StringTable.wOUjwZRofS(6964), e.Message), true);
                }
            }
            catch (Exception e)
            {
                Logging.WriteError(Resources.StringTable.wOUjwZRofS(7006) + e, true);
            }

            return Resources.StringTable.wOUjwZRofS(4218);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetRecordValue(string webReg, string key)
        {
            try
            {
                var xDoc = (XElement) ParseXml(webReg);

                foreach (var element in xDoc.Elements().Elements().Elements().Elements())
                {
                    if (element.Name.ToString().ToLower() == Resources.StringTable.wOUjwZRofS(7048))
                    {
                        var userNam = "";
                        var recordValue = "";

                        // If a child name occurs more than once, the last occurrence wins.
                        foreach (var element2 in element.Elements())
                        {
                           if (GetElementName(element2).ToString().ToLower() == Resources.StringTable.wOUjwZRofS(7064))
                               userNam = (string) GetElementValue(element2);
                           else if (AreEqual(element2.Name.ToString().ToLower(), Resources.StringTable.wOUjwZRofS(7076)))
                               recordValue = element2.Value;
                        }

                        if (userNam.ToLower() == (string) ToLowerText(key))
                        {
                            var result = (string) ReplaceText(recordValue.Replace(Resources.StringTable.wOUjwZRofS(7090), ""), Resources.StringTable.wOUjwZRofS(7110), "");
                            return result;
                        }
                    }
                }

                return string.Empty;
            }
            catch
            {
            }

            return "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvariantCultureProvider()
        {
            return CultureInfo.InvariantCulture;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LogError(object message, bool stack)
        {
            Logging.WriteError((string) message, stack);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsBlank(object text)
        {
            return string.IsNullOrWhiteSpace((string) text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Translate(object text)
        {
            return robotManager.Translate.Get((string) text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void KillProcess(object process)
        {
            ((Process) process).Kill();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object text)
        {
            return ((string) text).ToLower();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetThreadName(object thread, object name)
        {
            ((Thread) thread).Name = (string) name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            return ((string) text).Replace((string) oldValue, (string) newValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object PostForm(object url, object content)
        {
            return SendPostRequest((string) url, (string) content);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long ParseLong(object text)
        {
            return Convert.ToInt64((string) text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreEqual(object first, object second)
        {
            return (string) first == (string) second;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ParseInt(object text)
        {
            return Convert.ToInt32((string) text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatObjects(object first, object second)
        {
            return string.Concat(first, second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show((string) text, (string) caption, buttons, icon);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SleepMilliseconds(int milliseconds)
        {
            Thread.Sleep(milliseconds);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatWith(object text, object provider)
        {
            return ((string) text).ToString((IFormatProvider) provider);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetConnected(bool value)
        {
            IsConnected = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProductName()
        {
            return robotManager.Products.Products.ProductName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStartupPath()
        {
            return Application.StartupPath;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FileExists(object path)
        {
            return System.IO.File.Exists((string) path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadFileText(object path)
        {
            return System.IO.File.ReadAllText((string) path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string) first, (string) second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ContainsText(object text, object value)
        {
            return ((string) text).Contains((string) value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsProductStarted()
        {
            return robotManager.Products.Products.IsStarted;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LogMessage(object message)
        {
            Logging.Write((string) message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RequestShutDown()
        {
            ShutDown();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExitProcess(int exitCode)
        {
            Environment.Exit(exitCode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StartThread(object thread)
        {
            ((Thread) thread).Start();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveTextFile(object path, object content)
        {
            Others.WriteFile((string) path, (string) content);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LaunchUpdater()
        {
            LaunchUpdateTool();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CountItems(object list)
        {
            return ((List<string>) list).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNewLine()
        {
            return Environment.NewLine;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentProcess()
        {
            return Process.GetCurrentProcess();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProcessName(object process)
        {
            return ((Process) process).ProcessName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetProcessId(object process)
        {
            return ((Process) process).Id;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CloseMainWindow2(object process)
        {
            return ((Process) process).CloseMainWindow();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContentLength(object request, long length)
        {
            ((WebRequest) request).ContentLength = length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteBytes(object stream, object buffer, int offset, int count)
        {
            ((Stream) stream).Write((byte[]) buffer, offset, count);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseStream(object stream)
        {
            ((Stream) stream).Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResponseStream(object response)
        {
            return ((WebResponse) response).GetResponseStream();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadToEnd2(object reader)
        {
            return ((TextReader) reader).ReadToEnd();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimText(object text)
        {
            return ((string) text).Trim();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object value)
        {
            ((IDisposable) value).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ParseXml(object text)
        {
            var settings = new XmlReaderSettings
            {
                DtdProcessing = DtdProcessing.Prohibit,
                XmlResolver = null,
                IgnoreWhitespace = true
            };
            using (var reader = XmlReader.Create(new StringReader((string) text), settings))
            {
                return XElement.Load(reader);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetElementName(object element)
        {
            return ((XElement) element).Name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetElementValue(object element)
        {
            return ((XElement) element).Value;
        }
    }
}
