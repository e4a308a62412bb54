/*
 * Holds a native polygon mesh, shifts its vertices by a border amount and frees it only on Delete.
 */
namespace RecastLayer
{
	public unsafe class PolyMesh
	{
		private rcPolyMesh* _pm;

		public PolyMesh(rcPolyMesh* pm)
		{
			_pm = pm;
		}

		public rcPolyMesh* GetNativeObject()
		{
			return _pm;
		}

		/// <summary>
		/// Subtracts borderSize from X and Z of each vertex, stepping three ushorts at a time and
		/// leaving Y alone. For example, (10, 4, 12) with borderSize 8 becomes (2, 4, 4). A
		/// coordinate below borderSize wraps, so 3 becomes 65531.
		/// </summary>
		public void RemovePadding(int borderSize)
		{
			for (int i = 0; i < _pm->nverts; i++)
			{
				var v = _pm->verts + i * 3;
				v[0] -= (ushort)borderSize;
				v[2] -= (ushort)borderSize;
			}
		}

		public void Delete()
		{
			NativeMethods.rcFreePolyMesh(_pm);
		}
	}
}
