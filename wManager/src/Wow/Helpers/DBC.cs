/*
 * Reads a client database table from game memory into a dictionary of typed rows. The constructor
 * reads the WoWClientDB header at the rebased offset, then for each of numRows rows reads the
 * first Int32 as the key and builds the row with GetRowByIndex, logging per-row failures so one
 * bad row does not stop the rest. GetRowByIndex reads the whole struct, then walks its public
 * fields keeping a running byte offset, following string fields as pointers to UTF-8 text. All
 * rows are read once, at construction; the lookup members only query the dictionary.
 */
using robotManager.Helpful;
using wManager.Wow.Class;
using static wManager.Wow.Class.DBCStruct;
using wManager.Wow.Memory;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace wManager.Wow.Helpers
{
    public class DBC<T> where T : struct
    {
        private readonly WoWClientDB _cdb;
        /// <summary>
        /// Keyed by each row's first 32-bit value, not its position; a duplicate key makes Add
        /// throw, the per-row catch logs it, and the first row with that key is kept.
        /// </summary>
        private readonly Dictionary<int, T> _rows;

        public DBC(uint offset)
        {
            try
            {
                // If this header read throws, the outer catch logs it and _rows stays null, so
                // Rows returns null, HasRow and the indexer throw, and GetRow logs and returns
                // default(T).
                this._cdb = (WoWClientDB)WowMemory.Memory.ReadObject(WowMemory.Memory.RebaseAddress(offset),
                    typeof(WoWClientDB));
                this._rows = new Dictionary<int, T>(this._cdb.numRows);
                for (var i = 0; i < this._cdb.numRows; i++)
                {
                    try
                    {
                        // Row i starts at FirstRow plus i times the marshalled size of T; with a
                        // 16-byte T, row 3 starts 48 bytes after FirstRow.
                        var rowAddress = this._cdb.FirstRow + (uint)(i * Marshal.SizeOf(typeof(T)));
                        var key = WowMemory.Memory.ReadInt32(rowAddress);
                        var row = this.GetRowByIndex(i);
                        this._rows.Add(key, row);
                    }
                    catch (Exception e)
                    {
                        Logging.WriteError("DBC0 " + e, true);
                    }
                }
            }
            catch (Exception e)
            {
                Logging.WriteError(StringLookup.tu(-1493563862) + e, true);
            }
        }

        public int MinIndex
        {
            get { return this._cdb.minIndex; }
        }

        public int MaxIndex
        {
            get { return this._cdb.maxIndex; }
        }

        public int NumRows
        {
            get { return this._cdb.numRows; }
        }

        public Dictionary<int, T> Rows
        {
            get { return this._rows; }
        }

        /// <summary>
        /// Throws KeyNotFoundException for an absent key, unlike GetRow.
        /// </summary>
        public T this[int index]
        {
            get { return this._rows[index]; }
        }

        public bool HasRow(int index)
        {
            return this._rows.ContainsKey(index);
        }

        /// <summary>
        /// Returns default(T) both for a missing key and on error, so a caller cannot tell either
        /// case from a row whose fields are all default.
        /// </summary>
        public T GetRow(int index)
        {
            try
            {
                if (this.HasRow(index))
                {
                    return this._rows[index];
                }
                return default(T);
            }
            catch (Exception e)
            {
                Logging.WriteError("DBC5 " + e, true);
            }
            return default(T);
        }

        public T GetRowByIndex(int index)
        {
            try
            {
                uint address = (uint)((int)this._cdb.FirstRow + index * Marshal.SizeOf(typeof(T)));
                var offset = 0u;
                var t = default(T);
                // A zero address returns default(T) without reading memory.
                if (0u < address)
                {
                    t = (T)WowMemory.Memory.ReadObject(address, typeof(T));
                    // Reflection SetValue on a struct variable would change only a temporary copy,
                    // so the fields are set on this boxed copy and unboxed afterwards.
                    object obj = t;
                    // The offset advances in the order GetFields returns the public fields, which
                    // must match the row's memory layout for each read to land on its field.
                    var fields = typeof(T).GetFields();
                    var i = 0;
                    while (i < fields.Length)
                    {
                        var fieldInfo = fields[i];
                        if (fieldInfo.FieldType == typeof(string))
                        {
                            try
                            {
                                // A string field is stored as a 4-byte pointer at the current
                                // offset; the text is read from where it points with a limit of
                                // 1000, and null or empty becomes string.Empty.
                                var text = WowMemory.Memory.ReadStringUTF8(WowMemory.Memory.ReadUInt32(address + offset), 1000);
                                if (string.IsNullOrEmpty(text))
                                {
                                    text = string.Empty;
                                }
                                fieldInfo.SetValue(obj, text);
                            }
                            catch (Exception e)
                            {
                                Logging.WriteError("DBC2 " + e, true);
                            }
                            // Advanced even when the string read failed, so the fields after it
                            // keep their offsets.
                            offset += 4u;
                        }
                        else
                        {
                            try
                            {
                                // Array fields are not re-read; they keep what the first
                                // ReadObject filled in, and the offset skips element size times
                                // length, so an int[4] adds 16. A null or empty array adds
                                // nothing.
                                if (fieldInfo.FieldType.BaseType == typeof(Array))
                                {
                                    var array = (Array)fieldInfo.GetValue(t);
                                    if (array?.Length > 0)
                                    {
                                        offset = (uint)(offset + Marshal.SizeOf(array.GetValue(0).GetType()) * array.Length);
                                    }
                                }
                                else
                                {
                                    // Every other field is read again at the running offset, which
                                    // then grows by the marshalled size of the field type, for
                                    // example 4 for an int.
                                    fieldInfo.SetValue(obj, WowMemory.Memory.ReadObject(address + offset, fieldInfo.FieldType));
                                    offset = (uint)(offset + Marshal.SizeOf(fieldInfo.FieldType));
                                }
                            }
                            catch (Exception e)
                            {
                                Logging.WriteError("DBC3 " + e, true);
                            }
                        }
                        i++;
                    }
                    t = (T)obj;
                }
                return t;
            }
            catch (Exception e)
            {
                Logging.WriteError("DBC4 " + e, true);
            }
            return default(T);
        }
    }
}
