/*
 * Moves one pooled bullet across the fishing screen each frame, bounces it off four border
 * colliders, and turns it into a net when it reaches a fish. The owner calls Init after spawning
 * and then Update every frame until Update returns false. In lock mode Update steers toward the
 * locked fish and compares screen distances; otherwise it raycasts from the bullet's screen point
 * to find a border or a fish. The logical position is held in currentBulletPosition and converted
 * for display each frame. A hit despawns the bullet, spawns a FishNet from NetPool and, for
 * bullets flagged self, sends a collision request.
 */
using System;
using UnityEngine;

namespace BraveRix.Fishing3D
{
	public class Bullet : IPoolObject
	{
		/// <summary>
		/// Bit mask with only the fish layer set, so the border colliders are found by the raycast
		/// only when they sit on this layer too.
		/// </summary>
		private const int FishLayerMask = 1 << Fish.FishLayer;

        private ObjectPoolEx NetPool;
        private bool IsSelf;
        private int SeatIndex;
        private int BetStep;
        /// <summary>
        /// Normal of the last border bounced off. Init clears it, and ChangeBulletDirection ignores
        /// the same normal again, so a bullet still overlapping a border is not reflected back and
        /// forth on consecutive frames.
        /// </summary>
        private Vector3 LastNormal;
        /// <summary>
        /// Logical position, kept in development UI coordinates when the resolution does not fit;
        /// Update converts it back with GetUIFitPosition for the transform.
        /// </summary>
        private Vector3 currentBulletPosition;
        private Vector3 bulletDirection;

		private float Speed = 3f;

        #region ObjectPool

        public GameObject PoolObject
        {
            get;
            set;
        }

        public ObjectPoolEx ObjectPool
        {
            get;
            set;
        }
        #endregion
        public Bullet()
		{
			
		}

        ~Bullet()
		{
		
        }

        public void Awake()
        {
            PoolObject.transform.localScale = Vector3.one;
        }

        /// <summary>
        /// Must run after every spawn and before Update: it resets the bounce memory and maps the
        /// start point and direction into the space currentBulletPosition uses. stepScore is
        /// forwarded as the bet in collision requests.
        /// </summary>
        public void Init(Vector3 startPos, Vector3 dir, bool self, int seatIndex, int stepScore, ObjectPoolEx netPool)
        {
            LastNormal = Vector3.zero;
            IsSelf = self;
            SeatIndex = seatIndex;
            BetStep = stepScore;
            NetPool = netPool;

            if(!Singleton<SceneRuntime>.Instance.CheckUIResolutionFit())
            {
                currentBulletPosition = Singleton<SceneRuntime>.Instance.GetUIDevPosition(startPos);
                bulletDirection = Singleton<SceneRuntime>.Instance.GetUIDevDirection(dir);
            }
            else
            {
                currentBulletPosition = startPos;
                bulletDirection = dir;
            }

            // The transform takes the unconverted start and direction; Update overwrites the
            // position from currentBulletPosition on the next frame.
            PoolObject.transform.position = startPos;

            PoolObject.transform.up = dir;
        }

        public void Reset()
        {

        }

        /// <summary>
        /// Returns false once the bullet is finished (inactive or it hit a fish) and true while it
        /// still flies. A frame delta above one second, leaving the screen, or a lock with no fish
        /// or a caught fish despawns it first.
        /// </summary>
        public bool Update(float delta, bool lockState, Fish curFish)
		{
			if (delta > 1 || BulletOutScreen() || (lockState && curFish == null) || (lockState && curFish != null && curFish.Catched))
			{
				this.ObjectPool.Despawn(this);
			}

            // No movement or hit test runs for an inactive pooled object.
            if (!PoolObject.activeSelf)
            {
                return false;
            }

            // Steps at most Speed * delta toward the point 1000 units along bulletDirection from
            // the origin; with Speed 3 and delta 0.02 the step is 0.06.
            currentBulletPosition = Vector3.MoveTowards(currentBulletPosition, bulletDirection * 1000f, Speed * delta);

            if (!Singleton<SceneRuntime>.Instance.CheckUIResolutionFit())
            {
                PoolObject.transform.position = Singleton<SceneRuntime>.Instance.GetUIFitPosition(currentBulletPosition);
            }
            else
            {
                PoolObject.transform.position = currentBulletPosition;
            }
            //锁定子弹
            if (lockState && curFish != null && !curFish.Catched)
			{
				// Lock mode re-aims at the fish every frame. Coming within 60 screen pixels of it
				// counts as a hit, with no raycast.
				CalcBulletAngle(delta, curFish);

				if (TwoPointDistance(PoolObject.transform.position, curFish.ScreenPos) <= 60f)
				{
					CreatNet();

					if (IsSelf)
					{
                        // Only bullets flagged self report the hit; for other bullets the net is
                        // only shown.
                        NetworkDataSender.CReqBulletCollision(0, SeatIndex, curFish.FishID, BetStep);
                        Utility.PlaySound("E_hit");
					}
				}
			}
			else
			{
				// 在屏幕内用射线计算碰撞
				Vector3 screenPos = UICamera.mainCamera.WorldToScreenPoint(PoolObject.transform.position);
				// Turns the bullet's UI-camera screen point into a ray from the main 3D camera, so
				// the test hits what is drawn under the bullet.
				Ray testRay = UnityEngine.Camera.main.ScreenPointToRay(screenPos);
				RaycastHit hit;
				if (Physics.Raycast(testRay, out hit, 2000, FishLayerMask))
				{	
					// 顶部碰撞
					if (hit.transform.Equals(Singleton<SceneRuntime>.Instance.BulletCollisionTopBorder))
					{
						ChangeBulletDirection(Vector3.down);
					}
					// 下端碰撞
					else if (hit.transform.Equals(Singleton<SceneRuntime>.Instance.BulletCollisionBottomBorder))
					{
						ChangeBulletDirection(Vector3.up);
					}
					// 左端碰撞
					else if (hit.transform.Equals(Singleton<SceneRuntime>.Instance.BulletCollisionLefBorder))
					{
						ChangeBulletDirection(Vector3.right);
					}
					// 右端碰撞
					else if (hit.transform.Equals(Singleton<SceneRuntime>.Instance.BulletCollisionRightBorder))
					{
						ChangeBulletDirection(Vector3.left);
					}
					else
					{
						// Any other hit on the mask is treated as a fish and ends the bullet.
						return HandleBulletHitFish(hit);
					}
				}
			}

			return true;
		}

