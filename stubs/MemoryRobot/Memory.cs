// Stand-in for the maker's process-memory library: opens the stand-in game (Game.cs) of a process
// id, reads and writes its memory image, and calls its functions on its main thread.
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace MemoryRobot
{
    public class Memory
    {
        private readonly Game _game;

        public Memory(int processId)
        {
            ProcessId = processId;
            _game = Game.Open(processId);
        }

        public int ProcessId { get; private set; }

        public bool IsValidAndOpenProcess()
        {
            return _game != null;
        }

        public byte[] ReadBytes(uint address, int count)
        {
            return _game == null ? new byte[count] : _game.Read(address, count);
        }

        public short ReadInt16(uint address) { return BitConverter.ToInt16(ReadBytes(address, 2), 0); }
        public int ReadInt32(uint address) { return BitConverter.ToInt32(ReadBytes(address, 4), 0); }
        public uint ReadUInt32(uint address) { return BitConverter.ToUInt32(ReadBytes(address, 4), 0); }
        public ulong ReadUInt64(uint address) { return BitConverter.ToUInt64(ReadBytes(address, 8), 0); }
        public float ReadFloat(uint address) { return BitConverter.ToSingle(ReadBytes(address, 4), 0); }

        public string ReadStringUTF8(uint address, int maxLength = 512)
        {
            return _game == null ? "" : _game.ReadString(address, maxLength);
        }

        public object ReadObject(uint address, Type type)
        {
            GCHandle handle = GCHandle.Alloc(ReadBytes(address, Marshal.SizeOf(type)), GCHandleType.Pinned);
            try
            {
                return Marshal.PtrToStructure(handle.AddrOfPinnedObject(), type);
            }
            finally
            {
                handle.Free();
            }
        }

        /// <summary>
        /// The game's module is loaded at its own base, so its addresses need no rebasing.
        /// </summary>
        public uint RebaseAddress(uint address)
        {
            return address;
        }

        public bool WriteBytes(uint address, byte[] bytes) { return _game != null && _game.Write(address, bytes); }
        public bool WriteInt32(uint address, int value) { return WriteBytes(address, BitConverter.GetBytes(value)); }
        public bool WriteUInt64(uint address, ulong value) { return WriteBytes(address, BitConverter.GetBytes(value)); }
        public bool WriteFloat(uint address, float value) { return WriteBytes(address, BitConverter.GetBytes(value)); }

        public bool WriteStringUTF8(uint address, string text)
        {
            return WriteBytes(address, Encoding.UTF8.GetBytes(text + "\0"));
        }

        public uint AllocateMemory(int size)
        {
            return _game == null ? 0 : _game.Allocate(size);
        }

        /// <summary>
        /// Runs the game function at that address on the game's main thread; its return value.
        /// </summary>
        public uint CallFunction(uint functionAddress, params uint[] args)
        {
            return _game == null ? 0 : _game.Call(functionAddress, args);
        }
    }
}
