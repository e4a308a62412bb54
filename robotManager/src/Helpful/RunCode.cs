using System;
using System.CodeDom.Compiler;
using System.Linq;
using Microsoft.CSharp;
using Microsoft.VisualBasic;

namespace robotManager.Helpful
{
    /// <summary>
    /// Compiles C# or VB code in the program, against the program's loaded assemblies. The
    /// wrappers run a snippet in the constructor of a class: [useOthers] takes using (Imports)
    /// lines, [CODE] the snippet, [NAME] the class name.
    /// </summary>
    public class RunCode
    {
        public enum CodeType
        {
            CSharp,
            VB,
            Lua,
        }

        public static string WrappCode = @"using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
[useOthers]
using System.Threading;
public class [NAME]
{
    public [NAME]()
    {
[CODE]
    }
}";

        public static string WrappVBCode = @"Imports System.Collections.Generic
Imports System.Diagnostics
Imports System.Linq
[useOthers]
Imports System.Threading
Public Class [NAME]
    Public Sub New()
[CODE]
    End Sub
End Class";

        /// <summary>
        /// A script gets the using (Imports) lines of System and robotManager.Helpful before it;
        /// other code brings its own. The assembly is loaded from memory or from a temporary file.
        /// Lua has no compiler of its own (LuaBot runs Lua): it goes to the C# compiler.
        /// </summary>
        public static CompilerResults Compile(CodeType codeType, string code, bool isScript, bool generateInMemory)
        {
            if (isScript)
                code = (codeType == CodeType.VB
                    ? "Imports System\r\nImports robotManager.Helpful\r\n"
                    : "using System;\r\nusing robotManager.Helpful;\r\n") + code;
            CodeDomProvider provider = codeType == CodeType.VB ? (CodeDomProvider) new VBCodeProvider() : new CSharpCodeProvider();
            var parameters = new CompilerParameters { GenerateInMemory = generateInMemory };
            parameters.ReferencedAssemblies.AddRange(AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => !a.IsDynamic && !string.IsNullOrEmpty(a.Location))
                .Select(a => a.Location).Distinct().ToArray());
            return provider.CompileAssemblyFromSource(parameters, code);
        }

        /// <summary>
        /// Compiles the code (a wrapper's [NAME] becomes name) and makes an instance of the class
        /// name; null, with the compiler's errors in errors, when it does not compile.
        /// </summary>
        public static object CompileAndCreateInstance(CodeType codeType, string code, string name, ref string errors, bool isScript, bool generateInMemory)
        {
            try
            {
                CompilerResults results = Compile(codeType, code.Replace("[NAME]", name), isScript, generateInMemory);
                if (results.Errors.HasErrors)
                {
                    errors += results.Errors.Cast<CompilerError>().Where(e => !e.IsWarning)
                        .Aggregate("Compilation error(s): ", (current, e) => current + "Line " + e.Line + ": " + e.ErrorText + Environment.NewLine);
                    return null;
                }
                return results.CompiledAssembly.CreateInstance(name, true);
            }
            catch (Exception e)
            {
                Logging.WriteError("RunCode > CompileAndCreateInstance(): " + e, true);
                errors += e.Message;
            }
            return null;
        }
    }
}
