using System;
using UnityEngine;

namespace BraveRix.Fishing3D
{
    /// <summary>
    /// A fish path: spline samples joined by straight lines. Each sample names the node it belongs
    /// to, and a node may carry an event (EventType 1: the fish laughs for Times milliseconds).
    /// </summary>
    [Serializable]
    public class PathLinearInterpolator
    {
        public SplineSampleData[] m_SplineDataList;
        public LinearNodeData[] m_NodeList;

        /// <summary>
        /// Moves the path's points, e.g. turns the wave path for the wave's direction; the samples'
        /// rotations are kept. Shared by every fish on this path.
        /// </summary>
        private Matrix4x4 m_WorldMatrix = Matrix4x4.identity;

        /// <summary>
        /// Distance from the first sample to each sample, built on first use.
        /// </summary>
        private float[] m_Distances;

        public void SetWorldMatrix(Matrix4x4 worldMatrix)
        {
            m_WorldMatrix = worldMatrix;
        }

        public float Length
        {
            get
            {
                BuildDistances();
                return m_Distances[m_Distances.Length - 1];
            }
        }

        /// <summary>
        /// The point at the given distance along the path (clamped to its ends), in world space.
        /// </summary>
        public void GetPoint(float distance, out Vector3 pos, out Quaternion rot, out LinearNodeData node)
        {
            BuildDistances();
            int i = 0;
            while (i < m_Distances.Length - 2 && m_Distances[i + 1] < distance)
            {
                i++;
            }
            SplineSampleData a = m_SplineDataList[i];
            SplineSampleData b = m_SplineDataList[i + 1];
            float segment = m_Distances[i + 1] - m_Distances[i];
            float t = segment > 0 ? Mathf.Clamp01((distance - m_Distances[i]) / segment) : 1f;

            pos = m_WorldMatrix.MultiplyPoint3x4(Vector3.Lerp(a.pos, b.pos, t));
            rot = Quaternion.Slerp(a.rot, b.rot, t);
            node = (m_NodeList != null && a.nodeIdx >= 0 && a.nodeIdx < m_NodeList.Length) ? m_NodeList[a.nodeIdx] : null;
        }

        private void BuildDistances()
        {
            if (m_Distances != null)
            {
                return;
            }
            m_Distances = new float[m_SplineDataList.Length];
            for (int i = 1; i < m_SplineDataList.Length; i++)
            {
                m_Distances[i] = m_Distances[i - 1] + Vector3.Distance(m_SplineDataList[i - 1].pos, m_SplineDataList[i].pos);
            }
        }
    }
}
