/*
 * Keeps a pool of components of type Type on copies of one prefab, so they can be reused instead
 * of created again. The constructor either loads the prefab from Resources/Prefabs or takes the
 * given object, and creates prefabCounts instances up front, each parented and vanished. Add hands
 * out the first pooled object whose Exists is false and resets it through _Recycle. When every
 * object is in use, Add grows the pool only if prefabCounts was 0, and otherwise returns null.
 * ForEachExist backs Vanish and Count, and ObjectDestroy takes an object out of the pool for good.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 代币管理器 - 适用于子弹池
/// </summary>
public class MTokenManager<Type> where Type : MTokenUtils
{
    public delegate void FuncT(Type t);

    /// <summary>
    /// The parent that pooled objects are attached to, also assigned to each object's ParentObj on
    /// reuse.
    /// </summary>
    private GameObject _parentname;
    private GameObject _prefabobject;
    private string _prefabname;
    /// <summary>
    /// A value above 0 fixes the pool size; 0 lets Add create objects on demand.
    /// </summary>
    private int _prefabcounts;
    private bool _localresource;
    private List<Type> _pool;
    /// <summary>
    /// 使用对象池
    /// </summary>
    /// <param name="parentName">parent Name.</param>
    /// <param name="prefabObject">prefab Object.</param>
    /// <param name="prefabName">prefab Name.</param>
    public MTokenManager(GameObject parentName, GameObject prefabObject, string prefabName, int prefabCounts = 0,bool localResource = false)
    {
        _parentname = parentName;
        _prefabname = prefabName;
        _prefabcounts = prefabCounts;
        _localresource = localResource;
        _pool = new List<Type>();

        if (_localresource)
        {
            this._prefabobject = Resources.Load("Prefabs/" + _prefabname) as GameObject;
            // A missing prefab is only logged, and construction carries on.
            if (this._prefabobject == null) Debug.LogError("Not found prefab. name=" + _prefabname);
            if (_prefabcounts > 0)
            {
                for (int i = 0; i < _prefabcounts; i++)
                {
                    GameObject _go = GameObject.Instantiate(_prefabobject, Vector3.zero, Quaternion.identity);
                    // Without a parent, an instance stays at the scene root with the prefab's own
                    // transform values.
                    if (_go != null && _parentname != null)
                    {
                        _go.transform.SetParent(_parentname.transform, true);
                        _go.transform.localPosition = Vector3.zero;
                        _go.transform.localScale = Vector3.one;
                    }
                    Type _obj = _go.GetComponent<Type>();
                    // Each pre-created instance is put into its vanished state before it joins the
                    // pool.
                    _obj.VanishCannotOverride();
                    _pool.Add(_obj);
                }
            }
        }
        else
        {
            _prefabobject = prefabObject;
            // All three conditions must hold, or the pool starts empty and prefabObject is used
            // only by Add.
            if(_parentname != null && _prefabobject != null && _prefabcounts > 0)
            {
                for(int i = 0;i<_prefabcounts;i++)
                {
                    GameObject _go;
                    // The first slot takes the given object itself, not a copy. With a count of 3
                    // the pool holds that object plus two clones, named name0, name1 and name2.
                    if (i == 0)
                    {
                        _go = _prefabobject;
                    }
                    else
                    {
                        _go = NGUITools.AddChild(_parentname, _prefabobject);
                    }
                    _go.transform.SetParent(_parentname.transform, true);
                    _go.transform.localScale = Vector3.one;
                    _go.transform.localPosition = Vector3.zero;
                    _go.name = _prefabname + i;
                    Type _obj = _go.GetComponent<Type>();
                    _obj.VanishCannotOverride();
                    _pool.Add(_obj);
                }
            }
        }
    }

    /// <summary>
    /// Revives the object, moves it to (x, y), sets its velocity only when it has a rigid body,
    /// reattaches ParentObj and resets its angle to 0.
    /// </summary>
    private Type _Recycle(Type obj, float x, float y, float direction, float speed)
    {
        obj.Revive();
        obj.SetPosition(x, y);
        if (obj.RigidBody != null)
        {
            obj.SetVelocity(direction, speed);
        }
        obj.ParentObj = this._parentname;
        obj.Angle = 0;
        return obj;
    }
    /// <summary>
    /// 从代币管理器换区一个代币，代币角度自动归零
    /// </summary>
    /// <returns>新的代币</returns>
    /// <param name="x">绝对位置x</param>
    /// <param name="y">绝对位置y</param>
    /// <param name="direction">运动方向角度</param>
    /// <param name="speed">运动速度</param>
    public Type Add(float x = 0, float y = 0, float direction = 0, float speed = 0)
    {
        // First fit: the scan goes in pool order and returns the earliest object that is not in
        // use.
        foreach (Type obj in this._pool)
        {
            if (!obj.Exists)
            {
                return _Recycle(obj, x, y, direction, speed);
            }
        }

        // Only on-demand pools grow; objects made here skip the vanish step and go straight to
        // _Recycle.
        if (_prefabcounts == 0)
        {
            if (!_localresource)
            {
                GameObject _gameobject = GameObject.Instantiate(_prefabobject);
                // With no parent set, this branch adds nothing, and Add falls through to null.
                if (_gameobject != null && _parentname != null)
                {
                    Transform _transform = _gameobject.transform;
                    _transform.parent = _parentname.transform;
                    _transform.localPosition = Vector3.zero;
                    _transform.localRotation = Quaternion.identity;
                    _transform.localScale = Vector3.one;
                    Type _obj = _gameobject.GetComponent<Type>();
                    this._pool.Add(_obj);
                    return _Recycle(_obj, x, y, direction, speed);
                }
            }
            else
            {
                GameObject _go = GameObject.Instantiate(_prefabobject, Vector3.zero, Quaternion.identity);
                // This branch needs a parent, because it reads _parentname.transform.
                _go.transform.SetParent(_parentname.transform, true);
                _go.transform.localScale = Vector3.one;
                _go.transform.localPosition = Vector3.zero;
                Type _obj = _go.GetComponent<Type>();
                this._pool.Add(_obj);
                return _Recycle(_obj, x, y, direction, speed);
            }
        }

        // Reached when a fixed-size pool has no free object.
        return null;
    }
    /// <summary>
    /// 对所有存活的代币执行func函数
    /// </summary>
    /// <param name="func"></param>
    public void ForEachExist(FuncT func)
    {
        // func must not add objects to the pool or remove them from it, since List enumeration
        // throws when the list changes during the loop.
        foreach (Type obj in this._pool)
        {
            if (obj.Exists)
            {
                func(obj);
            }
        }
    }
    /// <summary>
    /// 将所有代币设置为不启动状态
    /// </summary>
    public void Vanish()
    {
        this.ForEachExist(delegate(Type t)
        {
            t.Vanish();
        });
    }
    /// <summary>
    /// 返回代币管理器中有效代币的数量
    /// </summary>
    /// <returns></returns>
    public int Count()
    {
        int ret = 0;
        // Counts by having the delegate increment a captured local.
        this.ForEachExist(delegate (Type t)
        {
            ret++;
        });
        return ret;
    }

    /// <summary>
    /// 通过对象池恢复并删除
    /// </summary>
    /// <param name="obj"></param>
    public void ObjectDestroy(Type obj)
    {
        obj.DestroyObj();
        // Removed so Add no longer finds it; a fixed-size pool never refills, so it shrinks
        // permanently.
        _pool.Remove(obj);
    }

}
