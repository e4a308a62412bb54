/*
 * Wraps one game object at a raw memory address and reads its fields on demand through
 * Memory.WowMemory.Memory. The constructor and UpdateAddress set that address and clear the cached
 * descriptor pointer, so GetDescriptorAddress reads the pointer at base + 0x8 again on next use.
 * Guid, Entry and Scale add an ObjectFields offset to that descriptor pointer and read the value
 * there. IsValid holds when the address is nonzero and the Guid is a key of
 * ObjectManager.ObjectDictionary, and that answer is kept for a Timer(30) period. Most getters
 * catch and log exceptions and return zero, empty or a default value instead of throwing.
 */
using robotManager.Helpful;
using System;
using wManager.Wow.Enums;
using static wManager.Wow.Patchables.Descriptors;

namespace wManager.Wow.ObjectManager
{
    public class WoWObject
    {
        private uint _baseAddress;
        /// <summary>
        /// Cached descriptor pointer for _baseAddress; zero means it has not been read yet.
        /// </summary>
        private uint _baseDescriptorAddress;
        private bool _isValid;
        /// <summary>
        /// Gates how often IsValid repeats its dictionary lookup; it is replaced with a new
        /// Timer(30) after each check.
        /// </summary>
        private Timer _isValidLimiter = new Timer(-1);
        /// <summary>
        /// None means the type has not been read yet. UpdateAddress does not reset it, so the first
        /// type read is kept after the address changes.
        /// </summary>
        private WoWObjectType _myType = WoWObjectType.None;

        public WoWObject(uint address)
        {
            _baseAddress = address;
            _baseDescriptorAddress = 0;
        }

        protected uint BaseAddress => _baseAddress;
        protected uint BaseDescriptorAddressCACHE => _baseDescriptorAddress;

        /// <summary>
        /// Returns 0 once the object is no longer valid, so callers get zero rather than an address
        /// that has gone stale.
        /// </summary>
        public uint GetBaseAddress
        {
            get
            {
                try
                {
                    if (!IsValid)
                        return 0;
                    return BaseAddress;
                }
                catch (Exception exception)
                {
                    Logging.WriteError("WoWObject > GetBaseAddress: " + exception, true);
                }
                return 0;
            }
        }

        public bool IsValid
        {
            get
            {
                try
                {
                    // The lock keeps _isValid and _isValidLimiter updated together by one thread
                    // at a time.
                    lock (this)
                    {
                        if (_isValidLimiter.IsReady)
                        {
                            // The zero check short-circuits, so no Guid read is tried for an empty
                            // address.
                            _isValid = BaseAddress != 0 && ObjectManager.ObjectDictionary.ContainsKey(Guid);
                            _isValidLimiter = new Timer(30);
                        }
                        return _isValid;
                    }
                }
                catch (Exception exception)
                {
                    Logging.WriteError("WoWObject > IsValid" + exception, true);
                    return false;
                }
            }
        }
        /// <summary>
        /// Together with operator true, this lets an instance stand as a condition, as in if (obj),
        /// meaning IsValid. The argument must not be null.
        /// </summary>
        public static bool operator false(WoWObject obj1)
        {
            return !obj1.IsValid;
        }
        public static bool operator true(WoWObject obj1)
        {
            return obj1.IsValid;
        }

        /// <summary>
        /// Reads the same pointer that GetDescriptorAddress caches, but it rereads it on every call
        /// and does not update the cache.
        /// </summary>
        public uint GetDescriptorStartAddress
        {
            get
            {
                try
                {
                    if (BaseAddress > 0)
                        return Memory.WowMemory.Memory.ReadUInt32(BaseAddress + 0x8);
                }
                catch (Exception exception)
                {
                    Logging.WriteError("WoWObject > GetDescriptorStartAddress" + exception, true);
                }
                return 0;
            }
        }
        public ulong Guid
        {
            get
            {
                try
                {
                    if (BaseAddress > 0)
                        return Memory.WowMemory.Memory.ReadUInt64(GetDescriptorAddress(ObjectFields.Guid));
                }
                catch (Exception exception)
                {
                    Logging.WriteError("WoWObject > Guid" + exception, true);
                }
                return 0;
            }
        }
        public WoWObjectType Type
        {
            get
            {
                try
                {
                    if (_myType == WoWObjectType.None)
                        _myType = (WoWObjectType) Memory.WowMemory.Memory.ReadInt32(BaseAddress + 0x14);
                    return _myType;
                }
                catch (Exception exception)
                {
                    Logging.WriteError("WoWObject > Type" + exception, true);
                }
                // On failure this returns Object while _myType stays None, so the next call tries
                // the read again.
                return WoWObjectType.Object;
            }
        }
        public int Entry
        {
            get
            {
                try
                {
                    return Memory.WowMemory.Memory.ReadInt32(GetDescriptorAddress(ObjectFields.EntryID));
                }
                catch (Exception exception)
                {
                    Logging.WriteError("WoWObject > Entry" + exception, true);
                    return 0;
                }
            }
        }
        public float Scale
        {
            get
            {
                try
                {
                    return Memory.WowMemory.Memory.ReadFloat(GetDescriptorAddress(ObjectFields.Scale));
                }
                catch (Exception exception)
                {
                    Logging.WriteError("WoWObject > Scale" + exception, true);
                    return 0;
                }
            }
        }
        /// <summary>
        /// Subclasses override this; the base version gives a zero vector tagged "None".
        /// </summary>
        public virtual Vector3 Position
        {
            get
            {
                try
                {
                    return new Vector3(0, 0, 0, "None");
                }
                catch (Exception exception)
                {
                    Logging.WriteError("WoWObject > Position" + exception, true);
                    return new Vector3();
                }
            }
        }
        /// <summary>
        /// The position of a unit or game object, kept in the object itself.
        /// </summary>
        protected Vector3 ReadPosition(string type)
        {
            try
            {
                if (BaseAddress == 0)
                    return new Vector3();
                var memory = Memory.WowMemory.Memory;
                // Reads three floats at ObjectBase offsets from the object itself, and the type
                // string is passed through as the vector's fourth argument.
                return new Vector3(memory.ReadFloat(BaseAddress + (uint) Patchables.Addresses.ObjectBase.positionX),
                    memory.ReadFloat(BaseAddress + (uint) Patchables.Addresses.ObjectBase.positionY),
                    memory.ReadFloat(BaseAddress + (uint) Patchables.Addresses.ObjectBase.positionZ), type);
            }
            catch (Exception exception)
            {
                Logging.WriteError("WoWObject > ReadPosition: " + exception, true);
            }
            return new Vector3();
        }

