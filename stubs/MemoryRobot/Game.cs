// Stand-in for the game client: a small game loaded from the world file. Its memory image holds
// the world's objects at the Layout offsets, rewritten each tick; click-to-move moves the player a
// step each tick; game functions (run Lua, get a Lua value, interact) are called on it through
// Memory.CallFunction. Each action the bot asks of the game is printed as a "[Game]" line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using MoonSharp.Interpreter;

namespace MemoryRobot
{
    internal partial class Game
    {
        private static readonly Dictionary<int, Game> _games = new Dictionary<int, Game>();

        public readonly object Lock = new object();
        public readonly World World;
        private readonly byte[] _image = new byte[Layout.ImageSize];
        private readonly Script _lua = new Script(CoreModules.Preset_SoftSandbox);
        private uint _scratchNext = Layout.Scratch;
        private uint _stringNext;
        private uint _laidOut;
        private float _lastCtmX, _lastCtmY, _lastCtmZ;
        private int _lastCtmAction;

        /// <summary>
        /// What the cast in progress does to the world when it ends.
        /// </summary>
        public Action CastDone;

        /// <summary>
        /// The game of that process id: the world file named by GAME_WORLD, when it names that id.
        /// </summary>
        public static Game Open(int processId)
        {
            lock (_games)
            {
                Game game;
                if (_games.TryGetValue(processId, out game))
                    return game;
                string path = Environment.GetEnvironmentVariable("GAME_WORLD");
                if (string.IsNullOrEmpty(path) || !File.Exists(path))
                    return null;
                World world = World.Load(path);
                if (world.ProcessId != processId)
                    return null;
                game = new Game(world);
                _games[processId] = game;
                return game;
            }
        }

        private Game(World world)
        {
            World = world;
            ulong guid = 1;
            foreach (var o in WorldObjects)
                o.Guid = guid++;
            foreach (var bag in world.Me.Bags)
            {
                bag.Guid = guid++;
                foreach (var item in bag.Items)
                    item.Guid = guid++;
            }
            RegisterLua();
            WriteInt32(Layout.CtmAction, 13);
            lock (Lock)
                WriteWorld();
            new Thread(Run) {IsBackground = true, Name = "Game"}.Start();
        }

        public static void Print(string text)
        {
            Console.WriteLine("[Game] " + text);
        }

        private void Run()
        {
            while (true)
            {
                Thread.Sleep(50);
                lock (Lock)
                {
                    if (CastDone != null && DateTime.Now >= World.Me.CastEnd)
                    {
                        CastDone();
                        CastDone = null;
                    }
                    ClickToMove();
                    UnitsTick();
                    WriteWorld();
                }
            }
        }

        #region Memory image

        public bool InImage(uint address, int count)
        {
            return address >= Layout.ImageBase && (long) address + count <= Layout.ImageBase + (long) Layout.ImageSize;
        }

        /// <summary>
        /// Addresses outside the image read here as zeros rather than failing, unlike reading pages
        /// a real process has not mapped, where the read fails.
        /// </summary>
        public byte[] Read(uint address, int count)
        {
            var result = new byte[count];
            lock (Lock)
                if (InImage(address, count))
                    Buffer.BlockCopy(_image, (int) (address - Layout.ImageBase), result, 0, count);
            return result;
        }

        public bool Write(uint address, byte[] bytes)
        {
            lock (Lock)
            {
                if (!InImage(address, bytes.Length))
                    return false;
                Buffer.BlockCopy(bytes, 0, _image, (int) (address - Layout.ImageBase), bytes.Length);
                return true;
            }
        }

        private void WriteInt32(uint address, int value) { Write(address, BitConverter.GetBytes(value)); }
        private void WriteUInt32(uint address, uint value) { Write(address, BitConverter.GetBytes(value)); }
        private void WriteUInt64(uint address, ulong value) { Write(address, BitConverter.GetBytes(value)); }
        private void WriteFloat(uint address, float value) { Write(address, BitConverter.GetBytes(value)); }
        private int ReadInt32(uint address) { return BitConverter.ToInt32(Read(address, 4), 0); }
        private float ReadFloat(uint address) { return BitConverter.ToSingle(Read(address, 4), 0); }
        private ulong ReadUInt64(uint address) { return BitConverter.ToUInt64(Read(address, 8), 0); }

        public string ReadString(uint address, int maxLength)
        {
            byte[] bytes = Read(address, maxLength);
            int end = Array.IndexOf(bytes, (byte) 0);
            return Encoding.UTF8.GetString(bytes, 0, end < 0 ? bytes.Length : end);
        }

