/*
 * Pooled speech bubble over a fish. Awake caches the child label, and Init then resets the scale
 * and fills in the fish's bubble text. PlayVoice plays the fish's bubble sound, and Update keeps
 * the bubble pinned to the fish's screen position.
 */
using UnityEngine;
using BraveRix;

namespace BraveRix.Fishing3D.View
{
public class Bubble:IPoolObject
{
	private UILabel m_BubbleLable;

	public GameObject PoolObject { get; set; }
	public ObjectPoolEx ObjectPool { get; set; }

	public void Awake() 
	{
		// Must run before Init, because Init writes to this cached label.
		m_BubbleLable = PoolObject.transform.Find("BubbleLabel").GetComponent<UILabel>();
	}

	public void Init (Vector3 startPos, FishInfo fishInfo) 
	{
		PoolObject.transform.localScale = Vector3.one;
		m_BubbleLable.text = fishInfo.BubbleText;
	}

	public void PlayVoice(FishInfo fishInfo) {
		LuaFramework.LuaHelper.GetAudioManager("Fishing3D").PlaySound ("Audio", fishInfo.BubbleSound);
	}
	public void Update(Fish fish, float delta)
	{
		PoolObject.gameObject.transform.position = UICamera.mainCamera.ScreenToWorldPoint(fish.ScreenPos);
	}

	
}
}
