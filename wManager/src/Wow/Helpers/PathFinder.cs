using System;
using System.Collections.Generic;
using robotManager.Helpful;
using wManager.Events;
using wManager.Wow.Enums;
using wManager.Wow.Helpers.PathFinderClass;

namespace wManager.Wow.Helpers
{
    /// <summary>
    /// Finds paths and ground heights on the current continent: through the path server, or the
    /// local navmesh (Pather) when PatherServer says to use it.
    /// </summary>
    public static class PathFinder
    {
        /// <summary>
        /// Areas the paths go round (the blacklist's zones); lock the list to use it.
        /// </summary>
        public static readonly List<DangerArea> DangerAreas = new List<DangerArea>();

        /// <summary>
        /// Links the navmesh lacks (a lift, a portal, a jump), by continent; lock the list to use it.
        /// </summary>
        public static readonly OffMeshConnectionList OffMeshConnections = new OffMeshConnectionList();

        private static Pather _pather;

        /// <summary>
        /// Prepares the path finder for the current continent: the local navmesh, else the
        /// fastest path server, once signed in (the session key PatherServer sends).
        /// </summary>
        public static void InitPather()
        {
            try
            {
                if (PatherServer.UseLocalPather)
                    GetPather(Usefuls.ContinentNameMpq);
                else if (Var.Exist("PatherLuaPathfinderSessionKey"))
                    PatherServer.SelectFastestServer();
            }
            catch (Exception e)
            {
                Logging.WriteError("PathFinder > InitPather(): " + e, true);
            }
        }

        public static List<Vector3> FindPath(Vector3 to)
        {
            bool resultSuccess;
            return FindPath(to, out resultSuccess);
        }

        public static List<Vector3> FindPath(Vector3 to, out bool resultSuccess)
        {
            return FindPath(ObjectManager.ObjectManager.Me.Position, to, Usefuls.ContinentNameMpq, out resultSuccess);
        }

        public static List<Vector3> FindPath(Vector3 from, Vector3 to)
        {
            bool resultSuccess;
            return FindPath(from, to, Usefuls.ContinentNameMpq, out resultSuccess);
        }

        /// <summary>
        /// The path from one point to another; empty when a plug-in cancels it.
        /// </summary>
        public static List<Vector3> FindPath(Vector3 from, Vector3 to, string continentNameMpq, out bool resultSuccess)
        {
            resultSuccess = false;
            try
            {
                if (OthersEvents.InvokeFindPath(from, to, continentNameMpq))
                    return new List<Vector3>();
                bool resultPartial;
                List<Vector3> path = PatherServer.UseLocalPather
                    ? GetPather(continentNameMpq).FindPath(from, to, out resultSuccess, out resultPartial)
                    : PatherServer.FindPath(continentNameMpq, from, to, out resultSuccess, out resultPartial);
                OthersEvents.InvokeFindPathResult(from, to, path, continentNameMpq, resultSuccess);
                return path;
            }
            catch (Exception e)
            {
                Logging.WriteError("PathFinder > FindPath(Vector3 from, Vector3 to, string continentNameMpq, out bool resultSuccess): " + e, true);
            }
            return new List<Vector3>();
        }

        /// <summary>
        /// The ground height under the position; 0 when none is found.
        /// </summary>
        public static float GetZPosition(Vector3 position)
        {
            try
            {
                string continent = Usefuls.ContinentNameMpq;
                return PatherServer.UseLocalPather ? GetPather(continent).FindZ(position) : PatherServer.FindZ(continent, position);
            }
            catch (Exception e)
            {
                Logging.WriteError("PathFinder > GetZPosition(Vector3 position): " + e, true);
            }
            return 0;
        }

        /// <summary>
        /// A flight destination lifted until the straight flight there is clear.
        /// </summary>
        public static Vector3 DecollideFlightPath(Vector3 position)
        {
            var result = new Vector3(position.X, position.Y, position.Z, "Flying");
            try
            {
                for (int i = 0; i < 20 && TraceLine.TraceLineGo(result); i++)
                    result.Z += 5;
            }
            catch (Exception e)
            {
                Logging.WriteError("PathFinder > DecollideFlightPath(Vector3 position): " + e, true);
            }
            return result;
        }

        private static Pather GetPather(string continent)
        {
            lock (PatherServer.PathFinderLocker)
            {
                if (_pather == null || _pather.Continent != continent)
                {
                    if (_pather != null)
                        _pather.Dispose();
                    _pather = new Pather(continent);
                }
                return _pather;
            }
        }

        public class DangerArea
        {
            public Vector3 Position;
            public float Radius;
            public RDManaged.RD.PolyArea AreaType;
        }

        public class OffMeshConnection
        {
            public ContinentId Continent;
            public List<Vector3> Path = new List<Vector3>();
            public bool TryToUseEvenIfCanFindPathSuccess;
            public FindPathPacket.OffMeshConnection.OffMeshConnectionType Type;
        }

        public class OffMeshConnectionList : List<OffMeshConnection>
        {
            public List<OffMeshConnection> GetOffMeshConnectionForCurrentContinent()
            {
                var continent = (ContinentId) Usefuls.ContinentId;
                lock (this)
                    return FindAll(c => c.Continent == continent);
            }
        }
    }
}