        public uint Allocate(int size)
        {
            lock (Lock)
            {
                if (_scratchNext + size >= Layout.ImageBase + Layout.ImageSize)
                    _scratchNext = Layout.Scratch;
                uint address = _scratchNext;
                _scratchNext += (uint) ((size + 15) & ~15);
                return address;
            }
        }

        private uint WriteString(string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text + "\0");
            uint address = _stringNext;
            Write(address, bytes);
            _stringNext += (uint) bytes.Length;
            return address;
        }

        /// <summary>
        /// Lays the world out in the image: globals, then each object with its descriptor block,
        /// linked in a list from the object manager.
        /// </summary>
        private void WriteWorld()
        {
            _stringNext = Layout.Strings;
            WriteInt32(Layout.IsInGame, World.InGame ? 1 : 0);
            WriteInt32(Layout.IsLoading, 0);
            WriteInt32(Layout.ContinentId, World.ContinentId);
            WriteUInt32(Layout.ContinentNamePointer, WriteString(World.ContinentName));
            WriteUInt32(Layout.ClientConnection, Layout.ObjectManager);
            WriteUInt64(Layout.ObjectManager + Layout.LocalGuid, World.Me.Guid);
            WriteUInt64(Layout.TargetGuid, World.Me.Target);

            // Only the places of the objects laid out last time need clearing.
            Array.Clear(_image, (int) (Layout.Objects - Layout.ImageBase), (int) (_laidOut * Layout.ObjectSize));
            Array.Clear(_image, (int) (Layout.DescriptorBlocks - Layout.ImageBase), (int) (_laidOut * Layout.DescriptorSize));
            uint previous = Layout.ObjectManager + Layout.FirstObject - Layout.Next;
            Func<int, ulong, int, uint> add = (type, guid, entry) =>
            {
                // An object keeps its place (by its guid) for as long as it exists.
                uint obj = Layout.Objects + (uint) (guid - 1) * Layout.ObjectSize;
                _laidOut = System.Math.Max(_laidOut, (uint) guid);
                uint descriptor = Layout.DescriptorBlocks + (uint) (guid - 1) * Layout.DescriptorSize;
                WriteUInt32(previous + Layout.Next, obj);
                previous = obj;
                WriteUInt32(obj + Layout.Descriptor, descriptor);
                WriteInt32(obj + Layout.Type, type);
                WriteInt32(obj + Layout.Outdoors, 1); // the world is open ground
                WriteUInt64(obj + Layout.Guid, guid);
                WriteUInt64(descriptor + Layout.FieldGuid, guid);
                WriteInt32(descriptor + Layout.FieldType, type);
                WriteInt32(descriptor + Layout.FieldEntry, entry);
                WriteFloat(descriptor + Layout.FieldScale, 1f);
                return obj;
            };

            WriteUnit(add(Layout.TypePlayer, World.Me.Guid, 0), World.Me);
            foreach (var unit in World.Units)
                WriteUnit(add(Layout.TypeUnit, unit.Guid, unit.Entry), unit);
            foreach (var player in World.Players)
                WriteUnit(add(Layout.TypePlayer, player.Guid, 0), player);
            foreach (var o in World.GameObjects)
            {
                uint obj = add(Layout.TypeGameObject, o.Guid, o.Entry);
                WritePosition(obj, o);
                WriteInt32(Descriptor(obj) + Layout.GameObjectType, o.Type);
            }

            uint meDescriptor = Descriptor(Layout.Objects);
            for (int b = 0; b < World.Me.Bags.Count; b++)
            {
                var bag = World.Me.Bags[b];
                uint bagDescriptor = 0;
                if (b > 0)
                {
                    bagDescriptor = Descriptor(add(Layout.TypeContainer, bag.Guid, bag.Entry));
                    WriteUInt64(bagDescriptor + Layout.ItemOwner, World.Me.Guid);
                    WriteUInt64(bagDescriptor + Layout.ItemContainedIn, World.Me.Guid);
                    WriteInt32(bagDescriptor + Layout.ItemStackCount, 1);
                    WriteInt32(bagDescriptor + Layout.ContainerNumSlots, bag.Slots);
                    WriteUInt64(meDescriptor + Layout.PlayerInvSlots + (uint) (19 + b - 1) * 8, bag.Guid);
                }
                for (int s = 0; s < bag.Items.Count && s < bag.Slots; s++)
                {
                    var item = bag.Items[s];
                    uint d = Descriptor(add(Layout.TypeItem, item.Guid, item.Entry));
                    WriteUInt64(d + Layout.ItemOwner, World.Me.Guid);
                    WriteUInt64(d + Layout.ItemContainedIn, b == 0 ? World.Me.Guid : bag.Guid);
                    WriteInt32(d + Layout.ItemStackCount, item.Count);
                    WriteInt32(d + Layout.ItemDurability, item.Durability);
                    WriteInt32(d + Layout.ItemMaxDurability, item.MaxDurability);
                    if (b == 0)
                        WriteUInt64(meDescriptor + Layout.PlayerInvSlots + (uint) (23 + s) * 8, item.Guid);
                    else
                        WriteUInt64(bagDescriptor + Layout.ContainerSlots + (uint) s * 8, item.Guid);
                }
            }
            for (int i = 0; i < World.Me.Skills.Count; i++)
            {
                uint entry = meDescriptor + Layout.PlayerSkillInfo + (uint) i * 12;
                Write(entry, BitConverter.GetBytes((short) World.Me.Skills[i].Id));
                Write(entry + 4, BitConverter.GetBytes((short) World.Me.Skills[i].Value));
                Write(entry + 6, BitConverter.GetBytes((short) World.Me.Skills[i].Max));
            }
            var spells = World.Me.Spells;
            WriteInt32(Layout.SpellDB + 4, 1);
            WriteInt32(Layout.SpellDB + 8, spells.Count);
            WriteInt32(Layout.SpellDB + 12, spells.Count > 0 ? spells.Max(s => s.Id) : 0);
            WriteInt32(Layout.SpellDB + 16, spells.Count > 0 ? spells.Min(s => s.Id) : 0);
            WriteUInt32(Layout.SpellDB + 28, Layout.SpellDBRows);
            WriteUInt32(Layout.SpellDB + 32, Layout.SpellDBRows);
            for (int i = 0; i < spells.Count; i++)
            {
                uint row = Layout.SpellDBRows + (uint) i * Layout.SpellDBRowSize;
                WriteInt32(row, spells[i].Id);
                WriteUInt32(row + 4, WriteString(spells[i].Name));
                WriteInt32(row + 8, spells[i].CastTimeMs);
            }
        }

