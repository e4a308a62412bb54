/*
 * Keeps one settings object per character and realm, holding the profile to run. CurrentSetting
 * starts null and is filled by Load, which reads the saved file or creates and saves defaults;
 * Save writes the object back to that same file.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using robotManager.Helpful;
using robotManager.Products;
using wManager.Wow.Helpers;
using wManager.Wow.ObjectManager;

namespace Custom_Profile.Bot
{
	[Serializable]
	public class CustomProfileSetting : Settings
	{
		/// <summary>
		/// The loader appends this directly to Profiles\CustomPath, so a non-empty value must begin
		/// with a backslash.
		/// </summary>
		public string ProfileName;

		private static CustomProfileSetting currentSetting;

		public static CustomProfileSetting CurrentSetting
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return currentSetting;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				currentSetting = value;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool Save()
		{
			try
			{
				// The file key joins character name and realm, e.g. Ann on realm X gives Ann_X;
				// any exception is logged and yields false.
				return Save(AdviserFilePathAndName("CustomProfile", ObjectManager.Me.Name + "_" + Usefuls.RealmName));
			}
			catch (Exception ex)
			{
				Logging.WriteError("CustomProfileSetting > Save(): " + ex, true);

				return false;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool Load()
		{
			try
			{
				// A missing file is not an error. Defaults are created and saved, so the next load
				// finds a file.
				if (File.Exists(AdviserFilePathAndName("CustomProfile", ObjectManager.Me.Name + "_" + Usefuls.RealmName)))
				{
					CurrentSetting = Load<CustomProfileSetting>(AdviserFilePathAndName("CustomProfile", ObjectManager.Me.Name + "_" + Usefuls.RealmName));
					return true;
				}
				CurrentSetting = new CustomProfileSetting();
				CurrentSetting.Save();
			}
			catch (Exception ex)
			{
				Logging.WriteError("CustomProfileSetting > LoadxxLoad(): " + ex, true);
			}
			// Also reached after defaults are created, so a first run returns false although
			// CurrentSetting is usable.
			return false;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CustomProfileSetting()
		{
			ProfileName = "";
		}
	}
}
