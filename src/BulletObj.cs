/*
 * Moves a pooled bullet in a straight line and bounces it off walls whose colliders are named Top,
 * Bottom, Left or Right. Awake routes the object's T_Bullet trigger to this class, Reset places
 * and aims the bullet, and each Move call steps it at most speed units toward the point
 * transform.up times 1000. A wall hit reflects transform.up about that wall's inward normal.
 */
using UnityEngine;
using UnityEngine.UI;
using BraveRix;

public class BulletObj : IPoolObject
{
    public GameObject PoolObject { set; get; }
    public ObjectPoolEx ObjectPool { set; get; }
    public void Awake()
    {
        this.PoolObject.transform.localScale = Vector3.one;

        T_Bullet trigger = this.PoolObject.GetComponent<T_Bullet>();
        trigger.onTriggerEnter = this.OnTriggerEnter;
    }

    private Vector3 currentPositon;
    private Vector3 lastNormal;

    private bool isCheckTrigger = true;
    private void OnTriggerEnter(Collider other)
    {
        if (!this.isCheckTrigger)
        {
            return;
        }
        if (other.name.Equals("Top"))
        {
            this.ChangeDirection(Vector3.down);
        }
        else if (other.name.Equals("Bottom"))
        {
            this.ChangeDirection(Vector3.up);
        }
        else if (other.name.Equals("Left"))
        {
            this.ChangeDirection(Vector3.right);
        }
        else if (other.name.Equals("Right"))
        {
            this.ChangeDirection(Vector3.left);
        }
        else
        {
        }
    }

    public void Reset(Vector3 startPosition, Vector3 direction, bool checkTrigger)
    {
        this.PoolObject.transform.position = startPosition;
        this.PoolObject.transform.up = direction;
        this.currentPositon = startPosition;
        // Zero matches no wall normal, so the first wall hit after Reset always reflects.
        this.lastNormal = Vector3.zero;
        this.isCheckTrigger = checkTrigger;
    }

    public void Move(float speed)
    {
        this.currentPositon = Vector3.MoveTowards(this.currentPositon,
            this.PoolObject.transform.up * 1000, speed);
        this.PoolObject.transform.position = this.currentPositon;
    }

    private void ChangeDirection(Vector3 normal)
    {
        // Ignores repeat triggers from the same wall; for example, up (0.6,0.8,0) hitting Top
        // becomes (0.6,-0.8,0).
        if (this.lastNormal != normal)
        {
            Vector3 outDirection = Vector3.Reflect(this.PoolObject.transform.up, normal);
            this.PoolObject.transform.up = outDirection;
            this.lastNormal = normal;
        }
    }
}
