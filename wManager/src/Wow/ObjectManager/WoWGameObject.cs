/*
 * Wraps one game object in the game's memory and reads its values there on each access; nothing is
 * cached. Position and name come from the base class's readers, CreatedBy and GOType come from the
 * descriptor fields, and the flags, matrix and model name are read at fixed offsets from
 * BaseAddress. The getters that read from BaseAddress give false, an empty string or a default
 * matrix at address 0.
 */
using System;
using robotManager.Helpful;
using wManager.Wow.Patchables;
using static wManager.Wow.Patchables.Descriptors;

namespace wManager.Wow.ObjectManager
{
    public class WoWGameObject : WoWObject
    {
        public WoWGameObject(uint address)
            : base(address)
        {
        }

        public override Vector3 Position
        {
            // The position reader is always given "None", whereas WoWUnit chooses the mode from
            // its movement flags.
            get { return ReadPosition("None"); }
        }

        public override string Name
        {
            get { return ReadName(); }
        }

        public override float GetDistance
        {
            get { return Position.DistanceTo(ObjectManager.Me.Position); }
        }

        public float GetDistance2D
        {
            get { return Position.DistanceTo2D(ObjectManager.Me.Position); }
        }

        public float GetDistanceZ
        {
            // This is the vertical gap only, always positive: for an object at Z 10 and a player
            // at Z 14 it gives 4.
            get { return System.Math.Abs(Position.Z - ObjectManager.Me.Position.Z); }
        }

        public ulong CreatedBy => Memory.WowMemory.Memory.ReadUInt64(GetDescriptorAddress((uint) GameObjectFields.CreatedBy));

        /// <summary>
        /// The game object's kind (3: chest, 19: mailbox, ...).
        /// </summary>
        public int GOType => Memory.WowMemory.Memory.ReadInt32(GetDescriptorAddress((uint) GameObjectFields.GOType));

        public bool IsMailbox => GOType == 19;

        public bool IsOutdoors => BaseAddress != 0 && Memory.WowMemory.Memory.ReadInt32(BaseAddress + (uint) Addresses.ObjectBase.isOutdoors) != 0;

        public bool IsMDXCollidable => BaseAddress != 0 && Memory.WowMemory.Memory.ReadInt32(BaseAddress + (uint) Addresses.ObjectBase.isMDXCollidable) != 0;

        /// <summary>
        /// The matrix is read as one struct from the object's memory.
        /// </summary>
        public SlimDX.Matrix Matrix => BaseAddress == 0 ? new SlimDX.Matrix() : (SlimDX.Matrix) Memory.WowMemory.Memory.ReadObject(BaseAddress + (uint) Addresses.ObjectBase.matrix, typeof(SlimDX.Matrix));

        public string ModelName()
        {
            // The pointer at modelNamePointer is followed, and at most 260 bytes of UTF-8 are read
            // from there.
            return BaseAddress == 0 ? "" : Memory.WowMemory.Memory.ReadStringUTF8(Memory.WowMemory.Memory.ReadUInt32(BaseAddress + (uint) Addresses.ObjectBase.modelNamePointer), 260);
        }
    }
}
