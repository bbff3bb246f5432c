/*
 * Compares a turret laid out at design resolution with one laid out at the fitted resolution.
 * isSyncDevToFit picks which side is driven. Space fires a bullet on the driving side together
 * with a follower bullet on the other side. Each frame, only the driving bullets move, and each
 * follower copies its partner's position and direction, converted through SceneRuntime. The paired
 * gun is turned the same way. Gizmos draw both guns' aim cones for comparison.
 */
using UnityEngine;
using BraveRix;
using System.Collections.Generic;
using BraveRix.Fishing3D;

public class T_Turrets : MonoBehaviour {
	public Transform bulletCollisionBorder;//子弹碰撞边界框

	public Transform devTurret;//设计炮台
	public Transform devTurretGun;//设计炮台 炮
	public Transform devBullet;
	ObjectPoolEx devBulletPool;
	
	public Transform fitTurret;//适应炮台
	public Transform fitTurretGun;//适应炮台 炮
	public Transform fitBullet;
	public ObjectPoolEx fitBulletPool;
	
	/// <summary>
	/// True means the design turret drives and the fitted one follows. False means the reverse.
	/// </summary>
	public bool isSyncDevToFit = true;//同步设计分辨率对应下的炮台状态到适应分辨率上 or 同步适应分辨率 to 设计分辨率
	/// <summary>
	/// 偏角度 up：0 ± angle
	/// </summary>
	public float angle = 45;

	/// <summary>
	/// The two lists pair up by index. Fire always appends one bullet to each list, so Update can
	/// read index i of the follower list while it walks the driver list. Adding to only one list
	/// breaks that pairing.
	/// </summary>
	List<BulletObj> devBulletList = new List<BulletObj>();
	List<BulletObj> fitBulletList = new List<BulletObj>();

	void Start () 
	{
		Initialize();
	}
	void Update () 
	{
		if (Input.GetKeyDown(KeyCode.Space))
		{
			Fire();
		}


		///子弹同步
		if (isSyncDevToFit)
		{
			// The collision border is widened to 1.22 on x only while the fitted side drives.
			bulletCollisionBorder.localScale = Vector3.one;

			for (int i = 0; i < devBulletList.Count; i++) {
				// Only the driving bullets move, by 0.3 × deltaTime per frame.
				devBulletList[i].Move(0.3f*Time.deltaTime);

				var devBulletTF = devBulletList[i].PoolObject.transform;

				// The follower copies its partner's position and heading every frame, so it needs
				// no movement of its own.
				fitBulletList[i].PoolObject.transform.position = Singleton<SceneRuntime>.Instance.GetUIFitPosition(devBulletTF.position);
				fitBulletList[i].PoolObject.transform.up = GetDev2FitDirection(devBulletTF.up);
			}

			// The follower gun's aim is recomputed from the driving gun every frame.
			fitTurretGun.up = GetDev2FitGunDirection();
		}
		else
		{
			bulletCollisionBorder.localScale = new Vector3(1.22f, 1, 1);
			for (int i = 0; i < fitBulletList.Count; i++) {
				fitBulletList[i].Move(0.3f*Time.deltaTime);

				var fitBulletTF = fitBulletList[i].PoolObject.transform;
				
				devBulletList[i].PoolObject.transform.position = Singleton<SceneRuntime>.Instance.GetUIDevPosition(fitBulletTF.position);
				devBulletList[i].PoolObject.transform.up = GetFit2DevDirection(fitBulletTF.up);
			}
			
			devTurretGun.up = GetFit2DevGunDirection();
		}


	}