        private uint Descriptor(uint obj)
        {
            return BitConverter.ToUInt32(_image, (int) (obj + Layout.Descriptor - Layout.ImageBase));
        }

        private void WritePosition(uint obj, WorldObject o)
        {
            WriteFloat(obj + Layout.X, o.X);
            WriteFloat(obj + Layout.Y, o.Y);
            WriteFloat(obj + Layout.Z, o.Z);
            WriteUInt32(obj + Layout.NamePointer, WriteString(o.Name));
        }

        private void WriteUnit(uint obj, WorldUnit u)
        {
            WritePosition(obj, u);
            uint d = Descriptor(obj);
            uint moveFlags = u.Flying ? Layout.MoveFlagFlying : 0;
            if (u == World.Me && ReadInt32(Layout.CtmAction) == 4)
                moveFlags |= Layout.MoveFlagMoving;
            WriteUInt32(obj + Layout.MovementFlags, moveFlags);
            WriteInt32(obj + Layout.CastingSpellId, DateTime.Now < u.CastEnd ? u.CastingSpellId : 0);
            WriteUInt64(d + Layout.UnitTarget, u.Target);
            WriteInt32(d + Layout.UnitHealth, u.Health);
            WriteInt32(d + Layout.UnitMaxHealth, u.MaxHealth);
            WriteInt32(d + Layout.UnitLevel, u.Level);
            WriteInt32(d + Layout.UnitFactionTemplate, u.Faction);
            WriteUInt32(d + Layout.UnitFlags, u.InCombat ? Layout.UnitFlagInCombat : 0);
            WriteUInt32(d + Layout.UnitDynamicFlags, (u.Lootable ? Layout.DynamicFlagLootable : 0) | (u.Health <= 0 ? Layout.DynamicFlagDead : 0));
            WriteInt32(d + Layout.UnitNpcFlags, u.NpcFlags);
            WriteInt32(d + Layout.UnitMountDisplayId, u.Mounted ? 1 : 0);
            WriteInt32(d + Layout.UnitReaction, u.Reaction);
        }

        #endregion

