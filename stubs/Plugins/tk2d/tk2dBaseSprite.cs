// Stand-in for 2D Toolkit's sprites (tk2dBaseSprite, tk2dSpriteCollectionData, tk2dSpriteDefinition): sprite choice by id or name, bounds from the definition; no mesh.
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class tk2dSpriteDefinition
{
    public string name;
    // Centre and size, in the sprite's local space (as 2D Toolkit stores them).
    public Vector3[] boundsData = { Vector3.zero, Vector3.zero };
    public Vector3[] untrimmedBoundsData = { Vector3.zero, Vector3.zero };
}

public class tk2dSpriteCollectionData : MonoBehaviour
{
    public tk2dSpriteDefinition[] spriteDefinitions = new tk2dSpriteDefinition[0];

    public int GetSpriteIdByName(string name)
    {
        for (int i = 0; i < spriteDefinitions.Length; i++) if (spriteDefinitions[i] != null && spriteDefinitions[i].name == name) return i;
        return -1;
    }
}

public class tk2dBaseSprite : MonoBehaviour
{
    public BoxCollider2D boxCollider2D;
    public List<PolygonCollider2D> polygonCollider2D = new List<PolygonCollider2D>();
    public List<EdgeCollider2D> edgeCollider2D = new List<EdgeCollider2D>();
    public BoxCollider boxCollider;
    public MeshCollider meshCollider;
    public Vector3[] meshColliderPositions;
    public Mesh meshColliderMesh;
    public tk2dSpriteCollectionData Collection;
    /// <summary>
    /// color, scale, SortingOrder and the flips are plain fields here, while in 2D Toolkit they are
    /// properties whose setters rebuild the sprite's mesh.
    /// </summary>
    public Color color = Color.white;
    public Vector3 scale = Vector3.one;
    public int SortingOrder;
    public bool FlipX;
    public bool FlipY;
    public event Action<tk2dBaseSprite> SpriteChanged;

    int _spriteId;

    public int spriteId
    {
        get { return _spriteId; }
        set
        {
            // The id is kept as given, so out of range CurrentSprite is null and the bounds are
            // empty; 2D Toolkit's setter clamps the id into the collection's range first.
            if (value == _spriteId) return;
            _spriteId = value;
            if (SpriteChanged != null) SpriteChanged(this);
        }
    }

    public tk2dSpriteDefinition CurrentSprite
    {
        get { return Collection != null && _spriteId >= 0 && _spriteId < Collection.spriteDefinitions.Length ? Collection.spriteDefinitions[_spriteId] : null; }
    }

    public void SetSprite(int newSpriteId) { spriteId = newSpriteId; }
    public bool SetSprite(string spriteName) { return SetSprite(Collection, spriteName); }
    public void SetSprite(tk2dSpriteCollectionData newCollection, int newSpriteId) { Collection = newCollection; spriteId = newSpriteId; }

    public bool SetSprite(tk2dSpriteCollectionData newCollection, string spriteName)
    {
        int id = newCollection != null ? newCollection.GetSpriteIdByName(spriteName) : -1;
        if (id < 0) return false;
        SetSprite(newCollection, id);
        return true;
    }

    public int GetSpriteIdByName(string name) { return Collection != null ? Collection.GetSpriteIdByName(name) : -1; }
    public bool UsesSpriteCollection(tk2dSpriteCollectionData spriteCollection) { return Collection == spriteCollection; }
    public tk2dSpriteDefinition GetCurrentSpriteDef() { return CurrentSprite; }

    public Bounds GetBounds() { return Scaled(CurrentSprite != null ? CurrentSprite.boundsData : null); }
    public Bounds GetUntrimmedBounds() { return Scaled(CurrentSprite != null ? CurrentSprite.untrimmedBoundsData : null); }

    Bounds Scaled(Vector3[] data)
    {
        if (data == null || data.Length < 2) return new Bounds();
        return new Bounds(Vector3.Scale(data[0], scale), Vector3.Scale(data[1], new Vector3(Mathf.Abs(scale.x), Mathf.Abs(scale.y), Mathf.Abs(scale.z))));
    }

    public static Bounds AdjustedMeshBounds(Bounds bounds, int renderLayer) { return bounds; }

    // Mesh work: there is no mesh here.
    public void MakePixelPerfect() { }
    public void Build() { }
    public void ForceBuild() { Build(); }
    public void ReshapeBounds(Vector3 dMin, Vector3 dMax) { }

    public void CreateSimpleBoxCollider()
    {
        if (boxCollider == null) boxCollider = gameObject.AddComponent<BoxCollider>();
        Bounds b = GetBounds();
        boxCollider.center = b.center;
        boxCollider.size = b.size;
    }
}
