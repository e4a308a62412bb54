using System;
using robotManager.Helpful;

namespace wManager.Wow.Helpers
{
    /// <summary>
    /// The game's pet battles (its C_PetBattles and C_PetJournal functions): the battle in
    /// progress and the player's battle pets.
    /// </summary>
    public static class PetBattles
    {
        private const uint ReviveBattlePetsSpellId = 125439;

        /// <summary>
        /// The pets are revived as soon as one of them is dead, not only once all are.
        /// </summary>
        public static bool ReviveOne;

        /// <summary>
        /// The two sides of a battle, numbered as the game numbers them.
        /// </summary>
        public enum PetFaction
        {
            Ally = 1,
            Enemy = 2,
        }

        /// <summary>
        /// The player has chosen this round's action.
        /// </summary>
        public static bool ActionSelected()
        {
            return Lua.LuaDoString<bool>("return C_PetBattles.GetSelectedAction() ~= nil");
        }

        public static bool IsWaitingOnOpponent()
        {
            return Lua.LuaDoString<bool>("return C_PetBattles.IsWaitingOnOpponent()");
        }

        public static int GetActivePet(PetFaction faction)
        {
            return Lua.LuaDoString<int>("return C_PetBattles.GetActivePet(" + (int) faction + ")");
        }

        public static double GetHealthPercent(PetFaction faction, int index)
        {
            return Lua.LuaDoString<double>("return C_PetBattles.GetHealth(" + (int) faction + ", " + index + ") * 100 / C_PetBattles.GetMaxHealth(" + (int) faction + ", " + index + ")");
        }

        public static bool IsDeadPet(PetFaction faction, int index)
        {
            return GetHealthPercent(faction, index) <= 0;
        }

        /// <summary>
        /// The player's pet that can come in with the most health; 0 for none.
        /// </summary>
        public static int GetBestPet()
        {
            return Lua.LuaDoString<int>("local best, health = 0, 0 for i = 1, C_PetBattles.GetNumPets(1) do " +
                                        "local h = C_PetBattles.GetHealth(1, i) if C_PetBattles.CanPetSwapIn(i) and h > health then best, health = i, h end end return best");
        }

        public static void ChangeToBestPet()
        {
            int best = GetBestPet();
            if (best > 0)
                Lua.LuaDoString("C_PetBattles.ChangePet(" + best + ")");
        }

        /// <summary>
        /// How many of the active pet's three abilities can be used this round.
        /// </summary>
        public static int GetNumberUsableAbility()
        {
            return Lua.LuaDoString<int>("local n = 0 for i = 1, 3 do if C_PetBattles.GetAbilityState(1, C_PetBattles.GetActivePet(1), i) then n = n + 1 end end return n");
        }

        /// <summary>
        /// Uses the usable ability of the highest slot.
        /// </summary>
        public static void UseBestAbility()
        {
            Lua.LuaDoString("for i = 3, 1, -1 do if C_PetBattles.GetAbilityState(1, C_PetBattles.GetActivePet(1), i) then C_PetBattles.UseAbility(i) break end end");
        }

        public static void SkipTurn()
        {
            Lua.LuaDoString("C_PetBattles.SkipTurn()");
        }

        public static void UseTrap()
        {
            Lua.LuaDoString("C_PetBattles.UseTrap()");
        }

        /// <summary>
        /// How many of the player's battle pets (the three in its loadout) are dead, or alive.
        /// </summary>
        private static int CountPets(bool dead)
        {
            return Lua.LuaDoString<int>("local n = 0 for i = 1, 3 do local id = C_PetJournal.GetPetLoadOutInfo(i) " +
                                        "if id and (C_PetJournal.GetPetStats(id) <= 0) == " + (dead ? "true" : "false") + " then n = n + 1 end end return n");
        }

        public static bool AllPetDead()
        {
            return CountPets(false) == 0 && CountPets(true) > 0;
        }

        /// <summary>
        /// The pets need reviving: one is dead (with ReviveOne), or all are.
        /// </summary>
        public static bool ConditionResurrectBattlePets => ReviveOne ? CountPets(true) > 0 : AllPetDead();

        /// <summary>
        /// Casts Revive Battle Pets when the player knows it; true when no pet is dead afterwards.
        /// </summary>
        public static bool ReviveBattlePets()
        {
            try
            {
                var spell = new Spell(ReviveBattlePetsSpellId);
                if (string.IsNullOrEmpty(spell.NameInGame))
                    return false;
                spell.Cast();
                Usefuls.WaitIsCasting();
                return CountPets(true) == 0;
            }
            catch (Exception e)
            {
                Logging.WriteError("PetBattles > ReviveBattlePets(): " + e, true);
            }
            return false;
        }

        /// <summary>
        /// Puts the player's three pets of the highest level in its loadout.
        /// </summary>
        public static void AutoOrderPetInJournalByLevel()
        {
            Lua.LuaDoString("local pets = {} for i = 1, C_PetJournal.GetNumPets() do local id, _, _, _, level = C_PetJournal.GetPetInfoByIndex(i) " +
                            "if id then table.insert(pets, {id = id, level = level}) end end table.sort(pets, function(a, b) return a.level > b.level end) " +
                            "for slot = 1, math.min(3, #pets) do C_PetJournal.SetPetLoadOutInfo(slot, pets[slot].id) end");
        }
    }
}
