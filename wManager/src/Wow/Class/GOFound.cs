/*
 * Holds one game object sighting as a serializable record: its guid, entry, map location, type,
 * world transform, model, and the server and build it came from. The static lists belong to the
 * type and are shared by every instance. They are readonly only as references, so items added or
 * removed at runtime are seen everywhere. Json gives the record's text form, and ToString gives a
 * readable multi-line dump.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using SlimDX;

namespace wManager.Wow.Class
{
    [System.Serializable]
    public struct GOFound
    { 
        /// <summary>
        /// Guid is typed object, so any guid representation can be stored. ToString calls the
        /// value's own ToString and leaves nothing after the label when Guid is null.
        /// </summary>
        public object Guid;
        public string Name;
        public int Entry;

        public string ContinentName;
        public string TilePath;
        public string GameObjectType;
        public Matrix Matrix;
        public int ModelId;
        public string ModelName;
        public string Server;
        public uint Build;

        /// <summary>
        /// NameFilters and TypeFilters start empty. Readonly fixes only the list reference, so
        /// their contents can still change, and each change is visible through every GOFound.
        /// </summary>
        internal static readonly List<string> NameFilters = new List<string>();

        internal static readonly List<string> TypeFilters = new List<string>();

        /// <summary>
        /// Fixed model file names whose extension is written in mixed case, as both ".m2" and
        /// ".M2".
        /// </summary>
        internal static readonly List<string> LookupNames = new List<string>
        {
            "micro.m2",
            "Bush.M2",
            "Tree.M2",
            "Mill.M2",
            "Tree2.M2",
            "tree_big_wall.M2",
            "Tree5.M2",
            "Tree_Dead.M2",
            "tree_hanging_vine_b.m2",
            "tree_hanging_vine_c.m2",
            "bush_leafy_large_a_01.m2",
            "Brazierjum.m2",
            "barrel_a_02.m2",
            "barrel_c_02.m2",
            "Orc_box_A.m2"
        };

        /// <summary>
        /// Entry ids of the same kind as the Entry field. The list can be edited at runtime like
        /// the filters above.
        /// </summary>
        internal static readonly List<int> IgnoredEntryIds = new List<int>
        {
            191605,
            32638,
            32642,
            32639,
            32641,
            35642,
            24780,
            29561,
            49586,
            49588,
            62822,
            211006,
            206589,
            206590,
            204272,
            206602,
            206603,
            214435,
            266938,
            241390,
            179944,
            250871,
            180471,
            180472,
            180406,
            180415,
            176080,
            176081,
            176082,
            176083,
            176084,
            176085,
            176086,
            142668
        };

        /// <summary>
        /// Copies every argument into its field unchanged. As a struct, GOFound can also come from
        /// default(GOFound), which leaves strings and Guid null and numbers zero; ToString handles
        /// those values.
        /// </summary>
        public GOFound(object guidInt128, string name, int entry, string continentName, string tilePath,
            string gameObjectType, Matrix matrix, int modelId, string modelName, string server, uint build)
        {
            Guid = guidInt128;
            Name = name;
            Entry = entry;
            ContinentName = continentName;
            TilePath = tilePath;
            GameObjectType = gameObjectType;
            Matrix = matrix;
            ModelId = modelId;
            ModelName = modelName;
            Server = server;
            Build = build;
        }

        /// <summary>
        /// The record as JSON, as the scan compares it with those already found.
        /// </summary>
        public string Json()
        {
            // Serializes every public field, including the SlimDX Matrix, with default Json.NET
            // settings. The static lists are not written, since Json.NET skips static members.
            return JsonConvert.SerializeObject(this);
        }

        public override string ToString()
        {
            // Builds one "Label: value" line per field, joined with CRLF. A null or empty string
            // still writes its label with nothing after it, rather than skipping the line.
            string gofoundStr = string.Empty;

            gofoundStr += "Guid: ";
            if (Guid != null)
            {
                gofoundStr += Guid.ToString();
            }
            gofoundStr += "\r\nName: ";
            if (!string.IsNullOrEmpty(Name))
            {
                gofoundStr += Name;
            }
            gofoundStr += "\r\nEntry: " + Entry.ToString();
            gofoundStr += "\r\nContinentName: ";
            if (!string.IsNullOrEmpty(ContinentName))
            {
                gofoundStr += ContinentName;
            }
            gofoundStr += "\r\nTilePath: ";
                              if (!string.IsNullOrEmpty(TilePath))
            {
                gofoundStr += TilePath;
            }
            gofoundStr += "\r\nGameObjectType: ";
            if (!string.IsNullOrEmpty(GameObjectType))
            {
                gofoundStr += GameObjectType;
            }
            gofoundStr += "\r\nMatrix: " + Matrix.ToString();
            // ModelId is shown when there is no model name or when the id is positive. For
            // example, ModelName "x" with ModelId 0 gives only the ModelName line, while a blank
            // ModelName with ModelId 0 gives "ModelId: 0" and no ModelName line.
            if (string.IsNullOrWhiteSpace(ModelName) || ModelId > 0)
            {
                gofoundStr += "\r\nModelId: " + ModelId.ToString();
            }
            if (!string.IsNullOrWhiteSpace(ModelName))
            {
                gofoundStr += "\r\nModelName: " + ModelName;
            }
            gofoundStr += "\r\nServer: ";
            if (!string.IsNullOrEmpty(Server))
            {
                gofoundStr += Server;
            }
            gofoundStr += "\r\nBuild: " + Build.ToString();

            return gofoundStr;
        }
    }
}
