/*
 * Represents an off-mesh connection either as a view over a native dtOffMeshConnection or as a
 * plain managed record. The constructor chooses the mode, and it is fixed for the object's life.
 * Type, UserID, Radius, To and From use the native struct in native mode and private fields
 * otherwise. PolyId exists only in native mode. The AreaId and Flags getters throw in native mode,
 * while their setters always write the managed fields.
 */
using System;
using RecastLayer;

namespace DetourLayer
{
    public unsafe class OffMeshConnection
    {
        bool _isNative;
        dtOffMeshConnection* _connection;

        /// <summary>
        /// These fields back managed mode. In native mode only the AreaId and Flags setters touch
        /// them.
        /// </summary>
        ConnectionType _type;
        uint _userID;
        PolyFlag _flags;
        PolyArea _areaType;
        float _radius;
        float[] _from;
        float[] _to;

        public OffMeshConnection(dtOffMeshConnection* connection)
        {
            _isNative = true;
            _connection = connection;
        }

        public OffMeshConnection()
        {
            _isNative = false;
        }

        public ConnectionType Type
        {
            get
            {
                if( _isNative ) 
                    return (ConnectionType)_connection->flags;
                return _type;
            }
            set
            {
                // In native mode the type is written to the native flags field.
                if( _isNative ) 
                    _connection->flags = (byte)value;
                else
                    _type = value;
            }
        }

        /// <summary>
        /// Throws a plain Exception for a managed instance.
        /// </summary>
        public ushort PolyId
        {
            get
            {
                if( _isNative )
                {
                    return _connection->poly;
                }
                throw new Exception("Only available with native OffMeshConnection");
            }
        }

        /// <summary>
        /// In native mode the setter still succeeds, but it only stores into _areaType, which the
        /// getter then refuses to return.
        /// </summary>
        public PolyArea AreaId
        {
            get
            {
                if (_isNative)
                {
                    throw new Exception("Only accessible from polygon with PolyId");
                }
                return _areaType;
            }
            set
            {
                _areaType = value;
            }
        }

        public uint UserID
        {
            get { 
                if( _isNative )
                    return _connection->userId;

                return _userID;
            }
            // Setters write native data in native mode, as the getters read it.
            set
            {
                if( _isNative )
                    _connection->userId = value;
                else
                    _userID = value;
            }
        }

        public PolyFlag Flags
        {
            get {
                if ( _isNative )
                {
                    throw new Exception("Only accessible from polygon with PolyId");
                }
                return _flags; 
            }
            set
            {
                _flags = value;
            }
        }

        public float Radius
        {
            get {
                if(_isNative)
                    return _connection->rad;

                return _radius;
            }
            set
            {
                if( _isNative )
                    _connection->rad = value;
                else
                    _radius = value;
            }
        }

        /// <summary>
        /// To maps to pos[0..2] and From to pos[3..5]. In native mode the getter returns a fresh
        /// copy and the setter copies three elements. In managed mode the stored array itself is
        /// returned, so changes to it show through, and it is null until set.
        /// </summary>
        public float[] To
        {
            get
            {
                if (_isNative)
                {
                    float[] x = new Single[3];
                    for (int i = 0; i < 3; i++)
                        x[i] = _connection->pos[i];
                    return x;
                }

                return _to;
            }
            set
            {
                if (_isNative)
                {
                    for (int i = 0; i < 3; i++)
                        _connection->pos[i] = value[i];
                    return;
                }
                _to = value;
            }
        }

        /// <summary>
        /// Uses pos[3..5]. In native mode the setter needs at least three elements.
        /// </summary>
        public float[] From
        {
            get
            {
                if (_isNative)
                {
                    float[] x = new Single[3];
                    for (int i = 0; i < 3; i++)
                        x[i] = _connection->pos[i + 3];
                    return x;
                }

                return _from;
            }
            set
            {
                if (_isNative)
                {
                    for (int i = 0; i < 3; i++)
                        _connection->pos[i + 3] = value[i];
                    return;
                }
                _from = value;
            }
        }
    }
}