        protected string ReadName()
        {
            try
            {
                if (BaseAddress == 0)
                    return string.Empty;
                var memory = Memory.WowMemory.Memory;
                // This takes two reads: first the pointer stored at the namePointer offset, then
                // the UTF-8 string at that pointer.
                return memory.ReadStringUTF8(memory.ReadUInt32(BaseAddress + (uint) Patchables.Addresses.ObjectBase.namePointer));
            }
            catch (Exception exception)
            {
                Logging.WriteError("WoWObject > ReadName: " + exception, true);
            }
            return string.Empty;
        }

        public virtual string Name
        {
            get
            {
                try
                {
                    return string.Empty;
                }
                catch (Exception exception)
                {
                    Logging.WriteError("WoWObject > Name" + exception, true);
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Subclasses override this; the base version reports a distance of zero.
        /// </summary>
        public virtual float GetDistance
        {
            get
            {
                try
                {
                    return 0;
                }
                catch (Exception exception)
                {
                    Logging.WriteError("WoWObject > GetDistance" + exception, true);
                    return 0;
                }
            }
        }

        public override string ToString()
        {
            try
            {
                // Guid is read from memory twice here. Any exception falls back to the default
                // object text.
                return Name + " / " + Type.ToString() + " / Entry: " + Entry +
                       " / BaseAddress: 0x" + GetBaseAddress.ToString("X").ToUpper() + " / " + Guid + " / Guid Hex: 0x" +
                       Guid.ToString("X").ToUpper();
            }
            catch { }
            return base.ToString();
        }

        internal void UpdateAddress(uint baseaddress)
        {
            try
            {
                // Clearing the descriptor cache makes the next field read use the pointer of the
                // new address.
                _baseAddress = baseaddress;
                _baseDescriptorAddress = 0;
            }
            catch (Exception exception)
            {
                Logging.WriteError("WoWObject > SetLowLevelParameters" + exception, true);
            }
        }

        public uint GetDescriptorAddress(ObjectFields field)
        {
            return GetDescriptorAddress(BaseAddress, (uint) field);
        }
        public uint GetDescriptorAddress(uint field)
        {
            return GetDescriptorAddress(BaseAddress, field);
        }
        /// <summary>
        /// Returns the descriptor pointer plus the field offset, or 0 when the base, the pointer or
        /// the sum is zero. For example, a pointer of 0x1000 and a field offset of 0x18 give
        /// 0x1018.
        /// </summary>
        public uint GetDescriptorAddress(uint baseAddress, uint field)
        {
            try
            {
                if (baseAddress > 0)
                {
                    uint descriptorAddress = BaseDescriptorAddressCACHE;
                    // The cache only serves this object's own address. Any other base is always
                    // read fresh.
                    if (descriptorAddress == 0 || baseAddress != BaseAddress)
                    {
                        descriptorAddress = Memory.WowMemory.Memory.ReadUInt32(baseAddress + 0x8);
                        // Only the pointer for this object's own address is cached, so a lookup
                        // for another base leaves the cache untouched.
                        if (baseAddress == BaseAddress) _baseDescriptorAddress = descriptorAddress;
                    }
                    if (descriptorAddress > 0)
                    {
                        uint r = descriptorAddress + field;
                        if (r > 0) return r;
                    }
                }
            }
            catch (Exception exception)
            {
                Logging.WriteError("Object > GetDescriptorAddress" + exception, true);
            }
            return 0;
        }
    }
}
