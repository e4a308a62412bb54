/*
 * Uses an item either at target entries or at fixed hotspots. With entries, the nearest game
 * object that is not blacklisted is preferred over the nearest unit, and the bot patrols the
 * hotspot loop when neither can be used. Without entries, the hotspots are visited one by one
 * through _indexHotspot. In range, the code uses ItemId at the target position, waits for the
 * cast, and then either moves on to the next hotspot or blacklists the target.
 */
using System.Collections.Generic;
using robotManager.Helpful;
using wManager.Wow.Bot.States;
using wManager.Wow.Bot.Tasks;
using wManager.Wow.ObjectManager;
using wManager.Wow.Helpers;

namespace wManager.Wow.Class
{
	public abstract class QuestUseItemOnClass : QuestClass
	{
		public List<int> EntryIdTarget = new List<int>();
		public int ItemId = -1;
		public List<Vector3> HotSpots = new List<Vector3>();

		public float Range = 4.5f;
		public int BlacklistTimeMs = 30000;

		private MovementLoop _movementLoop;

		/// <summary>
		/// Set back to 0 when it passes the end, so the hotspots repeat in order: with 3 of them
		/// the item is used at 0, 1, 2, 0 and so on.
		/// </summary>
		private int _indexHotspot;

		protected QuestUseItemOnClass()
		{
		}

		public override bool Pulse()
		{
			Logging.Status = "Quester: Start Use Item On Entry - " + Name + " - current status: In Progress";

			if (_movementLoop == null)
			{
				var pathLoop = new List<Vector3>();
				for (var i = 0; i <= HotSpots.Count - 1; i++)
				{
					var next = i + 1 <= HotSpots.Count - 1 ? i + 1 : 0;
					pathLoop.AddRange(PathFinder.FindPath(HotSpots[i], HotSpots[next]));
				}

				_movementLoop = new MovementLoop
				{
					PathLoop = pathLoop
				};
			}

			Vector3 vector;
			// Both locals are initialized so they are definitely assigned for the checks after the
			// item is used.
			WoWGameObject nearestEntryObject = new WoWGameObject(0u);
			WoWUnit nearestEntryUnit = new WoWUnit(0u);

			if (EntryIdTarget.Count > 0)
			{
				nearestEntryObject = ObjectManager.ObjectManager.GetNearestWoWGameObject(
					ObjectManager.ObjectManager.GetWoWGameObjectByEntry(EntryIdTarget));

				nearestEntryUnit = ObjectManager.ObjectManager.GetNearestWoWUnit(ObjectManager.ObjectManager.GetWoWUnitByEntry(EntryIdTarget));

				if (nearestEntryObject.IsValid && !wManagerSetting.IsBlackListedAllConditions(nearestEntryObject))
					vector = new Vector3(nearestEntryObject.Position);

				else if (nearestEntryUnit.IsValid && !wManagerSetting.IsBlackListedAllConditions(nearestEntryUnit))
				{
					vector = new Vector3(nearestEntryUnit.Position);
					// The chosen unit is interacted with on every pulse that selects it, before
					// any travel.
					Interact.InteractGameObject(nearestEntryUnit.GetBaseAddress, false);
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
				// The item is used at the target position, and the code waits for the cast to end
				// before the blacklist step.
				ItemsManager.UseItem((uint)ItemId, vector);
				Usefuls.WaitIsCasting();

				// In hotspot mode the code moves on to the next hotspot. In entry mode it
				// blacklists the object or unit it just used the item on.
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
