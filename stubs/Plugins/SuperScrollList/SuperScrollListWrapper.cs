// Stand-in for the SuperScrollList plug-in's wrapper: items spawned from a template in rows of LineCapacity, refreshed and clicked through callbacks.
using System.Collections.Generic;
using UnityEngine;

public class SuperScrollListWrapper : MonoBehaviour
{
    public delegate void OnItemRefresh(GameObject item, int index);
    public delegate void OnLastLine();

    public class InternalGrid
    {
        public GameObject template;
        public float cellSize;
        public readonly List<GameObject> items = new List<GameObject>();
    }

    public OnItemRefresh onItemRefresh;
    public OnItemRefresh onItemClick;
    public OnLastLine onLastLine;
    public int LineCapacity = 1;

    readonly InternalGrid grid = new InternalGrid();

    public InternalGrid Grid { get { return grid; } }
    public UIScrollView ScrollView { get { return GetComponentInParent<UIScrollView>(); } }
    public UIPanel Panel { get { return GetComponentInParent<UIPanel>(); } }

    public void Clear()
    {
        foreach (GameObject go in grid.items) Destroy(go);
        grid.items.Clear();
    }

    public void SpawnNewList(GameObject template, int count, float cellSize)
    {
        Clear();
        grid.template = template;
        grid.cellSize = cellSize;
        Resize(count);
    }

    public void Resize(int count)
    {
        int line = Mathf.Max(LineCapacity, 1);
        while (grid.items.Count > Mathf.Max(count, 0))
        {
            Destroy(grid.items[grid.items.Count - 1]);
            grid.items.RemoveAt(grid.items.Count - 1);
        }
        while (grid.items.Count < count)
        {
            int index = grid.items.Count;
            GameObject go = NGUITools.AddChild(gameObject, grid.template);
            go.SetActive(true);
            go.transform.localPosition = new Vector3(index % line * grid.cellSize, -(index / line) * grid.cellSize, 0f);
            UIEventListener.Get(go).onClick = g => { if (onItemClick != null) onItemClick(g, grid.items.IndexOf(g)); };
            grid.items.Add(go);
        }
        RefreshAllItems();
    }

    // Scroll progress 0..1; reaching the end asks for more lines.
    public void SetProgress(float progress)
    {
        if (progress >= 1f && onLastLine != null) onLastLine();
    }

    public void SetRefreshCallback(OnItemRefresh callback) { onItemRefresh = callback; }
    public void SetClickCallback(OnItemRefresh callback) { onItemClick = callback; }

    public void RefreshAllItems()
    {
        for (int i = 0; i < grid.items.Count; i++) RefreshSpecifiedItem(i);
    }

    public void RefreshSpecifiedItem(int index)
    {
        if (index >= 0 && index < grid.items.Count && onItemRefresh != null) onItemRefresh(grid.items[index], index);
    }
}
