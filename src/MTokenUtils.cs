using UnityEngine;

/// <summary>
/// Base of the pooled UI panels and tokens (MTokenManager). Vanish hides a token and leaves it in
/// its pool for reuse; DestroyObj removes it. The fade and move members drive the tips.
/// </summary>
public class MTokenUtils : MonoBehaviour
{
    #region Pool

    private bool _exists = true;

    /// <summary>
    /// False once the token has vanished; the pool hands such tokens out again. A destroyed one
    /// stays marked as existing, so it is never handed out.
    /// </summary>
    public bool Exists
    {
        get { return _exists; }
    }

    public GameObject ParentObj { get; set; }

    public Rigidbody2D RigidBody
    {
        get { return GetComponent<Rigidbody2D>(); }
    }

    /// <summary>
    /// Rotation about z, in degrees.
    /// </summary>
    public float Angle
    {
        get { return transform.localEulerAngles.z; }
        set { transform.localEulerAngles = new Vector3(0, 0, value); }
    }

    public static GameObject GetPrefab(GameObject cached, string resPath)
    {
        if (cached != null)
        {
            return cached;
        }
        GameObject prefab = Resources.Load<GameObject>(resPath);
        if (prefab == null) Debug.LogError("Not found prefab. name=" + resPath);
        return prefab;
    }

    public static T CreateInstance<T>(GameObject prefab, string parentName) where T : MTokenUtils
    {
        return CreateInstance<T>(prefab, parentName, Vector3.zero, 0f, 0f);
    }

    /// <summary>
    /// Makes a copy of the prefab under the GameObject named parentName (at the root when there
    /// is none) and places it; null when there is no prefab or it lacks T.
    /// </summary>
    public static T CreateInstance<T>(GameObject prefab, string parentName, Vector3 position, float direction, float speed) where T : MTokenUtils
    {
        if (prefab == null)
        {
            return null;
        }
        GameObject parent = GameObject.Find(parentName);
        GameObject go = parent != null ? NGUITools.AddChild(parent, prefab) : (GameObject)Instantiate(prefab);
        T result = go.GetComponent<T>();
        if (result == null)
        {
            return null;
        }
        result.ParentObj = parent;
        result.SetPosition(position.x, position.y);
        if (result.RigidBody != null)
        {
            result.SetVelocity(direction, speed);
        }
        return result;
    }

    public virtual void Vanish()
    {
        VanishCannotOverride();
    }

    public void VanishCannotOverride()
    {
        _exists = false;
        gameObject.SetActive(false);
    }

    public void Revive()
    {
        _exists = true;
        gameObject.SetActive(true);
    }

    public void DestroyObj()
    {
        Destroy(gameObject);
    }

    public void SetPosition(float x, float y)
    {
        transform.localPosition = new Vector3(x, y, transform.localPosition.z);
    }

    /// <summary>
    /// direction in degrees (0 is +x).
    /// </summary>
    public void SetVelocity(float direction, float speed)
    {
        float rad = direction * Mathf.Deg2Rad;
        RigidBody.velocity = new Vector2(Mathf.Cos(rad), Mathf.Sin(rad)) * speed;
    }

    #endregion

    #region Fade

    /// <summary>
    /// The widgets' alpha moves from CurrentDelta to TargetDelta at DeltaSpeed per second.
    /// </summary>
    public float TargetDelta { get; set; }
    public float CurrentDelta { get; set; }
    public float DeltaSpeed { get; set; }
    public bool Alive { get; set; }
    public bool IgnoreTimeScale = true;

    public void CalcInterpolate(float deltaTime)
    {
        float step = DeltaSpeed * deltaTime;
        CurrentDelta = CurrentDelta < TargetDelta ? Mathf.Min(CurrentDelta + step, TargetDelta) : Mathf.Max(CurrentDelta - step, TargetDelta);
        SetWidgetAlpha(CurrentDelta);
    }

    public void SetWidgetAlpha(float alpha)
    {
        foreach (UIWidget widget in GetComponentsInChildren<UIWidget>(true))
        {
            widget.alpha = alpha;
        }
    }

    public float GetWidgetAlpha()
    {
        UIWidget widget = GetComponentInChildren<UIWidget>(true);
        return widget != null ? widget.alpha : CurrentDelta;
    }

    #endregion

    #region Move

    public Vector3 StartPosi { get; set; }
    public Vector3 TargetPosi { get; set; }

    private float _moveStart;
    private float _moveDuration;
    private float _moveProgress;

    /// <summary>
    /// The move from StartPosi to TargetPosi begins at time start and lasts duration seconds.
    /// </summary>
    public void InitMoveCurve(float start, float duration)
    {
        _moveStart = start;
        _moveDuration = duration;
        _moveProgress = 0;
    }

    /// <summary>
    /// Places y where the move stands at the given time; x stays.
    /// </summary>
    public void LerpMovementY(float time)
    {
        _moveProgress = _moveDuration > 0 ? Mathf.Clamp01((time - _moveStart) / _moveDuration) : 1;
        Vector3 p = transform.localPosition;
        p.y = Mathf.Lerp(StartPosi.y, TargetPosi.y, _moveProgress);
        transform.localPosition = p;
    }

    /// <summary>
    /// True once the move has run to its end.
    /// </summary>
    public bool IsMoveRuning()
    {
        return _moveProgress >= 1;
    }

    #endregion
}
