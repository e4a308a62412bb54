/*
 * Checks two Fisherbot round trips through disk: per-character settings written by Save and read
 * back through CurrentSetting, and a profile written with XmlSerializer that the profile maker
 * reopens and the settings panel lists. Each test fills its objects the way the named window code
 * does, then compares what comes back. The settings test calls GameWorld.Start first, so the file
 * it deletes is the one named for the world's character and realm, Angler on Test Realm.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Fisherbot.Bot;
using Fisherbot.Profile;
using robotManager.Helpful;
using wManager.Wow.Enums;
using Xunit;
using static wManager.BlackListSerializable;

namespace Bot.Tests.Fisherbot
{
    public class FisherbotTests
    {
        [Fact]
        public void SettingsSaveAndLoadPerCharacter()
        {
            GameWorld.Start("<Me Name=\"Angler\" X=\"0\" Y=\"0\" Z=\"0\" />");
            // Deleting the file first makes Load report false, so the values checked below can
            // only have come from this test's Save.
            File.Delete(Settings.AdviserFilePathAndName("FisherbotSetting", "Angler.Test Realm"));
            Assert.False(FisherbotSetting.Load());
            // As the panel's Save() fills it.
            FisherbotSetting.CurrentSetting.UseLure = true;
            FisherbotSetting.CurrentSetting.LureName = "Shiny Bauble";
            FisherbotSetting.CurrentSetting.FishSchoolProfil = "Lake.xml";
            FisherbotSetting.CurrentSetting.FisherbotPoolName = "Fishing Pole";
            Assert.True(FisherbotSetting.CurrentSetting.Save());

            // Read back as the panel reads it: loaded on first use.
            FisherbotSetting.CurrentSetting = null;
            Assert.True(FisherbotSetting.CurrentSetting.UseLure);
            Assert.Equal("Shiny Bauble", FisherbotSetting.CurrentSetting.LureName);
            Assert.Equal("Lake.xml", FisherbotSetting.CurrentSetting.FishSchoolProfil);
            Assert.Equal("Fishing Pole", FisherbotSetting.CurrentSetting.FisherbotPoolName);
            // PrecisionMode is never set above, so it must read back as its default, false.
            Assert.False(FisherbotSetting.CurrentSetting.PrecisionMode);
        }

        [Fact]
        public void AProfileSavedByTheMakerIsReadBackAndListedByThePanel()
        {
            // ProfileMakerWindow.OnSave: the blacklist control's spots and the recorded path.
            string folder = System.Windows.Forms.Application.StartupPath + "\\Profiles\\Fisherbot\\";
            // One blackspot, converted into the profile's own FisherbotBlackListRadius form the
            // way the maker converts its blacklist control's spots, with X, Y and Z folded into
            // one Vector3 Position.
            var blacklist = new List<Blackspot> {new Blackspot {X = 1, Y = 2, Z = 3, Radius = 15, Continent = ContinentId.Kalimdor}};
            var profile = new FisherbotProfile();
            profile.BlackListRadius = blacklist.Select(o => new FisherbotBlackListRadius
            {
                Position = new Vector3(o.X, o.Y, o.Z),
                Radius = o.Radius,
                Continent = o.Continent
            }).ToList();
            // The second point carries a type string, so the list comparison after loading also
            // checks that point types survive the save.
            profile.Vectors3 = new List<Vector3> {new Vector3(10, 20, 30), new Vector3(15, 20, 30, "Swimming")};
            Assert.True(XmlSerializer.Serialize(folder + "Lake.xml", profile));

            // ProfileMakerWindow.OnLoad.
            var loaded = XmlSerializer.Deserialize<FisherbotProfile>(folder + "Lake.xml");
            Assert.Equal(profile.Vectors3, loaded.Vectors3);
            // The reverse mapping rebuilds Blackspots as the maker's load does; Single fails if
            // the profile came back with more or fewer than one spot.
            var spot = loaded.BlackListRadius.Select(o => new Blackspot {X = o.Position.X, Y = o.Position.Y, Z = o.Position.Z, Radius = o.Radius, Continent = o.Continent}).Single();
            // The two Blackspots are separate instances, so they are compared by their ToString
            // text.
            Assert.Equal(blacklist[0].ToString(), spot.ToString());
            // SettingsUserControl.UpdateProfileList lists the same folder.
            Assert.Contains("Lake.xml", Others.GetFilesDirectoryAndSubDirectory(System.Windows.Forms.Application.StartupPath + "\\Profiles\\Fisherbot\\", "*.xml"));
        }
    }
}
