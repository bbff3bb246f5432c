using System;
using UnityEngine;

namespace BraveRix.Fishing3D
{
    /// <summary>
    /// Swims a fish along a path at a steady speed, turning it about its own x and y axes while it
    /// goes (the wave's tumble), and ends the fish when the path ends.
    /// </summary>
    public class FishOptPath : IFishOpt
    {
        private PathLinearInterpolator m_Path;
        private float m_RotSpeedX;
        private float m_RotSpeedY;
        private float m_Speed;
        private float m_Distance;
        private Vector3 m_Origin;
        private bool m_Relative;

        private float m_RotX;
        private float m_RotY;
        private LinearNodeData m_Node;

        private float m_DeadTime;
        private bool m_TellServer;
        private Action<Fish> m_OnDead;

        /// <param name="rotSpeedX">Degrees per second about the fish's x axis.</param>
        /// <param name="rotSpeedY">Degrees per second about the fish's y axis.</param>
        /// <param name="speed">Units per second along the path.</param>
        /// <param name="distance">How far along the path the fish starts.</param>
        /// <param name="origin">Added to the path's points: a place in its group, or with relative the
        /// point the path starts from.</param>
        /// <param name="relative">True: the path is moved so that its first point lies on origin.</param>
        public FishOptPath(PathLinearInterpolator path, float rotSpeedX, float rotSpeedY, float speed, float distance, Vector3 origin, bool relative)
            : base(FishOptType.FOT_PATH)
        {
            m_Path = path;
            m_RotSpeedX = rotSpeedX;
            m_RotSpeedY = rotSpeedY;
            m_Speed = speed;
            m_Distance = distance;
            m_Origin = origin;
            m_Relative = relative;
        }

        /// <summary>
        /// What happens at the end of the path: the fish stays deadTime milliseconds, the server is
        /// told that the fish has gone if tellServer is set, and onDead (may be null) runs.
        /// </summary>
        public void SetDeadData(int deadTime, bool tellServer, Action<Fish> onDead)
        {
            m_DeadTime = deadTime * 0.001f;
            m_TellServer = tellServer;
            m_OnDead = onDead;
        }

        public override void Init(Fish fish)
        {
            Place(fish);
        }

        public override bool Update(float delta, Fish fish, out bool bRemove)
        {
            bRemove = false;
            m_RotX += m_RotSpeedX * delta;
            m_RotY += m_RotSpeedY * delta;
            if (m_Distance < m_Path.Length)
            {
                m_Distance += m_Speed * delta;
                Place(fish);
                return true;
            }

            m_DeadTime -= delta;
            if (m_DeadTime > 0)
            {
                return true;
            }
            if (m_TellServer)
            {
                NetworkDataSender.CReqServerFish(fish.FishID);
            }
            if (m_OnDead != null)
            {
                m_OnDead(fish);
            }
            return false;
        }

        private void Place(Fish fish)
        {
            Vector3 pos;
            Quaternion rot;
            LinearNodeData node;
            m_Path.GetPoint(m_Distance, out pos, out rot, out node);
            if (m_Relative)
            {
                Vector3 start;
                Quaternion startRot;
                LinearNodeData startNode;
                m_Path.GetPoint(0, out start, out startRot, out startNode);
                pos -= start;
            }
            fish.Position = m_Origin + pos;
            fish.Rotation = rot * Quaternion.Euler(m_RotX, m_RotY, 0);

            // A node's event runs once, when the fish reaches the node.
            if (node != m_Node)
            {
                m_Node = node;
                if (node != null && node.EventType == 1)
                {
                    fish.Laugh(node.Times * 0.001f);
                }
            }
        }
    }
}
