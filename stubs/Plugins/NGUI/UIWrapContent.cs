// Stand-in for NGUI's UIWrapContent: lays its children out at itemSize steps along the scroll view's axis and hands each to onInitializeItem (no clipping, so nothing wraps out of view).
using System.Collections.Generic;
using UnityEngine;

public class UIWrapContent : MonoBehaviour
{
    public delegate void OnInitializeItem(GameObject go, int wrapIndex, int realIndex);

    public int itemSize = 100;
    public bool cullContent = true;
    public int minIndex;
    public int maxIndex;
    public bool hideInactive;
    public OnInitializeItem onInitializeItem;

    readonly List<Transform> mChildren = new List<Transform>();

    bool Horizontal
    {
        get { UIScrollView sv = GetComponentInParent<UIScrollView>(); return sv == null || sv.movement == UIScrollView.Movement.Horizontal; }
    }

    void Start()
    {
        SortBasedOnScrollMovement();
        WrapContent();
    }

    public void SortBasedOnScrollMovement()
    {
        bool h = Horizontal;
        Collect();
        mChildren.Sort((a, b) => h ? a.localPosition.x.CompareTo(b.localPosition.x) : b.localPosition.y.CompareTo(a.localPosition.y));
        ResetChildPositions();
    }

    public void SortAlphabetically()
    {
        Collect();
        mChildren.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
        ResetChildPositions();
    }

    public void WrapContent()
    {
        bool h = Horizontal;
        for (int i = 0; i < mChildren.Count; i++)
        {
            Transform t = mChildren[i];
            int realIndex = Mathf.RoundToInt((h ? t.localPosition.x : -t.localPosition.y) / itemSize);
            bool inRange = minIndex == maxIndex || (realIndex >= minIndex && realIndex <= maxIndex);
            // With cullContent on, children outside minIndex..maxIndex are deactivated here, while
            // NGUI's UIWrapContent culls by whether a child lies inside the panel's clipped area,
            // not by index.
            if (cullContent) t.gameObject.SetActive(inRange);
            if (inRange && onInitializeItem != null) onInitializeItem(t.gameObject, i, realIndex);
        }
    }

    void Collect()
    {
        mChildren.Clear();
        foreach (Transform t in transform)
            if (!hideInactive || t.gameObject.activeInHierarchy) mChildren.Add(t);
    }

    void ResetChildPositions()
    {
        bool h = Horizontal;
        for (int i = 0; i < mChildren.Count; i++)
            mChildren[i].localPosition = h ? new Vector3(i * itemSize, 0f, 0f) : new Vector3(0f, -i * itemSize, 0f);
    }
}
