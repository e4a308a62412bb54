/*
 * Checks the global setting file. With no file, Load returns false but CurrentSetting still gives
 * an object. A saved change survives clearing CurrentSetting, which makes the getter produce the
 * setting again. A file that is not XML makes Load fail and keeps the current setting.
 */
using System.IO;
using robotManager;
using Xunit;

namespace Bot.Tests.robotManager
{
    public class GlobalSettingTests
    {
        [Fact]
        public void SettingsRoundTripThroughGlobalXml()
        {
            File.Delete(robotManagerGlobalSetting.FilePath);
            Assert.False(robotManagerGlobalSetting.Load());
            var setting = robotManagerGlobalSetting.CurrentSetting;
            Assert.NotNull(setting);
            setting.debugCb = true;
            setting.fightCb = false;
            Assert.True(setting.Save());
            Assert.True(File.Exists(robotManagerGlobalSetting.FilePath));

            robotManagerGlobalSetting.CurrentSetting = null;
            var loaded = robotManagerGlobalSetting.CurrentSetting;
            Assert.NotSame(setting, loaded);
            Assert.True(loaded.debugCb);
            Assert.False(loaded.fightCb);
            // The matching InstallDateTime shows the loaded object was read from the file rather
            // than made fresh.
            Assert.Equal(setting.InstallDateTime, loaded.InstallDateTime);
        }

        [Fact]
        public void ABrokenFileKeepsThePreviousSetting()
        {
            var before = robotManagerGlobalSetting.CurrentSetting;
            File.WriteAllText(robotManagerGlobalSetting.FilePath, "<not xml");
            Assert.False(robotManagerGlobalSetting.Load());
            Assert.Same(before, robotManagerGlobalSetting.CurrentSetting);
            File.Delete(robotManagerGlobalSetting.FilePath);
        }
    }
}
