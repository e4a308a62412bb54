/*
 * Feeds handwritten profiles from the temp folder to GatherBuddy.IsGatherBuddyProfile and
 * GatherBuddy.Convert, and checks the result as the Gatherer reads it from
 * Profiles\GathererProfiles. A file with a GatherNode is converted and its points read back; a
 * file with only paths is refused and leaves no output.
 */
using System.IO;
using Gatherer;
using Profiles_Converters.Converters.Buddy;
using robotManager.Helpful;
using Xunit;

namespace Bot.Tests.ProfilesConverters
{
    public class GatherBuddyTests
    {
        [Fact]
        public void AGatherProfileConvertsIntoTheGathererProfileFolder()
        {
            string folder = System.Windows.Forms.Application.StartupPath + "\\Profiles\\GathererProfiles\\";
            string source = Path.Combine(Path.GetTempPath(), "Mountain Ore.xml");
            File.WriteAllText(source, @"<Profile>
  <GatherNode Entry=""1731"" />
  <Path>1.5,2,3</Path>
  <Path>(7,8,9)</Path>
  <Actions><MoveTo X=""4"" Y=""5"" Z=""6"" /><Wait /></Actions>
</Profile>");
            // Deleting the output first means the listing and the read below can only see what
            // this Convert wrote.
            File.Delete(folder + "Mountain Ore.xml");

            Assert.True(GatherBuddy.IsGatherBuddyProfile(source));
            Assert.True(GatherBuddy.Convert(source));

            // The Gatherer's panel lists the file, and its profile maker opens it.
            Assert.Contains("Mountain Ore.xml", Others.GetFilesDirectoryAndSubDirectory(folder, "*.xml"));
            // Every converted point comes back typed Melee, and the empty Wait action adds no
            // point.
            var profile = XmlSerializer.Deserialize<GathererProfile>(folder + "Mountain Ore.xml");
            // A bare "x,y,z" path point is kept, a bracketed one dropped; MoveTo's Y and Z trade places.
            Assert.Equal(new[] {new Vector3(1.5f, 2, 3, "Melee"), new Vector3(4, 6, 5, "Melee")}, profile.Vectors3);
        }

        [Fact]
        public void AFileWithoutGatherNodesIsNotConverted()
        {
            string source = Path.Combine(Path.GetTempPath(), "Quests Only.xml");
            // Paths but no GatherNode element.
            File.WriteAllText(source, "<Profile><Path>1,2,3</Path></Profile>");

            Assert.False(GatherBuddy.IsGatherBuddyProfile(source));
            Assert.False(GatherBuddy.Convert(source));
            Assert.False(File.Exists(System.Windows.Forms.Application.StartupPath + "\\Profiles\\GathererProfiles\\Quests Only.xml"));
        }
    }
}
