using MemoryRobot;
using robotManager.Helpful;
using wManager.Wow.Patchables;

namespace wManager.Wow.ObjectManager
{
    public class WoWCorpse : WoWObject
    {
        public WoWCorpse(uint address)
            : base(address)
        {
        }

        /// <summary>Se soit l'addresse d'un objet via ce descriptor. Si failed = 0</summary>
        public uint GetDescriptorAddress(Descriptors.CorpseFields field)
        {
            // Passes the corpse field as a raw offset relative to this object's BaseAddress.
            return GetDescriptorAddress(BaseAddress, (uint)field);
        }
    }
}
