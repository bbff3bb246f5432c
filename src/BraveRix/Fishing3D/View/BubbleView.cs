/*
 * Owns the bubble panel. OpenBubbleView creates the panel, builds a pool from its bubble prefab
 * and grabs the fish config. After that, CreateBubble spawns a bubble for a fish type, fills in
 * its text and plays its sound. CreateBubble needs OpenBubbleView to have run first, or the pool
 * and config are null.
 */
using UnityEngine;
using BraveRix.UI;
using System.Collections.Generic;

namespace BraveRix.Fishing3D.View
{
public class BubbleView
{
    public const string NAME = "VoiceView";
    /// <summary>
    /// Passed as the size argument when the bubble pool is built.
    /// </summary>
    const int m_BubbleNum = 5;

    //配置
    private Dictionary<ushort,FishInfo> m_FishCfg;

    //资源
    private GameObject m_BubblePrefab;

    private ObjectPoolEx m_BubbleObjectPool;

    //泡泡
    private Bubble m_Bubble;
    
    #region Open UI
    public BubbleView ()
    {
    }

    ~BubbleView ()
    {
    }

    public void OpenBubbleView()
    {
        var gameObj = Utility.CreateUIPanel ("FBubblePanel");
        UIManager.Open (gameObj, UILayer.Progress);
        m_BubblePrefab = gameObj.transform.Find("Parent/Bubble_1_Prefab").gameObject;


        // Clones are parented under the prefab's own parent, so they live inside the panel.
        m_BubbleObjectPool = new ObjectPoolEx (m_BubblePrefab, m_BubblePrefab.transform.parent, m_BubbleNum, ()=> {
                return new Bubble();
        });

        m_FishCfg = Singleton<SceneRuntime>.Instance.FishInfoDict;
    }
    #endregion

    #region 泡泡
    //创建泡泡
    public void CreateBubble(byte fishType)
    {
        FishInfo theFishInfo;
        // An unknown fish type leaves theFishInfo null, and Init then throws when it reads
        // BubbleText.
        m_FishCfg.TryGetValue(fishType,out theFishInfo);

        // Only the most recently spawned bubble is kept in this field.
        m_Bubble = m_BubbleObjectPool.Spawn<Bubble>();
        m_Bubble.Init(Vector3.zero,theFishInfo);
        m_Bubble.PlayVoice(theFishInfo);
    }
    #endregion

    public void Update(float delta)
    {
    }
}
}
