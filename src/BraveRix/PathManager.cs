/*
 * Loads three assets through the "Fishing3D" resource manager, copies the path data from one into
 * this singleton, and hands the spawn-group data from the other two to FishResManager. Init only
 * starts a coroutine, so the getters hold loaded data only once the callback has run. After that,
 * paths are read by index through GetPath and GetPathGroup.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LuaFramework;
using UnityEngine;

namespace BraveRix
{
	namespace Fishing3D
	{
		public class PathManager : Singleton<PathManager>
		{
			List<PathLinearInterpolator> m_PathInterpList = new List<PathLinearInterpolator>();
			List<PathLinearInterpolator[]> m_PathGroupList = new List<PathLinearInterpolator[]>();

			public PathLinearInterpolator WavePath
			{
				get { return m_WavePath; }
			}

			/// <summary>
			/// Indexes m_PathInterpList directly, so idx must lie in 0..PathCount-1 or the list
			/// throws ArgumentOutOfRangeException.
			/// </summary>
			public PathLinearInterpolator GetPath(int idx, bool bInverse = false)
			{
				return m_PathInterpList[idx];
			}

			public PathLinearInterpolator[] GetPathGroup(int idx, bool bInverse = false)
			{
				return m_PathGroupList[idx];
			}

			public int PathCount
			{
				get { return m_PathInterpList.Count; }
			}

			public int PathGroupCount
			{
				get { return m_PathGroupList.Count; }
			}
			
			private PathLinearInterpolator m_ShakePath;
			private PathLinearInterpolator[] m_TornadoPathGroup;
			private PathLinearInterpolator m_WavePath;
			
			public PathLinearInterpolator ShakePath
			{
				get { return m_ShakePath; }
			}

			public PathLinearInterpolator[] TornadoPath
			{
				get { return m_TornadoPathGroup; }
			}
			
			public void Init (Action<bool> callbackAction)
			{
				Utility.StartCoroutine(InitProcedure(callbackAction));
			}

			/// <summary>
			/// Polls once per frame. Each pass yields first and then retries only the assets still
			/// null, so loading takes at least one frame and the callback is never invoked while
			/// any asset stays unavailable.
			/// </summary>
			private IEnumerator InitProcedure (Action<bool> callbackAction)
			{
				ResourceManager rm = LuaHelper.GetResourceManager("Fishing3D");

				string fishPathDataSOAssetName = "FishPathDataSO";
				string fishSpawnDataSOAssetName = "FishSpawnDataSO";
				string fishSpawnDataPathTimeSOAssetName = "ImprovedFishSpawnDataPathTimeSO";

				FishPathDataSO fishPathDataSO = null;
				FishSpawnDataSO fishSpawnDataSO = null;
				ImprovedFishSpawnDataPathTimeSO fishSpawnDataPathTimeSO = null;

				while (fishPathDataSO == null || fishSpawnDataSO == null || fishSpawnDataPathTimeSO == null)
				{
					yield return null;

					if (fishPathDataSO == null)
					{
						fishPathDataSO = rm.GetAssetObject(fishPathDataSOAssetName) as FishPathDataSO;
					}

					if (fishSpawnDataSO == null)
					{
						fishSpawnDataSO = rm.GetAssetObject(fishSpawnDataSOAssetName) as FishSpawnDataSO;
					}

					if (fishSpawnDataPathTimeSO == null)
					{
						fishSpawnDataPathTimeSO = rm.GetAssetObject(fishSpawnDataPathTimeSOAssetName) as ImprovedFishSpawnDataPathTimeSO;
					}
				}

				// Assigns the asset's own list object, so PathCount and GetPath read that list.
				m_PathInterpList = fishPathDataSO.fishPathData.m_PathInterpList;
				int pathGroupCount = fishPathDataSO.fishPathData.m_PathGroupList.Count;

				// Appends groups in asset order; starting from an empty list, GetPathGroup(2)
				// returns the asset's m_PathGroupList[2].group.
				for (int i = 0; i < pathGroupCount; i++)
				{
					m_PathGroupList.Add(fishPathDataSO.fishPathData.m_PathGroupList[i].group);
				}

				m_ShakePath = fishPathDataSO.fishPathData.m_ShakePath;
				m_TornadoPathGroup = fishPathDataSO.fishPathData.m_TornadoPathGroup;
				m_WavePath = fishPathDataSO.fishPathData.m_WavePath;

				FishSpawnData fishSpawnData = fishSpawnDataSO.fishSpawnData;
				FishResManager.Instance.SetGroupData(fishSpawnData.m_GroupDataList);

				ImprovedFishSpawnDataPathTime fishSpawnDataPathTime = fishSpawnDataPathTimeSO.fishSpawnDataPathTime;
				// Passes a new list holding the same elements, not the asset's own collection.
				FishResManager.Instance.SetGroupPathTime(new List<ImprovedGroupDataPathTime>(fishSpawnDataPathTime.GroupDataPathTimeList));

				callbackAction(true);
			}

			/// <summary>
			/// Nulls the inherited m_Instance field; the path lists held by this object are left as
			/// they are.
			/// </summary>
			public void Dispose()
			{
				m_Instance = null;
			}
		}
	}
}
