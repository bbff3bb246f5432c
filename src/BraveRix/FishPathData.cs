/*
 * Serializable containers for the path data that PathManager reads at startup: a flat path list,
 * grouped paths, three single special paths, and a pair of counts.
 */
using System.Collections.Generic;

namespace BraveRix
{
	namespace Fishing3D
	{
		[System.Serializable]
		public class LinearNodeData
		{
			public byte EventType;
			public ushort Times;
		}

		[System.Serializable]
		public class PathLinearInterpolatorGroup
		{
			public PathLinearInterpolator[] group;
			
			/// <summary>
			/// Stores the caller's array reference as-is; PathManager later adds this same array to
			/// its own group list.
			/// </summary>
			public PathLinearInterpolatorGroup(PathLinearInterpolator[] group)
			{
				this.group = group;
			}
		}

		[System.Serializable]
		public class FishPathData
		{
			public List<PathLinearInterpolator> m_PathInterpList;
			public List<PathLinearInterpolatorGroup> m_PathGroupList;
			public PathLinearInterpolator m_ShakePath;
			public PathLinearInterpolator[] m_TornadoPathGroup;
			public PathLinearInterpolator m_WavePath;
		}

		[System.Serializable]
		public class FishPathCountData
		{
			public int m_PathCount;
			public int m_PathGroupCount;

			public FishPathCountData(int pathCount, int pathGroupCount)
			{
				m_PathCount = pathCount;
				m_PathGroupCount = pathGroupCount;
			}
		}
	}
}
