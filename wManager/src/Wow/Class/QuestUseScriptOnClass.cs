/*
 * Runs a Lua or C# script at target entries or at fixed hotspots. With entries, the nearest game
 * object that is not blacklisted is preferred over the nearest unit, and the bot patrols the
 * hotspot loop when neither can be used. Without entries, the hotspots are visited in turn through
 * _indexHotspot, which wraps back to 0. Once the player is within Range, Script runs; after that
 * the code either moves on to the next hotspot or blacklists the target for BlacklistTimeMs.
 */
using System.Collections.Generic;
using robotManager.Helpful;
using wManager.Wow.Bot.States;
using wManager.Wow.Bot.Tasks;
using wManager.Wow.Helpers;
using wManager.Wow.ObjectManager;

namespace wManager.Wow.Class
{
	public abstract class QuestUseScriptOnClass : QuestClass
	{
		public List<int> EntryIdTarget = new List<int>();
		public string Script = string.Empty;
		public List<Vector3> HotSpots = new List<Vector3>();
	    public bool IsCSharpCode;
        public float Range = 4.5f;
		public int BlacklistTimeMs = 30000;

		private MovementLoop _movementLoop;

		/// <summary>
		/// The index of the next hotspot to run the script at; it is set back to 0 once it passes
		/// the last hotspot.
		/// </summary>
		private int _indexHotspot;

		protected QuestUseScriptOnClass()
		{
		}

		public override bool Pulse()
		{
			Logging.Status = "Quester: Start Use Script On Entry - " + Name + " - current status: In Progress";

			if (_movementLoop == null)
			{
				var pathLoop = new List<Vector3>();
				for (var i = 0; i <= HotSpots.Count - 1; i++)
				{
					// The last hotspot wraps to index 0, so 3 hotspots give the legs 0→1, 1→2 and
					// 2→0.
					var next = i + 1 <= HotSpots.Count - 1 ? i + 1 : 0;
					pathLoop.AddRange(PathFinder.FindPath(HotSpots[i], HotSpots[next]));
				}

				_movementLoop = new MovementLoop
				{
					PathLoop = pathLoop
				};
			}

			Vector3 vector;
			WoWGameObject nearestEntryObject = new WoWGameObject(0u);
			WoWUnit nearestEntryUnit = new WoWUnit(0u);

			if (EntryIdTarget.Count > 0)
			{
				nearestEntryObject = ObjectManager.ObjectManager.GetNearestWoWGameObject(
					ObjectManager.ObjectManager.GetWoWGameObjectByEntry(EntryIdTarget));

				nearestEntryUnit = ObjectManager.ObjectManager.GetNearestWoWUnit(
					ObjectManager.ObjectManager.GetWoWUnitByEntry(EntryIdTarget));

				if (nearestEntryObject.IsValid && !wManagerSetting.IsBlackListedAllConditions(nearestEntryObject))
					vector = new Vector3(nearestEntryObject.Position);

				else if (nearestEntryUnit.IsValid && !wManagerSetting.IsBlackListedAllConditions(nearestEntryUnit))
				{
					vector = new Vector3(nearestEntryUnit.Position);
					// The unit is interacted with on every pulse that selects it. The second
					// argument is true only when the unit is already within Range.
					Interact.InteractGameObject(nearestEntryUnit.GetBaseAddress, vector.DistanceTo(ObjectManager.ObjectManager.Me.Position) <= Range);
				}
				else
				{
					if (_movementLoop.NeedToRun)
						_movementLoop.Run();
					return true;
				}
			}
			else
			{
				if (HotSpots.Count > 0)
				{
					if (_indexHotspot > HotSpots.Count - 1)
						_indexHotspot = 0;

					vector = HotSpots[_indexHotspot];
				}
				else
				{
					if (_movementLoop.NeedToRun)
						_movementLoop.Run();
					return true;
				}
			}

			if (vector.DistanceTo(ObjectManager.ObjectManager.Me.Position) > Range)
				GoToTask.ToPosition(vector, Range);

			if (vector.DistanceTo(ObjectManager.ObjectManager.Me.Position) <= Range)
			{
                // IsCSharpCode decides how Script runs: as C# in the current quester context's
                // code namespace, or as Lua in the game.
                if(IsCSharpCode)
                    RunCodeExtension.RunCsharpScriptWithCustomNamespace(Script, Quest.QuesterCurrentContext.CodeNamespace);
                else
				    Lua.LuaDoString(Script, false);

				// In hotspot mode the code moves on to the next hotspot. In entry mode it
				// blacklists the target the script just ran at, so the next pulse picks another
				// one.
				if (EntryIdTarget.Count <= 0)
					_indexHotspot++;
				else if (nearestEntryObject.IsValid && !wManagerSetting.IsBlackListedAllConditions(nearestEntryObject))
					wManagerSetting.AddBlackList(nearestEntryObject.Guid, BlacklistTimeMs);
				else if (nearestEntryUnit.IsValid)
					wManagerSetting.AddBlackList(nearestEntryUnit.Guid, BlacklistTimeMs);
			}
			return true;
		}
	}
}