		public bool HandleBulletHitFish(RaycastHit hit)
		{
			CreatNet();
			CSHitFishProtocol(hit);
            if(IsSelf)
            {
                Utility.PlaySound("E_hit");
            }
			return false;
        }

		/// <summary>
		/// Despawns this bullet and places a net at its local position, with the own or others'
		/// animation chosen by IsSelf.
		/// </summary>
		void CreatNet()
        {
			this.ObjectPool.Despawn(this);
		  	FishNet net = NetPool.Spawn<FishNet>();
		  	net.Init(PoolObject.transform.localPosition, IsSelf);
        }

		void ChangeBulletDirection(Vector3 normal)
		{
			if(LastNormal != normal)
			{
				LastNormal = normal;
                // Mirrors the current heading about the border normal: heading (1,1,0)/√2 against
                // the top border's normal (0,-1,0) becomes (1,-1,0)/√2.
                Vector3 dir = Vector3.Reflect(PoolObject.transform.up, normal);
                if (!Singleton<SceneRuntime>.Instance.CheckUIResolutionFit())
                {
                    // bulletDirection stays in the same space as currentBulletPosition, while the
                    // transform's up takes the raw reflected vector.
                    bulletDirection = Singleton<SceneRuntime>.Instance.GetUIDevDirection(dir);
                }
                else
                {
                    bulletDirection = dir;
                }

                PoolObject.transform.up = dir;
			}
		}

		/// <summary>
		/// 向服务端发送打中鱼的协议
		/// </summary>
		/// <param name="hit">Hit.</param>
		private void CSHitFishProtocol(RaycastHit hit)
        {
			if (IsSelf)
			{
				// The fish ID is read from the hit object's name; int.Parse throws FormatException
				// if the name is not an integer.
				int fishID = int.Parse(hit.transform.name);

                NetworkDataSender.CReqBulletCollision(0, SeatIndex, fishID, BetStep);
            }
        }

		/// <summary>
		/// 计算子弹与鱼之间的夹角
		/// </summary>
		/// <param name="delta"></param>
		/// <param name="fish"></param>
		private void CalcBulletAngle(float delta, Fish fish)
        {
			Vector3 screenBulletPos = UICamera.currentCamera.WorldToScreenPoint(PoolObject.transform.position);
            // Both points are screen coordinates, so the new heading written to bulletDirection is
            // a screen-space direction.
            Vector3 dir = (fish.ScreenPos - screenBulletPos).normalized;

            bulletDirection = dir;

            PoolObject.transform.up = dir;
		}

		/// <summary>
		/// 两点距离
		/// </summary>
		/// <param name="pBullet"></param>
		/// <param name="pTargetFish"></param>
		/// <returns></returns>
		private float TwoPointDistance(Vector3 pBullet, Vector3 pTargetFish)//子弹屏幕坐标
        {
			// Only the bullet is converted; the caller passes Fish.ScreenPos, which is already in
			// screen coordinates.
			pBullet = UICamera.currentCamera.WorldToScreenPoint(pBullet);//转化成屏幕坐标
			return Vector3.Distance(pBullet, pTargetFish);//子弹和鱼的欧几里得距离
        }

		private bool BulletOutScreen()
		{
			float cellSize = 50;
			Vector3 screenPos = UICamera.mainCamera.WorldToScreenPoint(PoolObject.transform.position);

			// The 50-pixel margin lets the bullet leave the screen fully before it counts as out;
			// on a screen 1280 wide, x must pass 1330.
			if (screenPos.x + cellSize < 0 || screenPos.x - cellSize > Screen.width || screenPos.y + cellSize < 0 || screenPos.y - cellSize > Screen.height)
			{
				return true;
			}

			return false;
		}
	}

}
