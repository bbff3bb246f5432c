/*
 * One serializable sample along a spline: position, rotation, time scaling and node index.
 */
using System;
using UnityEngine;

namespace BraveRix
{
	namespace Fishing3D
	{
		[Serializable]
		public class SplineSampleData
		{
			public Vector3 pos;
			public Quaternion rot;
			public float timeScaling;
			public short nodeIdx;
		}
	}
}
