/*
 * Compiles a profile source file at run time and runs it on a background thread. Start needs a
 * non-blank profile name in the current setting and a matching file under the application startup
 * path, and then passes a path to CompileAndRun. Otherwise it shows a translated message and asks
 * the product for settings. CompileAndRun clears any earlier profile, picks a VB or C# compiler,
 * references the loaded assemblies, compiles, creates an instance by type name and starts its
 * Pulse. Stop disposes the profile and clears the shared static fields.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using robotManager.Helpful;
using robotManager.Products;
using Microsoft.CSharp;
using Microsoft.VisualBasic;


namespace Custom_Profile.Bot
{
    internal static class ProfileLoader2
    {
        /// <summary>
        /// The running profile. It is set only when the created instance implements ICustomProfile,
        /// and it is disposed before being replaced or cleared.
        /// </summary>
        private static ICustomProfile _profile;
        private static Assembly _compiledAssembly;
        private static object _profileInstance;
        private static Thread _pulseThread;

        /// <summary>
        /// Returns true only when the pulse thread is alive right after it starts. Any exception
        /// runs Stop and returns false.
        /// </summary>
        internal static bool Start()
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(CustomProfileSetting.CurrentSetting.ProfileName) &&
                    File.Exists(Application.StartupPath + CustomProfileSetting.Wuroxom() + CustomProfileSetting.CurrentSetting.ProfileName))
                {
                    return CompileAndRun(Application.StartupPath + CustomProfileSetting.Faidoasiojehu() +
                                     CustomProfileSetting.CurrentSetting.ProfileName);
                }

                MessageBox.Show(robotManager.Translate.Get(CustomProfileSetting.Rasioti()));
                Products.ProductNeedSettings();
                return false;
            }
            catch (Exception e)
            {
                // A failure inside Stop is swallowed so that the first exception is still logged.
                try
                {
                    Stop();
                }
                catch
                {
                }
                Logging.WriteError(CustomProfileSetting.Buidaodouniloe() + e, true);
                return false;
            }
        }
        internal static void Stop()
        {
            try
            {
                // Only the profile is disposed here; _pulseThread is neither touched nor cleared.
                if (_profile != null)
                    _profile.Dispose();

                _profile = null;
                _compiledAssembly = null;
                _profileInstance = null;
            }
            catch (Exception e)
            {
                Logging.WriteError(CustomProfileSetting.Tudodieviquax() + e, true);
            }
        }

        private static bool CompileAndRun(string profilePath)
        {
            try
            {
                if (!File.Exists(profilePath)) return false;

                // Disposes and clears the previous profile before compiling, so a failed compile
                // leaves no profile loaded.
                if (_profile != null)
                    _profile.Dispose();

                _profile = null;
                _compiledAssembly = null;
                _profileInstance = null;

                CodeDomProvider codeProvider;
                // A case-insensitive suffix match, using the current culture, selects the VB
                // compiler; every other file is compiled as C#.
                if (profilePath.EndsWith(CustomProfileSetting.OcoapivuikiekLiokeufod(), true, System.Globalization.CultureInfo.CurrentCulture))
                    codeProvider = new VBCodeProvider();
                else
                    codeProvider = new CSharpCodeProvider();

                CompilerParameters parameters = new CompilerParameters();
                // Dynamic assemblies are skipped because they have no file location to reference.
                // Assemblies whose CodeBase contains the process name plus a suffix are also left
                // out.
                var addedAssemblies = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic && !a.CodeBase.Contains(Process.GetCurrentProcess().ProcessName + CustomProfileSetting.Leaceasosu())).Select(a => a.Location);
                parameters.ReferencedAssemblies.AddRange(addedAssemblies.ToArray());
                string fileContent;
                using (StreamReader reader = File.OpenText(profilePath))
                    fileContent = reader.ReadToEnd();

                var result = codeProvider.CompileAssemblyFromSource(parameters, fileContent);
                if (result.Errors.HasErrors)
                {
                    // Joins every compiler error, one per line, after a prefix string; the text is
                    // both logged and shown to the user.
                    var errors = result.Errors.Cast<CompilerError>().Aggregate(CustomProfileSetting.FikaeWesobiluc(), (current, err) => current + err + "\n");
                    Logging.WriteError(errors, true);
                    MessageBox.Show(errors);
                    return false;
                }
                else
                {
                    _compiledAssembly = result.CompiledAssembly;
                    // Looks up the type by name, ignoring case. If no such type exists,
                    // CreateInstance returns null and the error branch below runs.
                    _profileInstance = _compiledAssembly.CreateInstance(CustomProfileSetting.DowaiIxu(), true);
                    _profile = _profileInstance as ICustomProfile;
                    if (_profile != null)
                    {
                        // The thread is a background thread, so it does not keep the process alive
                        // on exit.
                        _pulseThread = new System.Threading.Thread(_profile.Pulse) { IsBackground = true, Name = CustomProfileSetting.MiesaowejexojNewocut() };
                        _pulseThread.Start();
                        // IsAlive is read right after Start, so the result reflects only that
                        // moment.
                        return _pulseThread.IsAlive;
                    }
                    else
                    {
                        Logging.WriteError(CustomProfileSetting.Upuliadeo(), true);
                        return false;
                    }
                }
            }
            catch (System.Exception e)
            {
                // Any compile or load exception is logged and reported as false; the earlier
                // fields were already cleared.
                Logging.WriteError(CustomProfileSetting.Exago() + e, true);
                return false;
            }
        }
    }
}