        /// <summary>
        /// Walks the player a step toward the click-to-move point each tick, until it is there.
        /// </summary>
        private void ClickToMove()
        {
            int action = ReadInt32(Layout.CtmAction);
            float x = ReadFloat(Layout.CtmX), y = ReadFloat(Layout.CtmY), z = ReadFloat(Layout.CtmZ);
            if (action != 4)
            {
                _lastCtmAction = action;
                return;
            }
            if (_lastCtmAction != 4 || x != _lastCtmX || y != _lastCtmY || z != _lastCtmZ)
                Print(string.Format("move to ({0:0.#}, {1:0.#}, {2:0.#})", x, y, z));
            _lastCtmAction = action;
            _lastCtmX = x;
            _lastCtmY = y;
            _lastCtmZ = z;
            // Further than a step but within the click-to-move distance, the player stops where it is.
            float distance = Distance(World.Me, x, y, z);
            if ((distance > World.StepPerTick && distance <= ReadFloat(Layout.CtmDistance)) || StepToward(World.Me, x, y, z))
                WriteInt32(Layout.CtmAction, 13);
        }

        /// <summary>
        /// Moves the object a step toward the point, onto it when it is a step away or less; true
        /// when it is there.
        /// </summary>
        private bool StepToward(WorldObject o, float x, float y, float z)
        {
            float distance = Distance(o, x, y, z);
            if (distance <= World.StepPerTick)
            {
                o.X = x;
                o.Y = y;
                o.Z = z;
                return true;
            }
            o.X += (x - o.X) / distance * World.StepPerTick;
            o.Y += (y - o.Y) / distance * World.StepPerTick;
            o.Z += (z - o.Z) / distance * World.StepPerTick;
            return false;
        }

        /// <summary>
        /// The player, the units, the other players and the game objects.
        /// </summary>
        private IEnumerable<WorldObject> WorldObjects
        {
            get { return new WorldObject[] {World.Me}.Concat(World.Units).Concat(World.Players).Concat(World.GameObjects); }
        }

        public WorldObject FindObject(ulong guid)
        {
            return guid == 0 ? null : WorldObjects.FirstOrDefault(o => o.Guid == guid);
        }

        /// <summary>
        /// A game function called by the program on the game's main thread.
        /// </summary>
        public uint Call(uint function, uint[] args)
        {
            lock (Lock)
            {
                switch (function)
                {
                    case Layout.FrameScriptExecuteBuffer:
                        RunLua(ReadString(args[0], 0x10000));
                        return 1;
                    case Layout.FrameScriptGetLocalizedText:
                        DynValue value = _lua.Globals.Get(ReadString(args[1], 256));
                        string text = value.IsNil() ? "" : value.Type == DataType.Boolean ? (value.Boolean ? "true" : "false") : value.CastToString() ?? "";
                        byte[] bytes = Encoding.UTF8.GetBytes(text + "\0");
                        uint address = Allocate(bytes.Length);
                        Write(address, bytes);
                        return address;
                    case Layout.Interact:
                        Interact(FindObject(args[0] | ((ulong) args[1] << 32)));
                        return 1;
                    case Layout.HandleTerrainClick:
                        Print(string.Format("click the ground at ({0:0.#}, {1:0.#}, {2:0.#})", ReadFloat(args[0]), ReadFloat(args[0] + 4), ReadFloat(args[0] + 8)));
                        return 1;
                    case Layout.Intersect:
                        return Intersect(args[0], args[1], args[2]) ? 1u : 0u;
                }
                // A function address that matches no case only prints a line and returns 0 in this
                // stub, whereas a real call into a process runs whatever code sits at that
                // address.
                Print("unknown function 0x" + function.ToString("X"));
                return 0;
            }
        }

        private void RunLua(string code)
        {
            try
            {
                _lua.DoString(code);
            }
            catch (InterpreterException e)
            {
                Print("Lua error: " + e.DecoratedMessage);
            }
        }

        private void Interact(WorldObject target)
        {
            if (target == null)
                return;
            var unit = target as WorldUnit;
            if (unit == null ? Gather(target) : StartPetBattle(unit))
                return;
            if (unit != null && unit.Lootable && unit.Health <= 0)
            {
                unit.Lootable = false;
                Print("loot " + unit.Name);
                RaiseEvent("LOOT_OPENED");
                return;
            }
            if (unit != null)
                World.Me.Target = unit.Guid;
            _gossipUnit = unit;
            Print("interact with " + target.Name);
            if (unit == null)
                QuestCredit(target.Entry);
            if (unit != null)
                RaiseEvent("PLAYER_TARGET_CHANGED");
        }
    }
}
