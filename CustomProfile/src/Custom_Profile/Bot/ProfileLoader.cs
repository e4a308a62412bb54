/*
 * Loads a profile source file named in the current settings from under the application's startup
 * path, compiles it in memory and starts its Pulse method on a background thread. The instance
 * must implement ICustomProfile. The three static object fields hold the current profile, its
 * assembly and its instance. CompileAndRun disposes and clears them before each new compile, and
 * Unload does the same afterwards.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Custom_Profile.Bot
{
    internal static class ProfileLoader
    {
        /// <summary>
        /// Set only when the created instance casts to ICustomProfile, so Dispose is called only on
        /// a real profile.
        /// </summary>
        private static ICustomProfile _profile;
        private static Assembly _assembly;
        private static object _instance;
        private static Thread _pulseThread;

        internal static bool Load()
        {
            try
            {
                // A blank name or a missing file skips compiling, shows a translated message and
                // asks the product for settings.
                if (!string.IsNullOrWhiteSpace(CustomProfileSetting.CurrentSetting.ProfileName) && File.Exists(Application.StartupPath + Main.Mudoecuwuawen() + CustomProfileSetting.CurrentSetting.ProfileName))
                {
                    return CompileAndRun(Application.StartupPath + Main.AxuviPiuvi() + CustomProfileSetting.CurrentSetting.ProfileName);
                }
                MessageBox.Show(robotManager.Translate.Get(Main.Gururedubioj()));
                robotManager.Products.Products.ProductNeedSettings();
                return false;
            }
            catch (Exception e)
            {
                try
                {
                    // Clears any half-set state, and a failure here is swallowed so the original
                    // exception still gets logged.
                    Unload();
                }
                catch { }
                robotManager.Helpful.Logging.WriteError(Main.Usumopoake() + e, true);
                return false;
            }
        }

        internal static void Unload()
        {
            try
            {
                if (_profile != null)
                {
                    _profile.Dispose();
                }
                _profile = null;
                _assembly = null;
                _instance = null;
            }
            catch (Exception e)
            {
                robotManager.Helpful.Logging.WriteError(Main.EsoukawDu() + e, true);
            }
        }

        private static bool CompileAndRun(string path)
        {
            try
            {
                if (!File.Exists(path))
                {
                    return false;
                }
                // Clearing before compiling means a failed compile leaves no profile loaded.
                if (_profile != null)
                {
                    _profile.Dispose();
                }
                _profile = null;
                _assembly = null;
                _instance = null;

                CodeDomProvider provider;
                // A case-insensitive suffix match picks the VB provider, and any other extension
                // compiles as C#.
                if (path.EndsWith(Main.Qaupuomaso(), true, System.Globalization.CultureInfo.CurrentCulture))
                {
                    provider = new Microsoft.VisualBasic.VBCodeProvider();
                }
                else
                {
                    provider = new Microsoft.CSharp.CSharpCodeProvider();
                }

                var parameters = new CompilerParameters();
                // Every loaded non-dynamic assembly is referenced, except those whose CodeBase
                // contains the process name plus a suffix from Main, so the script can use the
                // running program's types.
                var references = AppDomain.CurrentDomain.GetAssemblies()
                    .Where(a => !a.IsDynamic && !a.CodeBase.Contains(Process.GetCurrentProcess().ProcessName + Main.Weubisafa()))
                    .Select(a => a.Location);
                parameters.ReferencedAssemblies.AddRange(references.ToArray());

                var source = File.ReadAllText(path, System.Text.Encoding.UTF8);

                CompilerResults results = provider.CompileAssemblyFromSource(parameters, source);
                if (results.Errors.HasErrors)
                {
                    // Joins all errors after a prefix, one per line, for both the log and a
                    // message box.
                    string errors = results.Errors
                        .Cast<CompilerError>()
                        .Aggregate(Main.SomuepuwuJeg(), (current, err) => current + err + "\n");
                    robotManager.Helpful.Logging.WriteError(errors, true);
                    MessageBox.Show(errors);
                    return false;
                }
                _assembly = results.CompiledAssembly;
                // Type lookup ignores case, and a missing type gives null, which the cast turns
                // into the failure path.
                _instance = _assembly.CreateInstance(Main.Pajiniheaqoma(), true);
                _profile = _instance as ICustomProfile;
                if (_profile != null)
                {
                    // As a background thread it does not keep the process alive. The result only
                    // says whether the thread was alive just after Start, so a Pulse that returns
                    // at once can give false.
                    _pulseThread = new Thread(_profile.Pulse) { IsBackground = true, Name = Main.HahopoiXau() };
                    _pulseThread.Start();
                    return _pulseThread.IsAlive;
                }
                robotManager.Helpful.Logging.WriteError(Main.TeuwutamuiwegeIdejiqo(), true);
                return false;
            }
            catch (Exception e)
            {
                robotManager.Helpful.Logging.WriteError(Main.AcoihoiwuvireiBikaitioh() + e, true);
                return false;
            }
        }
    }
}
