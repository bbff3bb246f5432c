using System.Collections.Generic;
using UnityEngine;

namespace BraveRix.Fishing3D
{
    /// <summary>
    /// One fish in the scene: its model (named by the fish id, on the fish layer so bullets hit its
    /// collider) and the operations that move it.
    /// </summary>
    public class Fish
    {
        /// <summary>
        /// Layer of the fish colliders, the one bullets cast against.
        /// </summary>
        public const int FishLayer = 11;

        /// <summary>
        /// Seconds a caught fish takes to dissolve before it is removed.
        /// </summary>
        public const float DeadTime = 1f;

        /// <summary>
        /// Seconds a hit fish shows the hit colour.
        /// </summary>
        public const float HitTime = 0.2f;

        private ushort m_FishID;
        private byte m_FishType;
        private GameObject m_Model;
        private Collider m_Collider;
        private Renderer[] m_Renderers;
        private Shader[] m_Shaders;
        private Animation m_Animation;
        private List<IFishOpt> m_OptList = new List<IFishOpt>();

        private bool m_Catched;
        private float m_DelayTime;
        private float m_DeadTime;
        private float m_HitTime;
        private float m_LaughTime;

        /// <summary>
        /// The fish stays hidden and still for delayTime seconds before it starts.
        /// </summary>
        public Fish(ushort fishID, byte fishType, Object prefab, Transform parent, float delayTime)
        {
            m_FishID = fishID;
            m_FishType = fishType;
            m_Model = (GameObject)Object.Instantiate(prefab, parent);
            m_Model.name = fishID.ToString();
            m_Model.layer = FishLayer;
            m_Collider = m_Model.GetComponentInChildren<Collider>();
            m_Renderers = m_Model.GetComponentsInChildren<Renderer>(true);
            m_Shaders = new Shader[m_Renderers.Length];
            for (int i = 0; i < m_Renderers.Length; i++)
            {
                m_Shaders[i] = m_Renderers[i].material.shader;
            }
            m_Animation = m_Model.GetComponentInChildren<Animation>();
            m_DelayTime = delayTime;
            m_Model.SetActive(m_DelayTime <= 0);
        }

        public ushort FishID
        {
            get { return m_FishID; }
        }

        public byte FishType
        {
            get { return m_FishType; }
        }

        public bool Catched
        {
            get { return m_Catched; }
        }

        /// <summary>
        /// True while the fish waits to start.
        /// </summary>
        public bool Delay
        {
            get { return m_DelayTime > 0; }
        }

        public Vector3 Position
        {
            get { return m_Model.transform.position; }
            set { m_Model.transform.position = value; }
        }

        public Quaternion Rotation
        {
            get { return m_Model.transform.rotation; }
            set { m_Model.transform.rotation = value; }
        }

        /// <summary>
        /// Where the fish is on the screen, in pixels.
        /// </summary>
        public Vector3 ScreenPos
        {
            get { return Camera.main.WorldToScreenPoint(Position); }
        }

        public void AddOpt(IFishOpt opt)
        {
            m_OptList.Add(opt);
            opt.Init(this);
        }

        public void ClearOpt()
        {
            m_OptList.Clear();
        }

        public void Laugh(float time)
        {
            m_LaughTime = time;
            PlayAnimation("Laugh");
        }

        /// <summary>
        /// Ends a laugh; with swim the fish goes back to its swim animation.
        /// </summary>
        public void StopLaugh(bool swim)
        {
            m_LaughTime = 0;
            if (swim)
            {
                PlayAnimation("Swim");
            }
        }

        /// <summary>
        /// A hit that did not catch: the fish shows the hit colour for a moment.
        /// </summary>
        public void Attack()
        {
            if (m_Catched)
            {
                return;
            }
            m_HitTime = HitTime;
            SetShader(Singleton<SceneRuntime>.Instance.FishBlendColorShader);
            for (int i = 0; i < m_Renderers.Length; i++)
            {
                m_Renderers[i].material.SetColor("_BlendColor", Color.red);
            }
        }

        /// <summary>
        /// The fish stops where it is, can no longer be hit, and dissolves for DeadTime.
        /// </summary>
        public void Catch()
        {
            if (m_Catched)
            {
                return;
            }
            m_Catched = true;
            m_DeadTime = DeadTime;
            m_Collider.enabled = false;
            ClearOpt();
            StopLaugh(false);
            SetShader(Singleton<SceneRuntime>.Instance.FishDissolveShader);
        }

        /// <summary>
        /// Returns false once the fish is done: dissolved, or its operations ended it.
        /// </summary>
        public bool Update(float delta)
        {
            if (m_Catched)
            {
                m_DeadTime -= delta;
                for (int i = 0; i < m_Renderers.Length; i++)
                {
                    m_Renderers[i].material.SetFloat("_DissolveAmount", 1 - m_DeadTime / DeadTime);
                }
                return m_DeadTime > 0;
            }

            if (m_DelayTime > 0)
            {
                m_DelayTime -= delta;
                if (m_DelayTime > 0)
                {
                    return true;
                }
                m_Model.SetActive(true);
            }

            if (m_HitTime > 0)
            {
                m_HitTime -= delta;
                if (m_HitTime <= 0)
                {
                    RestoreShader();
                }
            }

            if (m_LaughTime > 0)
            {
                m_LaughTime -= delta;
                if (m_LaughTime <= 0)
                {
                    StopLaugh(true);
                }
            }

            // Operations may add others while they run (the wave timer adds its exit path); those
            // run from the next frame.
            int count = m_OptList.Count;
            for (int i = 0; i < count && i < m_OptList.Count; )
            {
                bool remove;
                if (!m_OptList[i].Update(delta, this, out remove))
                {
                    return false;
                }
                if (remove)
                {
                    m_OptList.RemoveAt(i);
                    count--;
                }
                else
                {
                    i++;
                }
            }
            return true;
        }

        public void Destroy()
        {
            Object.Destroy(m_Model);
        }

        private void PlayAnimation(string name)
        {
            if (m_Animation != null)
            {
                m_Animation.Play(name);
            }
        }

        private void SetShader(Shader shader)
        {
            for (int i = 0; i < m_Renderers.Length; i++)
            {
                m_Renderers[i].material.shader = shader;
            }
        }

        private void RestoreShader()
        {
            for (int i = 0; i < m_Renderers.Length; i++)
            {
                m_Renderers[i].material.shader = m_Shaders[i];
            }
        }
    }
}
