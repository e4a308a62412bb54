/*
 * Reads the player's skill levels straight from game memory. SkillIndex finds the 12-byte entry
 * whose id matches the skill, and GetValue and GetMaxValue then take the 16-bit current or maximum
 * value from that entry, with Has requiring both to be above zero. Each call rescans memory, so
 * Has scans twice, and errors are logged and turned into -1 or 0.
 */
using System;
using wManager.Wow.Class;
using wManager.Wow.Enums;
using wManager.Wow.Memory;
using wManager.Wow.ObjectManager;
using static wManager.Wow.Patchables.Descriptors;

namespace wManager.Wow.Helpers
{
    public static class Skill
    {
        /// <summary>
        /// Scans 12-byte skill entries from offset 0 to 1536, which is indices 0 to 128, and
        /// compares the leading 16-bit id. Returns -1 when nothing matches or the read throws.
        /// </summary>
        private static int SkillIndex(SkillLine skill)
        {
            try
            {
                uint descriptorAddress = ObjectManager.ObjectManager.Me.GetDescriptorAddress(PlayerFields.SkillInfo11);
                uint offset = 0;
                int index = 0;
                do
                {
                    if (Memory.WowMemory.Memory.ReadInt16(descriptorAddress + offset) == (int)skill)
                    {
                        return index;
                    }
                    index++;
                    offset += 12;
                } while (offset <= 1536);
                return -1;
            }
            catch (Exception exception)
            {
                robotManager.Helpful.Logging.WriteError("Skill (SkillIndex): " + exception, true);
            }
            return -1;
        }

        public static bool Has(SkillLine skill)
        {
            // A skill that is not found, a failed read, or a current value of 0 all make Has
            // false.
            return (GetValue(skill) > 0) && (GetMaxValue(skill) > 0);
        }

        public static int GetValue(SkillLine skill)
        {
            try
            {
                int index = SkillIndex(skill);
                // SkillIndex gives -1 both when no entry matches and when the read throws, so the
                // caller cannot tell these cases apart; both report 0 here.
                if (index < 0)
                    return 0;
                uint descriptorAddress = ObjectManager.ObjectManager.Me.GetDescriptorAddress(PlayerFields.SkillInfo11);
                // Each entry's current value sits 4 bytes in and its maximum 6 bytes in. For index
                // 3 that is offset 40 and 42.
                return Memory.WowMemory.Memory.ReadInt16((uint) index * 12 + descriptorAddress + 4);
            }
            catch (Exception exception)
            {
                robotManager.Helpful.Logging.WriteError("GetValue: " + exception, true);
                return 0;
            }
        }

        public static int GetMaxValue(SkillLine skill)
        {
            try
            {
                int index = SkillIndex(skill);
                if (index < 0)
                    return 0;
                uint descriptorAddress = ObjectManager.ObjectManager.Me.GetDescriptorAddress(PlayerFields.SkillInfo11);
                // The index is known to be 0 to 128 here, so the uint cast cannot wrap.
                return Memory.WowMemory.Memory.ReadInt16((uint) index * 12 + descriptorAddress + 6);
            }
            catch (Exception exception)
            {
                robotManager.Helpful.Logging.WriteError("GetMaxValue: " + exception, true);
                return 0;
            }
        }
    }
}
