/*
 * Runs C#, VB or LuaBot snippets. RunScript fills the base class's WrappCode or WrappVBCode with
 * the snippet and the using (Imports) lines. CompileAndCreateInstance then compiles the result in
 * memory and creates the class, whose constructor runs the snippet. The Run...Script entry points
 * reject blank code, call RunScript and log the script and its errors when it fails.
 */
using System;
using wManager.Wow.Class;
using wManager.Wow.Enums;
using wManager.Wow.ObjectManager;
using static wManager.Wow.Patchables.Descriptors;

namespace wManager.Wow.Helpers
{
    public class RunCodeExtension : robotManager.Helpful.RunCode
    {
        /// <summary>
        /// True only when the wrapped snippet compiled and its instance was created; errors gets
        /// the compiler's or the exception's messages.
        /// </summary>
        public static bool RunScript(robotManager.Helpful.RunCode.CodeType codetype, string code, string usingNamespaceAdditional, out string errors)
        {
            bool isScript = false;
            string codeFinal = string.Empty;
            errors = string.Empty;
            if (string.IsNullOrWhiteSpace(code))
                return false;

            if (string.IsNullOrEmpty(usingNamespaceAdditional))
                usingNamespaceAdditional = string.Empty;

            try
            {
                isScript = true;
                string codeFinalNoUsing = codetype == robotManager.Helpful.RunCode.CodeType.CSharp
                    ? WrappCode.Replace("[CODE]", code)
                    : WrappVBCode.Replace("[CODE]", code);
                // With no extra namespaces the placeholder is removed, and Compile, as isScript
                // stays true, prepends the System and robotManager.Helpful lines.
                if (string.IsNullOrWhiteSpace(usingNamespaceAdditional))
                {
                    codeFinal = codeFinalNoUsing.Replace("[useOthers]", string.Empty);
                }
                else
                {
                    // The extra text is pasted as is between the standard lines, so for C# it must
                    // hold whole directives, e.g. "using System.IO;".
                    codeFinal = codeFinalNoUsing.Replace("[useOthers]", codetype == robotManager.Helpful.RunCode.CodeType.CSharp
                        ? "using System;" + usingNamespaceAdditional + "using robotManager.Helpful;"
                        : "Imports System" + usingNamespaceAdditional);
                    // The wrapper now carries its own System lines, so Compile must not prepend
                    // them again.
                    isScript = false;
                }

                // Creating the RCECode instance runs the snippet; an exception it throws is caught
                // in CompileAndCreateInstance and ends up in errors.
                dynamic instance = CompileAndCreateInstance(codetype, codeFinal, "RCECode",
                    ref errors, isScript, true);

                return string.IsNullOrWhiteSpace(errors) && instance != null;
            }
            catch (Exception ex)
            {
                robotManager.Helpful.Logging.WriteError(Local.Error + ex, true);
                return false;
            }
        }

        public static bool RunCsharpScript(string code)
        {
            return RunCsharpScriptWithCustomNamespace(code, "");
        }

        public static bool RunCsharpScriptWithCustomNamespace(string code, string usingNamespaceAdditional)
        {
            if (string.IsNullOrWhiteSpace(code))
                return false;
            string errors;
            bool result = RunScript(robotManager.Helpful.RunCode.CodeType.CSharp, code, usingNamespaceAdditional, out errors);
            if (!result)
            {
                // Logs the failing script's source first, then the compiler or runtime errors when
                // there are any.
                string message = Local.ScriptError + "\r\n" + code;
                robotManager.Helpful.Logging.WriteError(message, true);
                if (!string.IsNullOrWhiteSpace(errors))
                    robotManager.Helpful.Logging.WriteError(errors, true);
            }
            return result;
        }

        public static bool RunVBScript(string code)
        {
            return RunVBScriptWithCustomNamespace(code, "");
        }

        public static bool RunVBScriptWithCustomNamespace(string code, string usingNamespaceAdditional)
        {
            if (string.IsNullOrWhiteSpace(code))
                return false;
            string errors;
            bool result = RunScript(robotManager.Helpful.RunCode.CodeType.VB, code, usingNamespaceAdditional, out errors);
            if (!result)
            {
                string message = Local.ScriptError + "\r\n" + code;
                robotManager.Helpful.Logging.WriteError(message, true);
                if (!string.IsNullOrWhiteSpace(errors))
                    robotManager.Helpful.Logging.WriteError(errors, true);
            }
            return result;
        }

        public static bool RunLuaBotScript(string code)
        {
            // LuaBot runs the chunk under the name RunLuaBotScript; no wrapping or error logging
            // happens here.
            return robotManager.Helpful.LuaBot.DoChunk(code, "RunLuaBotScript");
        }
    }
}
