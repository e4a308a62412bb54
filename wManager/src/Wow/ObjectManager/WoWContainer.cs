using System;
using MemoryRobot;
using wManager.Wow.Patchables;
using robotManager.Helpful;
using wManager.Wow.Memory;

namespace wManager.Wow.ObjectManager
{
    public class WoWContainer : WoWItem
    {
        public WoWContainer(uint address)
            : base(address)
        {
        }

        /// <summary>Nomber de slots disponible dans le sac.</summary>
        public int NumberSlot
        {
            get
            {
                try
                {
                    return Memory.WowMemory.Memory.ReadInt32(GetDescriptorAddress(Descriptors.ContainerFields.NumSlots));
                }
                catch (Exception e)
                {
                    Logging.WriteError("WowContainer > NumberSlot: " + e, true);
                    return 0;
                }
            }
        }

        /// <summary>
        /// Slot is 1-based. Returns 0 when it is out of range, when reading NumberSlot failed, or
        /// on error.
        /// </summary>
        public int GetSlot(int slot)
        {
            try
            {
                slot -= 1;
                if (slot < 0 || slot >= NumberSlot)
                    return 0;

                // Entries are 8 bytes apart from descriptor offset 24: slot 1 reads offset 24,
                // slot 3 reads 40.
                return Memory.WowMemory.Memory.ReadInt32(GetDescriptorAddress((uint)(24 + slot * 8)));
            }
            catch (Exception e)
            {
                Logging.WriteError("WowContainer > SetSlot(): " + e, true);
            }
            return 0;
        }

        /// <summary>Se soit l'addresse d'un objet via ce descriptor. Si failed = 0</summary>
        public uint GetDescriptorAddress(Descriptors.ContainerFields field)
        {
            return GetDescriptorAddress(BaseAddress, (uint) field);
        }

    }
}
