using System;
using System.CodeDom.Compiler;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using robotManager.Helpful;

namespace wManager.Wow.Helpers
{
    /// <summary>
    /// A fight class: C# or VB code in FightClasses\ with a public class that implements this.
    /// Initialize runs on a thread of its own and may run until Dispose.
    /// </summary>
    public interface ICustomClass
    {
        void Initialize();

        void Dispose();

        void ShowConfiguration();
    }

    /// <summary>
    /// The fight class named in the settings (wManagerSetting.CustomClass), compiled from
    /// FightClasses\ beside the program.
    /// </summary>
    public static class CustomClass
    {
        private static readonly object _lock = new object();
        private static ICustomClass _instance;

        public static void LoadCustomClass()
        {
            lock (_lock)
            {
                try
                {
                    DisposeCustomClass();
                    string path = Path.Combine(Path.Combine(Others.GetCurrentDirectory, "FightClasses"), wManagerSetting.CurrentSetting.CustomClass ?? "");
                    _instance = Load(path);
                    if (_instance == null)
                        return;
                    var instance = _instance;
                    new Thread(() => Run(instance.Initialize, "Initialize")) { IsBackground = true, Name = "CustomClass" }.Start();
                    Logging.Write("Fight class " + wManagerSetting.CurrentSetting.CustomClass + " loaded.");
                }
                catch (Exception e)
                {
                    Logging.WriteError("CustomClass > LoadCustomClass(): " + e, true);
                }
            }
        }

        public static void DisposeCustomClass()
        {
            lock (_lock)
            {
                if (_instance != null)
                    Run(_instance.Dispose, "Dispose");
                _instance = null;
            }
        }

        public static void ResetCustomClass()
        {
            LoadCustomClass();
        }

        /// <summary>
        /// Shows the settings of the fight class in that file.
        /// </summary>
        public static void ShowConfigurationCustomClass(string path)
        {
            ICustomClass instance = Load(path);
            if (instance != null)
                Run(instance.ShowConfiguration, "ShowConfiguration");
        }

        /// <summary>
        /// An instance of the fight class in that file; null, with the reason logged, when there is
        /// no file, it does not compile or it holds no fight class.
        /// </summary>
        private static ICustomClass Load(string path)
        {
            try
            {
                if (!File.Exists(path))
                {
                    Logging.WriteError("CustomClass: no fight class file " + path, false);
                    return null;
                }
                var codeType = path.EndsWith(".vb", true, CultureInfo.InvariantCulture) ? RunCode.CodeType.VB : RunCode.CodeType.CSharp;
                CompilerResults results = RunCode.Compile(codeType, File.ReadAllText(path), false, true);
                if (results.Errors.HasErrors)
                {
                    Logging.WriteError(results.Errors.Cast<CompilerError>().Where(e => !e.IsWarning)
                        .Aggregate("Compilation error(s) in fight class " + path + ": ", (current, e) => current + Environment.NewLine + "Line " + e.Line + ": " + e.ErrorText), true);
                    return null;
                }
                Type type = results.CompiledAssembly.GetTypes().FirstOrDefault(t => typeof(ICustomClass).IsAssignableFrom(t) && !t.IsAbstract);
                if (type == null)
                {
                    Logging.WriteError("CustomClass: no ICustomClass in " + path, false);
                    return null;
                }
                return (ICustomClass) Activator.CreateInstance(type);
            }
            catch (Exception e)
            {
                Logging.WriteError("CustomClass > Load(string path): " + e, true);
            }
            return null;
        }

        private static void Run(Action action, string name)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Logging.WriteError("CustomClass > " + name + "(): " + e, true);
            }
        }
    }
}
