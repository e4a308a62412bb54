// Stand-in for the game client: pet battles, through the game's C_PetBattles and C_PetJournal
// functions. Interacting with a wild battle pet (a unit with the wild-battle-pet NPC flag and a
// team) starts a battle of the player's first three battle pets (owner 1) against its team (owner
// 2). Each action of the player is a round: its active pet hits the enemy's for its power, then
// the enemy's active pet hits back. The battle ends when one side has no pet alive (a beaten wild
// pet goes), or when the trap catches the enemy's pet (under 35% of its health), which then joins
// the player's pets.
using System;
using System.Collections.Generic;
using System.Linq;
using MoonSharp.Interpreter;

namespace MemoryRobot
{
    internal partial class Game
    {
        private const int WildBattlePetFlag = 0x40000000;
        private WorldUnit _petBattle; // the wild pet fought; null out of battle
        private readonly int[] _activePet = new int[3]; // by owner

        private List<WorldBattlePet> Team(int owner)
        {
            return owner == 1 ? World.Me.BattlePets.Take(3).ToList() : _petBattle.BattlePets;
        }

        private WorldBattlePet Pet(int owner, int index)
        {
            return _petBattle != null && index >= 1 && index <= Team(owner).Count ? Team(owner)[index - 1] : null;
        }

        private WorldBattlePet Active(int owner)
        {
            return Pet(owner, _activePet[owner]);
        }

        private bool StartPetBattle(WorldUnit unit)
        {
            var me = World.Me;
            if ((unit.NpcFlags & WildBattlePetFlag) == 0 || unit.Health <= 0 || unit.BattlePets.Count == 0 || !Team(1).Any(p => p.Health > 0) ||
                Distance(unit, me.X, me.Y, me.Z) > MeleeRange)
                return false;
            me.Target = unit.Guid;
            _petBattle = unit;
            _activePet[1] = Team(1).FindIndex(p => p.Health > 0) + 1;
            _activePet[2] = 1;
            Print("pet battle against " + unit.Name);
            return true;
        }

        /// <summary>
        /// A round: the player's active pet hits (with an ability), then the enemy's hits back.
        /// </summary>
        private void Round(bool attack)
        {
            WorldBattlePet ally = Active(1), enemy = Active(2);
            if (attack && ally.Health > 0)
            {
                enemy.Health = Math.Max(0, enemy.Health - ally.Power);
                Print(ally.Name + " hits " + enemy.Name + " (" + enemy.Health + " left)");
                if (enemy.Health == 0)
                {
                    _activePet[2] = Team(2).FindIndex(p => p.Health > 0) + 1;
                    if (_activePet[2] == 0)
                    {
                        EndPetBattle("won");
                        return;
                    }
                }
                enemy = Active(2);
            }
            if (ally.Health > 0)
                ally.Health = Math.Max(0, ally.Health - enemy.Power);
            if (Team(1).All(p => p.Health <= 0))
                EndPetBattle("lost");
        }

        /// <summary>
        /// The trap catches the enemy's active pet under 35% of its health.
        /// </summary>
        private bool TrapAvailable()
        {
            return _petBattle != null && Active(2).Health * 100 < Active(2).MaxHealth * 35;
        }

        private void EndPetBattle(string result)
        {
            Print("pet battle " + result);
            if (result != "lost")
                World.Units.Remove(_petBattle);
            _petBattle = null;
        }

        private void RegisterPetBattlesLua()
        {
            var battles = new Table(_lua);
            battles["IsInBattle"] = (Func<bool>) (() => _petBattle != null);
            battles["IsWaitingOnOpponent"] = (Func<bool>) (() => false);
            battles["GetSelectedAction"] = (Func<DynValue>) (() => DynValue.Nil); // a round is played as soon as chosen
            battles["GetActivePet"] = (Func<int, int>) (owner => _petBattle != null ? _activePet[owner] : 0);
            battles["GetNumPets"] = (Func<int, int>) (owner => _petBattle != null ? Team(owner).Count : 0);
            battles["GetHealth"] = (Func<int, int, int>) ((owner, index) => Pet(owner, index)?.Health ?? 0);
            battles["GetMaxHealth"] = (Func<int, int, int>) ((owner, index) => Pet(owner, index)?.MaxHealth ?? 0);
            battles["GetBreedQuality"] = (Func<int, int, int>) ((owner, index) => Pet(owner, index)?.Quality ?? 0);
            battles["GetPetSpeciesID"] = (Func<int, int, int>) ((owner, index) => Pet(owner, index)?.Species ?? 0);
            battles["GetAbilityState"] = (Func<int, int, int, bool>) ((owner, index, ability) => Pet(owner, index)?.Health > 0);
            battles["CanPetSwapIn"] = (Func<int, bool>) (index => index != _activePet[1] && Pet(1, index)?.Health > 0);
            battles["ChangePet"] = (Action<int>) (index =>
            {
                if (Pet(1, index)?.Health > 0)
                {
                    _activePet[1] = index;
                    Print("send " + Active(1).Name);
                    Round(false);
                }
            });
            battles["UseAbility"] = (Action<int>) (ability =>
            {
                if (_petBattle != null)
                    Round(true);
            });
            battles["SkipTurn"] = (Action) (() =>
            {
                if (_petBattle != null)
                    Round(false);
            });
            battles["IsTrapAvailable"] = (Func<bool>) TrapAvailable;
            battles["UseTrap"] = (Action) (() =>
            {
                if (!TrapAvailable())
                    return;
                World.Me.BattlePets.Add(Active(2));
                Print("trap catches " + Active(2).Name);
                EndPetBattle("ended");
            });
            _lua.Globals["C_PetBattles"] = battles;

            var journal = new Table(_lua);
            // A pet's id is its place among the player's pets.
            journal["GetPetLoadOutInfo"] = (Func<int, DynValue>) (slot => slot <= Math.Min(3, World.Me.BattlePets.Count) ? DynValue.NewNumber(slot) : DynValue.Nil);
            journal["GetPetStats"] = (Func<int, DynValue>) (id =>
            {
                var pet = World.Me.BattlePets[id - 1];
                return DynValue.NewTuple(DynValue.NewNumber(pet.Health), DynValue.NewNumber(pet.MaxHealth), DynValue.NewNumber(pet.Power));
            });
            journal["GetNumCollectedInfo"] = (Func<int, int>) (species => World.Me.BattlePets.Count(p => p.Species == species));
            _lua.Globals["C_PetJournal"] = journal;
        }
    }
}
