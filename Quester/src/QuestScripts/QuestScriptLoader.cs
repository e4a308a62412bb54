/*
 * Compiles one VB or C# source file at run time, then creates an instance of each public type in
 * the result and returns those that are QuestClass objects, keyed by full type name. Compilation
 * references every non-dynamic assembly loaded in the current app domain, except those whose code
 * base contains the process name followed by ".dll". A missing file, compile errors or an
 * unexpected exception all yield an empty dictionary instead of throwing. Compile errors are also
 * logged and shown in a message box. The compiled assembly is kept in a static field.
 */
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Diagnostics;
using Microsoft.CSharp;
using Microsoft.VisualBasic;
using System.Reflection;
using System.IO;
using robotManager.Helpful;
using System.Windows.Forms;
using wManager.Wow.Class;
using System.Linq;
using System.Globalization;

namespace QuestScripts
{
    internal static class QuestScriptLoader
    {
        // CompiledAssembly
        private static Assembly compiledAssembly;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Dictionary<string, QuestClass> LoadQuests(string filePath)
        {
            try
            {
                if (!File.Exists(filePath))
                    return new Dictionary<string, QuestClass>();

                #region Load Code

                compiledAssembly = null;

                // VB or CSharp code
                CodeDomProvider codeProvider;

                // Case-insensitive suffix test: "quest.VB" compiles as Visual Basic, as would any
                // path ending in "vb" such as "x.rvb". Every other path, including ".cs", goes to
                // the C# compiler.
                if (filePath.EndsWith("vb", true, CultureInfo.CurrentCulture))
                {
                    codeProvider = new VBCodeProvider();
                }
                else
                {
                    codeProvider = new CSharpCodeProvider();
                }

                CompilerParameters parameters = new CompilerParameters();

                // IsDynamic is tested first so CodeBase is never read on a dynamic assembly, where
                // it throws. For a process named "Bot", any assembly whose code base contains
                // "Bot.dll" is left out of the references.
                parameters.ReferencedAssemblies.AddRange(
                    (
                        from assembly in AppDomain.CurrentDomain.GetAssemblies()
                        where !assembly.IsDynamic && !assembly.CodeBase.Contains(
                            Process.GetCurrentProcess().ProcessName
                            + ".dll")
                        select assembly.Location
                        ).ToArray()
                    );

                string code;
                using (StreamReader streamReader = File.OpenText(filePath))
                {
                    code = streamReader.ReadToEnd();
                }

                // The whole file is compiled as a single source unit.
                CompilerResults results = codeProvider.CompileAssemblyFromSource(parameters, new string[] { code });

                if( results.Errors.HasErrors )
                {
                    // The header is followed by each error and then CRLF and ">\t", so two errors
                    // give "Compile errors:E1\r\n>\tE2\r\n>\t", with the first error directly
                    // after the colon.
                    var errors = (from CompilerError compilerError in results.Errors
                        select compilerError).Aggregate(
                            "Compile errors:",
                            (current, compilerError) => current + compilerError + "\r\n>\t"
                        );

                    /// If the code can't be compiled, notify developer
                    Logging.WriteError( errors, true );
                    // Blocks the calling thread until the box is dismissed.
                    MessageBox.Show( errors );

                    return new Dictionary<string, QuestClass>();
                }
                else
                {
                    compiledAssembly = results.CompiledAssembly;

                /// Finish loading files
                #endregion
                
                    Type[] types = compiledAssembly.GetTypes();

                    Dictionary<string, QuestClass> quests = new Dictionary<string, QuestClass>();

                    foreach (var questType in types)
                    {
                        /// Ignore types without a full name, types already added, and non-public classes
                        if ((questType.FullName != null) && (!quests.ContainsKey(questType.FullName)) && (questType.IsPublic))
                        {
                            // A per-type try means a type that cannot be constructed, or whose
                            // constructor throws, is logged and skipped without stopping the
                            // remaining types.
                            try
                            {
                                /// Try to create an instance
                                var obj = compiledAssembly.CreateInstance( questType.FullName, true );

                                // Types that construct but are not QuestClass give null here, so
                                // every public helper class in a script produces an error log
                                // line.
                                QuestClass quest = obj as QuestClass;

                                if (quest != null)
                                {
                                    // A blank or whitespace-only name falls back to the full type
                                    // name, for example "MyQuests.KillBoars".
                                    if (String.IsNullOrWhiteSpace(quest.Name))
                                    {
                                        quest.Name = questType.FullName;
                                    }

                                    ///Log Successful file load
                                    quests.Add(questType.FullName, quest);

                                    Logging.WriteDebug("File successfully loaded: " + questType.FullName);
                                }
                                else
                                {
                                    /// Log Failed file load
                                    Logging.WriteError("Conversion to type <QuestProfiles.QuestClass> failed for " + questType.FullName, true);
                                }
                            }
                            catch (Exception ex)
                            {
                                /// Can't load file, notify developer
                                Logging.WriteError("Processing File failed : \r\n>\t" + ex, true);
                            }
                        }
                    }

                    // Can be empty if the script compiled but declared no usable quest types.
                    return quests;
                }

            }
            catch (Exception ex)
            {
                // Generic failure notification for developer
                Logging.WriteError("Failed to load .cs / .vb file\r\n" + ex, true);
                // Reached for failures outside the per-type handling, such as reading the file or
                // running the compiler.
                return new Dictionary<string, QuestClass>();
            }
        }
    }
}
