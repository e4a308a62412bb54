using System.Runtime.InteropServices;
using wManager.Wow.Enums;
using wManager.Wow.Helpers;

namespace wManager.Wow.Class
{
    /// <summary>Defines the client data store structs.</summary>
    public class DBCStruct
    {
        /// <summary>Header of a client data table.</summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct WoWClientDB
        {
            /// <summary>
            /// Pack = 1 keeps the declared order with four-byte fields, so FirstRow sits at offset
            /// 28 and Rows at 32, 36 bytes in all.
            /// </summary>
            private readonly uint Vtbl;
            public int IsLoaded;
            /// <summary>Number of rows.</summary>
            public int numRows;
            /// <summary>Highest index.</summary>
            public int maxIndex;
            /// <summary>Lowest index.</summary>
            public int minIndex;
            /// <summary>Pointer to the string block.</summary>
            public int StringTable;
            /// <summary>
            /// Keeps the later fields at their offsets; removing it shifts FirstRow and Rows.
            /// </summary>
            private readonly uint Unk1;
            /// <summary>Pointer to the first row.</summary>
            public uint FirstRow;
            /// <summary>Pointer to the rows.</summary>
            public uint Rows;
        }
    }
}
