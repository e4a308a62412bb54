/*
 * Keeps a blacklist that is saved as XML in the Data folder under the current directory. It holds
 * NPCs by unique id, NPC types by entry id, and zones given by a position, radius and continent.
 * Load reads the file and moves any old raw numeric guids into BlackNpcs as lowercase hex strings.
 * If the file is missing or cannot be read, Load returns an empty instance. Save writes the object
 * back to the same path. AddBlackListToWRobotSession clears the session blacklist and then refills
 * it from the loaded file, keeping only zones for the current continent and adding the fixed
 * training dummy ids when that setting is on.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml.Serialization;
using Newtonsoft.Json;
using static RDManaged.RD;
using robotManager.Helpful;
using wManager.Wow.Enums;
using wManager.Wow.Helpers;

namespace wManager
{
    [Serializable]
    public class BlackListSerializable
    {
        /// <summary>
        /// Entry ids that are added as NPC type blacklist entries only when
        /// CurrentSetting.BlackListTrainingDummy is true.
        /// </summary>
        private static readonly int[] NpcTrainingDummy = new int[]
        {
            44548,49640,79987,114832,114840,31143,2673,219250,31144,114832,114840,31146,31151,113966,113967,113968,113969,67127,
            44171,219138,44389,44614,44703,44820,44848,67134,67151,219250,114832,114840,219138,44389,44614,44703,44820,
            44848,67151,79414,79416,79417,79418,79986,79987,79988
        };

        public List<Blackspot> Blackspots = new List<Blackspot>();
        /// <summary>
        /// Old list of raw numeric guids. Load moves its contents into BlackNpcs and then clears
        /// it, so the next Save writes it empty unless that migration threw.
        /// </summary>
        public List<ulong> BlackGuids = new List<ulong>();
        public List<BlackNpc> BlackNpcs = new List<BlackNpc>();
        public List<BlackNpcType> BlackNpcTypes = new List<BlackNpcType>();

        /// <summary>
        /// The path is joined with a backslash separator.
        /// </summary>
        public static string FilePath => Others.GetCurrentDirectory + @"\Data\BlacklistInformations.xml";
        
        /// <summary>
        /// Rebuilds the running session's blacklist from the saved file, so it should run again
        /// after the file or the continent changes.
        /// </summary>
        public static void AddBlackListToWRobotSession()
        {
            // The empty catch swallows every exception, so an error part way through leaves only
            // the entries added before it and writes no log line.
            try
            {
                //force init
                PathFinder.InitPather();
                // Clearing first means repeated calls do not stack entries; each call rebuilds the
                // list from the file alone.
                wManagerSetting.ClearBlacklist();

                // The continent is read once and compared against every blackspot below.
                var continent = (ContinentId)Usefuls.ContinentId;

                var blackListSerializable = Load();

                foreach (var blackNpc in blackListSerializable.BlackNpcs)
                {
                    // ToULong returns 0 for an empty or non-hex id, so those entries are skipped
                    // by the IsNotZero check.
                    var guid = BlackNpc.ToULong(blackNpc.GuidNpc);
                    if (guid.IsNotZero())
                        wManagerSetting.AddBlackList(guid, -1, false);
                }

                foreach (var blackspot in blackListSerializable.Blackspots)
                {
                    // A blackspot with ContinentId.None applies on every continent; any other
                    // blackspot is added only while the player is on its continent.
                    if (blackspot.Continent == ContinentId.None || continent == blackspot.Continent)
                        wManagerSetting.AddBlackListZone(blackspot, false);
                }
                
                foreach (var blackNpcType in blackListSerializable.BlackNpcTypes)
                {
                    wManagerSetting.AddBlackListNpcEntry(blackNpcType.EntryId, false);
                }

                if (wManagerSetting.CurrentSetting.BlackListTrainingDummy)
                {
                    foreach (var entryId in NpcTrainingDummy)
                    {
                        wManagerSetting.AddBlackListNpcEntry(entryId, false);
                    }
                }

                wManagerSetting.AddToBlacklistCurrentProductSession();
                
                // The counts come from the file's lists, not from what was added, so skipped zero
                // ids and zones on other continents are still counted.
                Logging.WriteDebug("Adding " + blackListSerializable.BlackNpcs.Count + 
                                   " Npcs and " + blackListSerializable.Blackspots.Count +
                                   " Zones and " + blackListSerializable.BlackNpcTypes.Count + 
                                   " types to the blacklist. BlackListTrainingDummy = " +
                                   wManagerSetting.CurrentSetting.BlackListTrainingDummy +" ");
            }
            catch { }
        }


        /// <summary>
        /// Never returns null. A missing file, an unreadable file or a null deserialize result all
        /// give a new empty instance.
        /// </summary>
        public static BlackListSerializable Load()
        {
            try
            {
                // When the file is absent, execution falls through to the empty result and nothing
                // is logged.
                if (File.Exists(FilePath))
                {
                    var blackListSerializable = robotManager.Helpful.XmlSerializer.Deserialize<BlackListSerializable>(FilePath);

                    //BlackGuids Migrate
                    try
                    {
                        // Migration: each old guid becomes a BlackNpc unless an entry with the
                        // same string form already exists.
                        if (blackListSerializable.BlackGuids.Count > 0)
                        {
                            foreach (var blackGuid in blackListSerializable.BlackGuids)
                            {
                                var doAdd = true;
                                for (var index = 0; index < blackListSerializable.BlackNpcs.Count; index++)
                                {
                                    var blackNpc = blackListSerializable.BlackNpcs[index];
                                    // Matching uses the exact string, and ToStringGuidFormatStatic
                                    // produces lowercase text with no padding. For example, guid
                                    // 26 matches "1a" but not "1A" or "001a".
                                    if (blackNpc.GuidNpc == BlackNpc.ToStringGuidFormatStatic(blackGuid))
                                    {
                                        doAdd = false;
                                        break;
                                    }
                                }

                                if (doAdd)
                                    blackListSerializable.BlackNpcs.Add(new BlackNpc()
                                    {
                                        GuidNpc = BlackNpc.ToStringGuidFormatStatic(blackGuid)
                                    });

                            }

                            // Cleared after the loop so the migrated guids are not carried
                            // forward, and so a later Save holds them only in BlackNpcs.
                            blackListSerializable.BlackGuids.Clear();
                        }
                    }
                    catch { }

                    return blackListSerializable ?? new BlackListSerializable();
                }
            }
            catch (Exception e)
            {
                // Errors from the file check or from deserialization are logged, and the method
                // then returns an empty instance.
                Logging.WriteError(@"BlackListSerializable > LoadBlackList(): " + e, true);
            }

            return new BlackListSerializable();
        }

        /// <summary>
        /// Returns the serializer's own result, or false if it throws. The error is logged rather
        /// than passed to the caller.
        /// </summary>
        public static bool Save(BlackListSerializable blackListSerializable)
        {
            try
            {
                return robotManager.Helpful.XmlSerializer.Serialize(FilePath, blackListSerializable);
            }
            catch (Exception e)
            {
                Logging.WriteError(@"BlackListSerializable > SaveBlackList(): " + e, true);
            }

            return false;
        }

        /// <summary>
        /// One blacklisted NPC, stored in the XML as a hex unique id (attribute "UniqueId") with a
        /// name (attribute "Name").
        /// </summary>
        [Serializable]
        public class BlackNpc
        {
            private string _guidNpc;

            private string _nameNpc;

            /// <summary>
            /// The properties start as empty strings rather than null.
            /// </summary>
            public BlackNpc()
            {
                GuidNpc = string.Empty;
                NameNpc = string.Empty;
            }

            [XmlAttribute("UniqueId")]
            public string GuidNpc
            {
                get => _guidNpc;
                set => _guidNpc = value;
            }

            [XmlAttribute("Name")]
            public string NameNpc
            {
                get => _nameNpc;
                set => _nameNpc = value;
            }
            
            public ulong ToULong()
            {
                try
                {
                    return ToULong(GuidNpc);
                }
                catch
                {
                    return default(ulong);
                }
            }

            /// <summary>
            /// Parses the id as hexadecimal: "1a" gives 26. Null, empty, non-hex text, a "0x"
            /// prefix, or more than 16 hex digits all give 0.
            /// </summary>
            public static ulong ToULong(string guidNpc)
            {
                try
                {
                    return ulong.Parse(guidNpc, NumberStyles.HexNumber);
                }
                catch
                {
                    return default(ulong);
                }
            }

            /// <summary>
            /// Stores the formatted guid and returns true only when GuidNpc actually changed. It
            /// returns false when the value was already equal.
            /// </summary>
            public bool ToStringGuidFormat(ulong guid)
            {
                try
                {
                    var value = ToStringGuidFormatStatic(guid);
                    if (GuidNpc != value)
                    {
                        GuidNpc = value;
                        return true;
                    }
                    return false;
                }
                catch { }

                // Reached only if formatting threw. GuidNpc is then cleared to empty.
                GuidNpc = string.Empty;
                return false;
            }

            /// <summary>
            /// Formats as lowercase hex with no leading zeros: 26 gives "1a" and 0 gives "0". This
            /// is the same form Load compares against when migrating.
            /// </summary>
            public static string ToStringGuidFormatStatic(ulong guid)
            {
                try
                {
                    var guidNpc = guid.ToString("x");
                    if (!string.IsNullOrWhiteSpace(guidNpc))
                    {
                        return guidNpc.Trim();
                    }
                }
                catch { }

                return "0";
            }

            public override string ToString()
            {
                return NameNpc + " : " + GuidNpc;
            }
        }

        /// <summary>
        /// One blacklisted NPC type, stored as an entry id (attribute "TypeId") with a name.
        /// AddBlackListToWRobotSession passes EntryId to AddBlackListNpcEntry.
        /// </summary>
        [Serializable]
        public class BlackNpcType
        {
            private int _entryId;

            private string _nameNpc;

            public BlackNpcType()
            {
                EntryId = 0;
                NameNpc = string.Empty;
            }

            [XmlAttribute("TypeId")]
            public int EntryId
            {
                get => _entryId;
                set => _entryId = value;
            }

            [XmlAttribute("Name")]
            public string NameNpc
            {
                get => _nameNpc;
                set => _nameNpc = value;
            }

            public override string ToString()
            {
                return NameNpc + " : " + EntryId;
            }
        }

        /// <summary>
        /// A blacklisted zone, stored as XML attributes: centre X, Y and Z, a radius, a continent,
        /// an area type and a free-text comment.
        /// </summary>
        [Serializable]
        public class Blackspot
        {
            private float _radius;

            private float _x;

            private float _y;

            private float _z;

            private ContinentId _continent;

            private PolyArea _typeArea;

            private string _comment;

            /// <summary>
            /// The defaults mean a zone with no Continent attribute applies on every continent, and
            /// a zone with no TypeArea attribute is a Detection area.
            /// </summary>
            public Blackspot()
            {
                Radius = 0;
                X = 0;
                Y = 0;
                Z = 0;
                Continent = ContinentId.None;
                TypeArea = PolyArea.Detection;
                Comment = string.Empty;
            }

            [XmlAttribute("Radius")]
            public float Radius
            {
                get => _radius;
                set => _radius = value;
            }

            [XmlAttribute("X")]
            public float X
            {
                get => _x;
                set => _x = value;
            }

            [XmlAttribute("Y")]
            public float Y
            {
                get => _y;
                set => _y = value;
            }

            [XmlAttribute("Z")]
            public float Z
            {
                get => _z;
                set => _z = value;
            }

            [XmlAttribute("Continent")]
            public ContinentId Continent
            {
                get => _continent;
                set => _continent = value;
            }

            [XmlAttribute("TypeArea")]
            public PolyArea TypeArea
            {
                get => _typeArea;
                set => _typeArea = value;
            }

            [XmlAttribute("Comment")]
            public string Comment
            {
                get => _comment;
                set => _comment = value;
            }

            public Vector3 GetPosition()
            {
                return new Vector3(X, Y, Z, "None");
            }

            /// <summary>
            /// Uses the current culture's number format. With the defaults only and X=1, Y=2, Z=3,
            /// Radius=5, it gives "X: 1, Y: 2, Z: 3 on None with a Radius of 5".
            /// </summary>
            public override string ToString()
            {
                var result = string.Format("X: {0}, Y: {1}, Z: {2} on {3} with a Radius of {4}", X, Y, Z, Continent,
                    Radius);
                // TypeArea is shown only when it differs from the default Detection, and the
                // comment is shown in quotes only when it is not blank.
                if (TypeArea != PolyArea.Detection)
                    result += string.Format(", TypeArea: {0}", TypeArea);

                if (!string.IsNullOrWhiteSpace(Comment))
                    result += " (\"" + Comment + "\")";

                return result;
            }
        }
    }
}