	// Debug
	void OnDrawGizmos () 
	{
		if (isSyncDevToFit)
		{

			Gizmos.color = Color.red;

			var up = devTurretGun.up;
			// Rotates up by ±angle around z. With 45, this gives the two edges of a 90° cone.
			var leftUp = Quaternion.AngleAxis(this.angle, Vector3.forward) * up; 
			var rightUp = Quaternion.AngleAxis(-angle, Vector3.forward) * up; 
			
			Gizmos.DrawLine(devTurretGun.position, up * 10);
			Gizmos.DrawLine(devTurretGun.position, leftUp * 10);
			Gizmos.DrawLine(devTurretGun.position, rightUp * 10);
			
			
			
			Gizmos.color = Color.cyan;

			// The same three directions, mapped into the other layout, so the two cones can be
			// compared.
			up = GetDev2FitDirection(up);
			leftUp = GetDev2FitDirection(leftUp);
			rightUp = GetDev2FitDirection(rightUp);
			
			Gizmos.DrawLine(fitTurretGun.position, up * 10);
			Gizmos.DrawLine(fitTurretGun.position, leftUp * 10);
			Gizmos.DrawLine(fitTurretGun.position, rightUp * 10);
		}
		else
		{
			Gizmos.color = Color.cyan;
			
			var up = fitTurretGun.up;
			var leftUp = Quaternion.AngleAxis(this.angle, Vector3.forward) * up; 
			var rightUp = Quaternion.AngleAxis(-angle, Vector3.forward) * up; 
			
			Gizmos.DrawLine(fitTurretGun.position, up * 10);
			Gizmos.DrawLine(fitTurretGun.position, leftUp * 10);
			Gizmos.DrawLine(fitTurretGun.position, rightUp * 10);
			
			
			
			Gizmos.color = Color.red;
			
			up = GetFit2DevDirection(up);
			leftUp = GetFit2DevDirection(leftUp);
			rightUp = GetFit2DevDirection(rightUp);
			
			Gizmos.DrawLine(devTurretGun.position, up * 10);
			Gizmos.DrawLine(devTurretGun.position, leftUp * 10);
			Gizmos.DrawLine(devTurretGun.position, rightUp * 10);
		}
	}

	void Initialize()
	{
		// Both pools are built with a size argument of 10.
		devBulletPool = new ObjectPoolEx (devBullet.gameObject, devBullet.parent, 10, ()=> {
			return new BulletObj();
		});

		// The fitted turret is placed once, from the design turret's position. Later moves of the
		// design turret are not followed.
		fitTurret.transform.position = Singleton<SceneRuntime>.Instance.GetUIFitPosition(devTurret.position);

		fitBulletPool = new ObjectPoolEx (fitBullet.gameObject, fitBullet.parent, 10, ()=> {
			return new BulletObj();
		});
	}

	void Fire()
	{
		if (isSyncDevToFit)
		{
			var devBullet = devBulletPool.Spawn<BulletObj>();
			devBullet.Reset(this.devTurretGun.position, this.devTurretGun.up, true);
			devBulletList.Add(devBullet);

			var fitDevBullet = fitBulletPool.Spawn<BulletObj>();
			var gunUp = GetDev2FitGunDirection();
			// The follower starts at (6000, 6000, 6000). On the next Update, that is overwritten
			// with the converted position of its partner.
			fitDevBullet.Reset(Vector3.one * 6000, gunUp, false);
			fitBulletList.Add(fitDevBullet);
		}
		else
		{
			var fitBullet = fitBulletPool.Spawn<BulletObj>();
			fitBullet.Reset(this.fitTurretGun.position, this.fitTurretGun.up, true);
			fitBulletList.Add(fitBullet);

			var devFitBullet = devBulletPool.Spawn<BulletObj>();
			var gunUp = GetFit2DevGunDirection();
			devFitBullet.Reset(Vector3.one * 6000, gunUp, false);
			devBulletList.Add(devFitBullet);
		}
	}


	Vector3 GetFit2DevGunDirection() {
		return GetFit2DevDirection (this.fitTurretGun.up);
	}
	/// <summary>
	/// Converts the points at d and at 10·d and then normalizes their difference, so any constant
	/// offset in the position mapping cancels. For example, if the mapping scales x by 1.5 and y by
	/// 1, then (0.707, 0.707) becomes about (0.832, 0.555).
	/// </summary>
	Vector3 GetFit2DevDirection(Vector3 fitDirection) {
		var pos = Singleton<SceneRuntime>.Instance.GetUIDevPosition(fitDirection);
		
		var pos1 = Singleton<SceneRuntime>.Instance.GetUIDevPosition(fitDirection *10);
		var t1 = (pos1 - pos).normalized;
		return t1;
	}


	Vector3 GetDev2FitGunDirection() {
		return GetDev2FitDirection (this.devTurretGun.up);
	}

	/// <summary>
	/// Mirrors GetFit2DevDirection, using the design-to-fit position mapping.
	/// </summary>
	Vector3 GetDev2FitDirection(Vector3 devDirection) {
		var pos = Singleton<SceneRuntime>.Instance.GetUIFitPosition(devDirection);
		
		var pos1 = Singleton<SceneRuntime>.Instance.GetUIFitPosition(devDirection *10);
		var t1 = (pos1 - pos).normalized;
		return t1;
	}
}
