/*
 * Compiles a profile source file at run time and runs it as a background loop. TryLoadProfile
 * builds the path from the saved setting and passes it to LoadProfileFile. That method disposes
 * any previous profile, compiles the source against the loaded assemblies, creates a type named
 * CustomProfile and starts its Pulse on a new thread. The static fields hold the live profile
 * between calls, and ReleaseProfile disposes it and clears them.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace ProfileLoader
{
	internal static class ProfileBootstrap
	{
		private static Custom_Profile.ICustomProfile customProfile;

		private static Assembly compiledAssembly;

		private static object profileInstance;

		private static Thread pulseThread;

		/// <summary>
		/// Loads the profile named in the saved settings from Profiles\CustomPath in the application
		/// folder, where the panel lists it as "\FarmBot.xml". A blank name or a missing file asks
		/// for settings and returns false. Any exception releases the profile and returns false.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool TryLoadProfile()
		{
			bool result;
			try
			{
				// Throws if CurrentSetting has not been set by Load yet; the catch below then
				// releases the profile.
				if (!string.IsNullOrWhiteSpace(Custom_Profile.Bot.CustomProfileSetting.CurrentSetting.ProfileName) && File.Exists(Application.StartupPath + "\\Profiles\\CustomPath" + Custom_Profile.Bot.CustomProfileSetting.CurrentSetting.ProfileName))
				{
					result = LoadProfileFile(Application.StartupPath + "\\Profiles\\CustomPath" + Custom_Profile.Bot.CustomProfileSetting.CurrentSetting.ProfileName);
				}
				else
				{
					MessageBox.Show(robotManager.Translate.Get("Please check form and load a valid profile."));
					robotManager.Products.Products.ProductNeedSettings();
					result = false;
				}
			}
			catch (Exception ex)
			{
				try
				{
					// Wrapped again so that a failure while releasing cannot escape this catch.
					ReleaseProfile();
				}
				catch
				{
				}

				robotManager.Helpful.Logging.WriteError("Inject(): " + ex, true);
				result = false;
			}
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ReleaseProfile()
		{
			try
			{
				if (customProfile != null)
				{
					customProfile.Dispose();
				}
				customProfile = null;
				compiledAssembly = null;
				profileInstance = null;
			}
			catch (Exception ex)
			{
				robotManager.Helpful.Logging.WriteError("Inject(): " + ex, true);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static bool LoadProfileFile(string path)
		{
			try
			{
				if (!File.Exists(path))
				{
					return false;
				}

				// The old profile is disposed before compiling, so a compile error leaves no
				// profile loaded.
				if (customProfile != null)
				{
					customProfile.Dispose();
				}
				customProfile = null;

				compiledAssembly = null;
				profileInstance = null;

				CodeDomProvider provider;
				// Case-insensitive suffix test: a path ending in vb, such as x.VB, is compiled as
				// Visual Basic, and any other path as C#.
				if (path.EndsWith("vb", true, CultureInfo.CurrentCulture))
				{
					provider = new Microsoft.VisualBasic.VBCodeProvider();
				}
				else
				{
					provider = new Microsoft.CSharp.CSharpCodeProvider();
				}

				CompilerParameters parameters = new CompilerParameters();
				// Every loaded assembly that passes IsReferenceCandidate is referenced, so the
				// source can use whatever the host has loaded.
				IEnumerable<Assembly> candidates = Enumerable.Where<Assembly>(AppDomain.CurrentDomain.GetAssemblies(), IsReferenceCandidate);
				IEnumerable<string> references = Enumerable.Select<Assembly, string>(candidates, GetAssemblyLocation);
				parameters.ReferencedAssemblies.AddRange(Enumerable.ToArray<string>(references));

				string source;
				using (StreamReader reader = File.OpenText(path))
				{
					source = reader.ReadToEnd();
				}

				CompilerResults results = provider.CompileAssemblyFromSource(parameters, new[] { source });

				if (results.Errors.HasErrors)
				{
					// The seed and AppendError give, for errors E1 and E2, "\r\nE1\r\nE2\r\n";
					// this text is both logged and shown.
					string errors = Enumerable.Aggregate<CompilerError, string>(Enumerable.Cast<CompilerError>(results.Errors), "\r\n", AppendError);
					robotManager.Helpful.Logging.WriteError(errors, true);
					MessageBox.Show(errors);
					return false;
				}

				compiledAssembly = results.CompiledAssembly;
				// Needs a public type named CustomProfile, in any letter case, in the global
				// namespace; if none exists the result is null and the check below fails.
				profileInstance = compiledAssembly.CreateInstance("CustomProfile", true);

				customProfile = profileInstance as Custom_Profile.ICustomProfile;
				if (customProfile == null)
				{
					robotManager.Helpful.Logging.WriteError("Unable to find ICustomProfile into assembly( Class ProfileLoader ).", true);
					return false;
				}

				pulseThread = new Thread(customProfile.Pulse);
				// As a background thread it does not keep the process alive on exit.
				pulseThread.IsBackground = true;
				pulseThread.Name = "Custom Profile";
				pulseThread.Start();
				// False if Pulse has already returned by now.
				return pulseThread.IsAlive;
			}
			catch (Exception ex)
			{
				robotManager.Helpful.Logging.WriteError("LoadProfileFile(): " + ex, true);
				return false;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static bool IsReferenceCandidate(Assembly assembly)
		{
			// IsDynamic is tested first because dynamic assemblies have no CodeBase; matching the
			// process name leaves out the host executable.
			return !assembly.IsDynamic && !assembly.CodeBase.Contains(System.Diagnostics.Process.GetCurrentProcess().ProcessName + ".exe");
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static string GetAssemblyLocation(Assembly assembly)
		{
			return assembly.Location;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static string AppendError(string errors, CompilerError error)
		{
			return string.Concat(errors, error, "\r\n");
		}
	}
}
