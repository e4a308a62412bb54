/*
 * Checks the Gatherer's two round trips through disk: per-character settings saved with Save and
 * read back through CurrentSetting, and a GathererProfile saved and reopened with XmlSerializer as
 * the profile maker does. The settings test runs GameWorld.Start before touching the settings, so
 * the file it deletes is the one for Herbalist on Test Realm. The profile test needs no world and
 * writes straight to Profiles\GathererProfiles under the startup folder. Every field the maker
 * fills is compared after reading back: gather entries, the loop flag, a repair NPC, typed path
 * points and one blackspot.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Gatherer;
using Gatherer.Bot;
using robotManager.Helpful;
using wManager.Wow.Class;
using wManager.Wow.Enums;
using Xunit;
using static wManager.BlackListSerializable;
using Blackspot = wManager.BlackListSerializable.Blackspot;

namespace Bot.Tests.Gatherer
{
    public class GathererTests
    {
        [Fact]
        public void SettingsSaveAndLoadPerCharacter()
        {
            GameWorld.Start("<Me Name=\"Herbalist\" X=\"0\" Y=\"0\" Z=\"0\" />");
            // Removing this character's file first is what makes Load return false here; a file
            // left from an earlier run would make it true.
            File.Delete(Settings.AdviserFilePathAndName("GathererSetting", "Herbalist.Test Realm"));
            Assert.False(GathererSetting.Load());
            // As the panel's Save() fills it.
            GathererSetting.CurrentSetting.ProfileName = "Elwynn.xml";
            GathererSetting.CurrentSetting.MountAllTime = true;
            // 2.5 has a fractional part, so reading it back checks that the fraction survives the
            // save and load, not only whole numbers.
            GathererSetting.CurrentSetting.RandomiseDistanceMax = 2.5;
            Assert.True(GathererSetting.CurrentSetting.Save());

            // Read back as the panel reads it: loaded on first use.
            GathererSetting.CurrentSetting = null;
            Assert.Equal("Elwynn.xml", GathererSetting.CurrentSetting.ProfileName);
            Assert.True(GathererSetting.CurrentSetting.MountAllTime);
            // RandomisePath is never set above, so it must come back as its default, false.
            Assert.False(GathererSetting.CurrentSetting.RandomisePath);
            Assert.Equal(2.5, GathererSetting.CurrentSetting.RandomiseDistanceMax);
        }

        [Fact]
        public void AProfileSavedByTheMakerIsReadBack()
        {
            // ProfileMakerWindow.ButtonSaveClick on the profile its constructor creates.
            string file = System.Windows.Forms.Application.StartupPath + "\\Profiles\\GathererProfiles\\" + "Mine.xml";
            var blacklist = new List<Blackspot> {new Blackspot {X = 5, Y = 6, Z = 7, Radius = 20, Continent = ContinentId.Azeroth}};
            var profile = new GathererProfile();
            // Two entries in a set order; the check after loading compares both the values and
            // that order.
            profile.GatherEntry = new List<int> {1731, 1732};
            profile.NotLoop = true;
            profile.Npc = new List<Npc> {new Npc {Name = "Smith", Entry = 1103, Position = new Vector3(8, 9, 10), Type = Npc.NpcType.Repair}};
            profile.Vectors3 = new List<Vector3> {new Vector3(1, 2, 3), new Vector3(4, 5, 6, "Fly")};
            // Each Blackspot becomes a GathererBlackListRadius, the type the profile stores, with
            // its X, Y and Z folded into one Vector3 Position.
            profile.BlackListRadius = blacklist.Select(b => new GathererBlackListRadius {Position = new Vector3(b.X, b.Y, b.Z), Radius = b.Radius, Continent = b.Continent}).ToList();
            Assert.True(XmlSerializer.Serialize(file, profile));

            // ProfileMakerWindow.ButtonOpenClick.
            var loaded = XmlSerializer.Deserialize<GathererProfile>(file);
            Assert.Equal(new[] {1731, 1732}, loaded.GatherEntry);
            Assert.True(loaded.NotLoop);
            var npc = Assert.Single(loaded.Npc);
            Assert.Equal("Smith", npc.Name);
            Assert.Equal(Npc.NpcType.Repair, npc.Type);
            Assert.Equal(new Vector3(8, 9, 10), npc.Position);
            Assert.Equal(profile.Vectors3, loaded.Vectors3);
            // The reverse mapping rebuilds Blackspots as the maker's open handler does; Single
            // fails if the profile came back with more or fewer than one spot, and the ToString
            // comparison that follows is needed because the two objects are separate instances.
            var spot = loaded.BlackListRadius.Select(b => new Blackspot {X = b.Position.X, Y = b.Position.Y, Z = b.Position.Z, Radius = b.Radius, Continent = b.Continent}).Single();
            Assert.Equal(blacklist[0].ToString(), spot.ToString());
        }
    }
}
