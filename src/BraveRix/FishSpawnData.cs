/*
 * Serializable holder whose group list PathManager passes to FishResManager.SetGroupData.
 */
using System.Collections.Generic;

namespace BraveRix
{
	namespace Fishing3D
	{
		[System.Serializable]
		public class FishSpawnData
		{
			public List<GroupDataList> m_GroupDataList;
		}
	}
}
