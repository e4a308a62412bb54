extern alias AutomatonProduct;

using AutomatonProduct::Automaton.Bot;
using robotManager.Products;
using wManager;
using Xunit;

namespace Bot.Tests.Automaton
{
    public class AutomatonTests
    {
        [Fact]
        public void SettingsSaveAndLoadPerCharacter()
        {
            GameWorld.Start("<Me Name=\"Farmer\" />");
            AutomatonSetting.Load();
            AutomatonSetting.CurrentSetting.Gather = true;
            AutomatonSetting.CurrentSetting.MaxDistanceFromStartPosition = 150;
            Assert.True(AutomatonSetting.CurrentSetting.Save());

            GameWorld.Start("<Me Name=\"Hunter\" />");
            Assert.False(AutomatonSetting.Load());
            Assert.False(AutomatonSetting.CurrentSetting.Gather);

            GameWorld.Start("<Me Name=\"Farmer\" />");
            Assert.True(AutomatonSetting.Load());
            Assert.True(AutomatonSetting.CurrentSetting.Gather);
            Assert.Equal(150, AutomatonSetting.CurrentSetting.MaxDistanceFromStartPosition);
        }

        /// <summary>
        /// Its start shows a WPF message box on one branch, so it cannot run under Mono; stopping
        /// the product then leaves the user's settings as they were.
        /// </summary>
        [Fact]
        public void StoppingTheProductKeepsTheSettingsItDidNotChange()
        {
            GameWorld.Start("<Me Name=\"Farmer\" />");
            wManagerSetting.CurrentSetting.BlackListZoneWhereDead = true;
            wManagerSetting.CurrentSetting.AttackBeforeBeingAttacked = true;
            Assert.True(Products.LoadProducts("Automaton"));
            Products.ProductStart();
            Products.ProductStop();
            Products.DisposeProduct();
            Assert.True(wManagerSetting.CurrentSetting.BlackListZoneWhereDead);
            Assert.True(wManagerSetting.CurrentSetting.AttackBeforeBeingAttacked);
        }
    }
}
