namespace wManager.Wow.Helpers
{
    public static partial class FightBattlePet
    {
        private sealed partial class DefaultFightClassPet
        {
            /// <summary>
            /// With AutoChooseBestPet, an active pet under a quarter of its health gives way to
            /// another that can come in.
            /// </summary>
            private bool CalculateChangePet()
            {
                return AutoChooseBestPet &&
                       PetBattles.GetHealthPercent(PetBattles.PetFaction.Ally, PetBattles.GetActivePet(PetBattles.PetFaction.Ally)) < 25 &&
                       PetBattles.GetBestPet() > 0;
            }

            /// <summary>
            /// The trap is thrown when the game allows it and the enemy pet is one to capture: any
            /// (CaptureAllPets), a rare one (CaptureRarePets), or one the player has none of
            /// (CaptureIDontHavePets).
            /// </summary>
            private bool CalculateUseTrap()
            {
                if (!(CaptureAllPets || CaptureRarePets || CaptureIDontHavePets) || !Lua.LuaDoString<bool>("return C_PetBattles.IsTrapAvailable()"))
                    return false;
                return CaptureAllPets ||
                       CaptureRarePets && Lua.LuaDoString<int>("return C_PetBattles.GetBreedQuality(2, C_PetBattles.GetActivePet(2))") >= 4 ||
                       CaptureIDontHavePets && Lua.LuaDoString<int>("return C_PetJournal.GetNumCollectedInfo(C_PetBattles.GetPetSpeciesID(2, C_PetBattles.GetActivePet(2)))") == 0;
            }
        }
    }
}
