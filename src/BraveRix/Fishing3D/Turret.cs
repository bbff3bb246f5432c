/*
 * Drives one seat's cannon in a 3D fishing table: it builds the turret view from a prefab, shows
 * the player's name, head image, score and (in room type 3) bullet count, and turns and fires the
 * barrel. Fire checks the seat's limits and starts the fire animation, and only when that clip
 * completes does FireCompleted charge the cost and spawn one or three pooled bullets into
 * ActiveList. Uptate must be called every frame; it advances the bullets, fires on its own in Auto
 * mode and keeps the lock icon, dotted lock line and barrel on the locked fish. CheckSkillState
 * turns a skill bitmask into the lock, speed, split and auto settings, and for the local seat each
 * change of score, bullets, bet step or skill is also reported to the server.
 */
using DG.Tweening;
using FishNetMsgProtocol;
using LuaFramework;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace BraveRix.Fishing3D
{
    public class Turret
    {
        protected GameObject BulletPre;
        protected GameObject LinkPointPre;
        protected GameObject NetPre;

        protected GameObject LockIcon;
        protected GameObject TurretGo;
        protected GameObject BtnParent;
        protected GameObject BarrelGo;
        protected GameObject PromptGo;

        protected Transform HintPos;
        protected Transform TurretTra;
        protected Transform BarrelTra;
        protected Transform BornPoint;
        protected Transform ProptWordTta;

        protected UIButton SubBtn;
        protected UIButton AddBtn;

        /// <summary>
        /// Bullets in flight; InActiveList only gathers finished ones during UpdateBulletList and
        /// is empty between frames.
        /// </summary>
        protected List<Bullet> ActiveList = new List<Bullet>();
        protected List<Bullet> InActiveList = new List<Bullet>();
        /// <summary>
        /// Dots of the lock line, created on demand and then only shown or hidden, never destroyed
        /// here.
        /// </summary>
        protected List<GameObject> LinePointList = new List<GameObject>();

        protected int seatIndex;
        /// <summary>
        /// Index into SrspUnlockPaoDef.steps; every cost, bet report and label reads the step at
        /// this index.
        /// </summary>
        protected int GradeIndex;
        protected int matchScore;
        protected int matchState;
        protected int skillState;
        protected bool IsSelf;
        protected string Nick;

        private Transform HeadTransform;
        private Transform PlayInfoTransform;

        private UITexture HeadTexture;
        private UILabel NameLable;
        private UILabel BulletCountLable;
        private UILabel MoneyCountLable;
        private UILabel GradeLable;

        protected tk2dSpriteAnimator Tk2dAnimator;

        private int RoomType;

        /// <summary>
        /// Bullets per shot: 1 normally, 3 under the Frenzy skill; it multiplies the cost charged
        /// in FireCompleted.
        /// </summary>
        protected int SplitNumber = 1;

        protected float CurAngle = -1;

        private int bulletNumber;

        protected OperatorType optType = OperatorType.Manual;

        protected SRspUnlockPaoDef SrspUnlockPaoDef;

        protected Fish lockedFish;
        protected SyncMatchRankVO rankVo;

        protected ObjectPoolEx bulletPool;
        protected ObjectPoolEx NetPool;

        protected TurretData CurTurretData;

        /// <summary>
        /// Callback used to ask for a new lock target through the "Fishing3D.SearchCanLockedFish"
        /// notification.
        /// </summary>
        protected Action<string, object, string> SendNotification;

        /// <summary>
        /// Animation frame rates for the idle and fire clips, set by HandleSpeedUp when the skill
        /// state changes.
        /// </summary>
        protected float IdleFps = 0;
        protected float FireFps = 0;

        public Turret()
        {
        }

        //是否自己
        public bool Self
        {
            get { return IsSelf; }
        }

        //座位号
        public int SeatIndex
        {
            get { return seatIndex; }
        }

        //Gem数
        public int MatchScore
        {
            get { return matchScore; }
        }

        //比赛状态
        public int MatchState
        {
            get { return matchState; }
            set { matchState = value; }
        }

        //技能状态
        public int SkillState
        {
            get { return skillState; }
        }

        //子弹池
        public ObjectPoolEx BulletPool
        {
            get { return bulletPool; }
        }

        public Fish LockedFish
        {
            get { return lockedFish; }
            set { lockedFish = value; }
        }

        public SyncMatchRankVO RankVo
        {
            set
            {
                rankVo = value;
            }
        }

        public OperatorType OptType
        {
            get
            {
                return optType;
            }
            set
            {
                optType = value;
            }
        }

        public int BulletNumber
        {
            get
            {
                return bulletNumber;
            }
        }


        /// <summary>
        /// Setup order matters: the bet table is fetched before GradeIndex is chosen, and RoomType
        /// and seatIndex are set before TurretViewLayout reads them. Room type 3 starts at the last
        /// bet step and room type 2 at the first. The bullet-count label is only looked up in room
        /// type 3, so SetBulletNumber is only usable there. The local seat gets working bet buttons
        /// and the "Self" bullet and net prefabs, and other seats get the "Other" ones. Both pools
        /// are built with an initial size of 10.
        /// </summary>
        public void Init(TurretViewInfo cfgInfo, Transform parent, bool isSelf, SeatPlayer playerInfo,
            TurretData turretCfg, Action<string, object, string> sendNotification, int roomType)
        {
            CurTurretData = turretCfg;
            seatIndex = playerInfo.seatindex;
            IsSelf = isSelf;
            SendNotification = sendNotification;
            SrspUnlockPaoDef = Model.NetworkDataModel.Get<SRspUnlockPaoDef>(NetMsgType.ID_GAME_MSG_UnlockPaoDef);
            RoomType = roomType;

            GameObject Go = (GameObject)LuaHelper.GetResourceManager("Fishing3D").GetAssetObject(turretCfg.ResName);
            if (Go == null)
            {
                Debug.LogError("Get Turret Resource Prefab Is Null!");
            }
            else
            {
                TurretGo = UnityEngine.Object.Instantiate(Go, parent);
            }


            TurretTra = TurretGo.GetComponent<Transform>();

            UIPanel Panel = TurretGo.transform.Find("TurretPanel").GetComponent<UIPanel>();
            // The TurretPanel UIPanel component is removed while its child objects stay and are
            // looked up below.
            UnityEngine.Object.Destroy(Panel);

            BarrelGo = TurretTra.Find("Turrent/BarrelSprite").gameObject;
            BarrelTra = BarrelGo.GetComponent<Transform>();
            BornPoint = TurretTra.Find("Turrent/BarrelSprite/BornPoint");
            Tk2dAnimator = BarrelGo.GetComponent<tk2dSpriteAnimator>();

            PromptGo = TurretTra.Find("TurretPanel/Prompt").gameObject;
            HintPos = TurretTra.Find("TurretPanel/Prompt/ArrowSprite");
            ProptWordTta = TurretTra.Find("TurretPanel/Prompt/PointOutSprite");

            HeadTransform = TurretTra.Find("TurretPanel/Head");
            PlayInfoTransform = TurretTra.Find("TurretPanel/PlayInfo");

            HeadTexture = TurretTra.Find("TurretPanel/Head/HeadTexture").GetComponent<UITexture>();
            NameLable = TurretTra.Find("TurretPanel/PlayInfo/name").GetComponent<UILabel>();
            if (roomType == 3)
                BulletCountLable = TurretTra.Find("TurretPanel/PlayInfo/bulletCount").GetComponent<UILabel>();
            MoneyCountLable = TurretTra.Find("TurretPanel/PlayInfo/moneyCount").GetComponent<UILabel>();
            GradeLable = TurretTra.Find("TurretPanel/GradeLabel").GetComponent<UILabel>();

            if (roomType == 3)
            {
                GradeIndex = SrspUnlockPaoDef.steps.Count - 1;
            }
            else if (roomType == 2)
            {
                GradeIndex = 0;
            }

            // Shows the bet value of the starting step on the grade label.
            SetGunRate(SrspUnlockPaoDef.steps[GradeIndex].paoscore);

            BtnParent = TurretTra.Find("TurretPanel/Buttons").gameObject;
            SubBtn = TurretTra.Find("TurretPanel/Buttons/ReduceButton").GetComponent<UIButton>();
            AddBtn = TurretTra.Find("TurretPanel/Buttons/AddButton").GetComponent<UIButton>();

            LockIcon = TurretTra.Find("TurretPanel/LockIconParent/LockIcon").gameObject;
            LinkPointPre = TurretTra.Find("Turrent/BarrelSprite/LockPoint").gameObject;

            // Only the local seat can see and use the bet buttons.
            BtnParent.SetActive(isSelf);

            if (isSelf)
            {
                UIEventListener.Get(SubBtn.gameObject).onClick = SubGunRate;
                UIEventListener.Get(AddBtn.gameObject).onClick = AddGunRate;

                BulletPre = TurretTra.Find("BulletParent/SelfBullet").gameObject;
                NetPre = TurretTra.Find("NetParent/SelfNet").gameObject;
            }
            else
            {
                BulletPre = TurretTra.Find("BulletParent/OtherBullet").gameObject;
                NetPre = TurretTra.Find("NetParent/OtherNet").gameObject;
            }

            bulletPool = new ObjectPoolEx(BulletPre, BulletPre.transform.parent, 10, () => { return new Bullet(); });
            NetPool = new ObjectPoolEx(NetPre, NetPre.transform.parent, 10, () => { return new FishNet(); });

            TurretViewLayout(cfgInfo);

            SetNick(playerInfo.nick);

            // Room type 2 shows total coins as the score, while room type 3 shows the match bullet
            // count and match winnings.
            if (roomType == 2)
            {
                SetMoneyCount((int)playerInfo.tatolcoin);
            }
            else if (roomType == 3)
            {
                SetBulletNumber(playerInfo.playermatchinfo.bulletnum);
                SetMoneyCount(playerInfo.playermatchinfo.countwin);
            }
            
            SetHead(playerInfo);
            PromptSeat();
        }


        /// <summary>
        /// Negative scores are clamped to 0 before being stored, shown and, for the local seat,
        /// reported to the server. Example: -15 is stored as 0.
        /// </summary>
        public void SetMoneyCount(int score)
        {
            matchScore = score >= 0 ? score : 0;
            if (IsSelf)
            {
                NetworkDataSender.COptClientMatchScore(seatIndex, matchScore);
            }
            MoneyCountLable.text = matchScore.ToString();
        }

        //武器等级
        public void SetGunRate(int grade)
        {
            GradeLable.text = grade.ToString();
        }

        //设置昵称
        public void SetNick(string name)
        {
            // A null or empty name shows a fixed placeholder text and leaves Nick unchanged.
            if (name == null || name == string.Empty)
            {
                NameLable.text = "该玩家无昵称返回";
            }
            else
            {
                NameLable.text = name;
                Nick = name;
            }
        }

        public void SetHead(SeatPlayer playerInfo)
        {
            // Only a non-empty head URL starts a download; otherwise the texture keeps whatever it
            // already shows.
            if (playerInfo.headurl != string.Empty)
            {
                DownLoadHead(Utility.GetFullUrl(playerInfo.headurl));
            }
        }

        void DownLoadHead(string headUrl)
        {
            // The texture is swapped only when the download succeeds, so a failed download leaves
            // the old image in place.
            LuaHelper.GetHeadManager().Download(headUrl, (bool sucess, Texture t) =>
            {
                if (sucess)
                {
                    HeadTexture.mainTexture = t;
                }
            });
        }


        //游戏币
        public void SetBulletNumber(int number)
        {
            // Negative counts are clamped to 0. This writes BulletCountLable, which Init only
            // assigns in room type 3.
            bulletNumber = number < 0 ? 0 : number;
            BulletCountLable.text = bulletNumber.ToString();

            if (RoomType == 3 && IsSelf)
            {
                NetworkDataSender.CoptBulletNum(seatIndex, bulletNumber);
            }
        }


        //布局
        private void TurretViewLayout(TurretViewInfo viewCfg)
        {
            TurretTra.localEulerAngles = viewCfg.TurretRotation;
            TurretTra.localScale = Vector3.one;

            // Room type 2 uses the configured info position; other room types keep its x and fix y
            // at 45.
            if (RoomType == 2)
            {
                PlayInfoTransform.localPosition = viewCfg.CoinBgPosition;
            }
            else
            {
                PlayInfoTransform.localPosition = new Vector3(viewCfg.CoinBgPosition.x, 45, 0);
            }

            PlayInfoTransform.localEulerAngles = viewCfg.CoinBgRotation;
            HeadTransform.localPosition = viewCfg.HeadPosition;
            HeadTransform.localEulerAngles = viewCfg.HeadRotation;


            ProptWordTta.transform.localEulerAngles = viewCfg.PromptRotation;

            if (viewCfg.NamePivot == "Left")
            {
                NameLable.alignment = NGUIText.Alignment.Left;
            }
            else
            {
                NameLable.alignment = NGUIText.Alignment.Right;
            }

            // Seats 0 and 1 mirror the name label's local y so that the name sits on the other
            // side of the info block.
            if (seatIndex == 0 || seatIndex == 1)
            {
                NameLable.transform.localPosition = new Vector3(
                    NameLable.transform.localPosition.x,
                    -NameLable.transform.localPosition.y, 0);
            }
            GradeLable.transform.localEulerAngles = viewCfg.GradeRotation;

            // On screens that fail the UI resolution check, the configured position goes through
            // the scene's fit mapping; CreateBullet adjusts bullet directions in the same way.
            if (!Singleton<SceneRuntime>.Instance.CheckUIResolutionFit())
            {
                TurretTra.localPosition = Singleton<SceneRuntime>.Instance.GetUIFitPosition(viewCfg.TurretPosition);
            }
            else
            {
                TurretTra.localPosition = viewCfg.TurretPosition;
            }

        }

        ///更新
        public void Uptate(float delta)
        {
            // The lock flag is read once per frame and passed both to bullet updates and to the
            // lock icon handling.
            bool lockState = HasSkillBuffer(SkillType.Lock);
            //处理子弹
            UpdateBulletList(delta, lockState);

            AutoFire();
            //处理锁定
            UpdataLockIcon(delta, lockState);
        }

        /// <summary>
        /// Runs in two passes so that finished bullets are removed only after the loop, not while
        /// ActiveList is being walked. A bullet whose Update returns false is taken off ActiveList.
        /// </summary>
        private void UpdateBulletList(float delta, bool lockState)
        {
            for (int i = 0; i < ActiveList.Count; ++i)
            {
                if (!ActiveList[i].Update(delta, lockState, lockedFish))
                {
                    InActiveList.Add(ActiveList[i]);
                }
            }
            //清理回收
            if (InActiveList.Count > 0)
            {
                for (int i = 0; i < InActiveList.Count; ++i)
                {
                    ActiveList.Remove(InActiveList[i]);
                    InActiveList[i] = null;
                }
                InActiveList.Clear();
            }
        }

        /// <summary>
        /// In Auto mode this fires every frame at the viewport point of the barrel's spawn point,
        /// so the shot goes straight along the current barrel direction. Fire's checks limit the
        /// real rate.
        /// </summary>
        private void AutoFire()
        {
            if (optType == OperatorType.Auto)
            {
                Vector3 WorldPos = UICamera.currentCamera.WorldToScreenPoint(BornPoint.position);
                Vector3 ViewportPos = Camera.main.ScreenToViewportPoint(WorldPos);
                Vector3 ScreenPos = new Vector3(ViewportPos.x, ViewportPos.y, 0);
                Fire(ScreenPos, seatIndex);
            }
        }

        /// 逻辑发射
        public void Fire(Vector3 viewportPos, int seatIndex)
        {
            if (IsSelf)
            {
                if (RoomType == 2)
                {
                    if (matchScore <= 0 || bulletPool.Count >= 10 || Tk2dAnimator.Playing)
                        return;
                }
                else if (RoomType == 3)
                {
                    if (matchState == 3 || matchState == 4 || bulletNumber <= 0 || bulletPool.Count >= 10 || Tk2dAnimator.Playing)
                        return;
                }
                Utility.PlaySound(CurTurretData.FireAudio);
            }
            CSOptTurretFire(viewportPos, seatIndex);
            Tk2dAnimator.Play(CurTurretData.FireAniName);
            Tk2dAnimator.ClipFps = FireFps;
            Tk2dAnimator.AnimationCompleted = FireCompleted;
        }

        /// <summary>
        /// Only the local seat sends the shot, with the current bet value, the locked fish's ID (or
        /// -1 when none is locked) and the skill bitmask.
        /// </summary>
        private void CSOptTurretFire(Vector3 viewPortPos, int seatIndex)
        {
            if (IsSelf)
            {
                int gunRate = SrspUnlockPaoDef.steps[GradeIndex].paoscore;
                int fishID = lockedFish == null ? -1 : lockedFish.FishID;
                NetworkDataSender.COptTurretFire(viewPortPos.x, viewPortPos.y, gunRate, seatIndex, fishID, skillState);
            }
        }

        /// <summary>
        /// Runs when a clip finishes and acts only on the fire clip. For the local seat the cost is
        /// bet value times SplitNumber. Example: a bet of 10 under Frenzy (SplitNumber 3) takes 30
        /// from the score in room type 2, or from the bullet count in room type 3. The animator
        /// then goes back to the idle clip at IdleFps.
        /// </summary>
        protected void FireCompleted(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip)
        {
            if (clip.name.Equals(CurTurretData.FireAniName))
            {
                if (IsSelf)
                {
                    if (RoomType == 2)
                    {
                        matchScore -= SrspUnlockPaoDef.steps[GradeIndex].paoscore * SplitNumber;
                        SetMoneyCount(matchScore);
                    }
                    else if (RoomType == 3)
                    {
                        //扣除子弹
                        bulletNumber -= SplitNumber * SrspUnlockPaoDef.steps[GradeIndex].paoscore;
                        SetBulletNumber(bulletNumber);
                    }
                }

                if (SplitNumber == 1)
                {
                    CreateBullet();
                }
                else
                {
                    for (int i = 0; i < SplitNumber; ++i)
                    {
                        // With 3 bullets the angles are 30, 0 and -30 degrees about the z axis,
                        // which spreads the shot in a fan.
                        CreateBullet(i, 3, 30, 30);
                    }
                }
                //回归正常
                animator.Play(CurTurretData.IdleAniName);
                animator.ClipFps = IdleFps;
            }
        }

        protected void CreateBullet()
        {
            // Takes a pooled bullet, resets it and aims it along the spawn point's up axis. It is
            // given the net pool for its catch effect and added to ActiveList so that
            // UpdateBulletList advances it.
            Bullet bullet = bulletPool.Spawn<Bullet>();
            bullet.Reset();
            Vector3 bulletDir = BornPoint.up;
            if (!Singleton<SceneRuntime>.Instance.CheckUIResolutionFit())
            {
                bulletDir = Singleton<SceneRuntime>.Instance.GetUIFitDirection(bulletDir);
            }
            bullet.Init(BornPoint.position, bulletDir, IsSelf, seatIndex,
                SrspUnlockPaoDef.steps[GradeIndex].paoscore, NetPool);
            ActiveList.Add(bullet);
        }

        protected void CreateBullet(int index, int count, float startAngle, float deltaAngle)
        {
            Bullet bullet = bulletPool.Spawn<Bullet>();
            bullet.Reset();
            // Rotates the barrel direction by startAngle - index * deltaAngle degrees about the
            // forward axis.
            Vector3 bulletDir = Quaternion.AngleAxis(startAngle - index * deltaAngle, Vector3.forward) * BornPoint.up;
            if (!Singleton<SceneRuntime>.Instance.CheckUIResolutionFit())
            {
                bulletDir = Singleton<SceneRuntime>.Instance.GetUIFitDirection(bulletDir);
            }
            bullet.Init(BornPoint.position, bulletDir, IsSelf, seatIndex,
                SrspUnlockPaoDef.steps[GradeIndex].paoscore, NetPool);
            ActiveList.Add(bullet);
        }

        //转向（资源改变朝向）
        public void SetBarrelAngle(Vector3 touchViewPos, int seatId)
        {
            Vector3 turetPos = UICamera.mainCamera.WorldToScreenPoint(BarrelTra.position);
            touchViewPos = Camera.main.ViewportToScreenPoint(touchViewPos);

            Vector3 turetToTouchVector = (touchViewPos - turetPos).normalized;
            if (seatId == 0 || seatId == 1)
            {
                if (turetToTouchVector.y > 0)
                {
                    turetToTouchVector = new Vector3(turetToTouchVector.x, 0, turetToTouchVector.z);
                }
            }
            else
            {
                if (turetToTouchVector.y < 0)
                {
                    turetToTouchVector = new Vector3(turetToTouchVector.x, 0, turetToTouchVector.z);
                }
            }

            BarrelTra.up = turetToTouchVector;
        }


        //减炮率
        private void SubGunRate(GameObject go)
        {
            // Lowering below the first step wraps to the last one. Example: with 5 steps, index 0
            // becomes 4.
            GradeIndex = GradeIndex <= 0 ? SrspUnlockPaoDef.steps.Count - 1 : GradeIndex - 1;
            RateChanged();
        }

        //加炮率
        private void AddGunRate(GameObject go)
        {
            // Raising past the last step wraps to the first one. Example: with 5 steps, index 4
            // becomes 0.
            GradeIndex = GradeIndex >= SrspUnlockPaoDef.steps.Count - 1 ? 0 : GradeIndex + 1;
            RateChanged();
        }

        //炮率改变
        private void RateChanged()
        {
            // Only the local seat reports the new bet step to the server; every seat updates the
            // label and plays the button sound when one is configured.
            if (IsSelf)
            {
                NetworkDataSender.COptSwitchBetStep(SrspUnlockPaoDef.steps[GradeIndex].paoscore, seatIndex);
            }
            SetGunRate(SrspUnlockPaoDef.steps[GradeIndex].paoscore);
            if (!string.IsNullOrEmpty(CurTurretData.BtnAudio))
            {
                Utility.PlaySound(CurTurretData.BtnAudio);
            }
        }

        //刷新积分房的钱
        public void SyncRateRoomScore(int winScore, int thisWinScore)
        {
            if (IsSelf)
            {
                if (bulletPool.Count == 0)
                {
                    matchScore = winScore;
                }
                else
                {
                    matchScore += thisWinScore;
                }
                SetMoneyCount(matchScore);
            }
        }

        //刷新子弹数
        public void SyncMatchRoomScore(int winScore, int thisWinScore, int bulletNum)
        {
            // When bullets are in the pool, the server count is reduced by their cost at the
            // current step. Example: 200 bullets, Count 3 and a bet of 5 give 185.
            if (IsSelf)
            {
                if (BulletPool.Count == 0)
                {
                    bulletNumber = bulletNum;
                }
                else
                {
                    bulletNumber = bulletNum - BulletPool.Count * SrspUnlockPaoDef.steps[GradeIndex].paoscore;
                }
                SetMoneyCount(winScore);
                SetBulletNumber(bulletNumber);
            }
        }

        //得到当前真实的的金币数
        public int CurrentCoin()
        {
            if (bulletPool.Count != 0)
            {
                return matchScore - bulletPool.Count * SrspUnlockPaoDef.steps[GradeIndex].paoscore;
            }
            return matchScore;
        }

        //提示座位
        private void PromptSeat()
        {
            // For the local seat the arrow bobs between local y 130 and 80, with 11 yoyo loops of
            // 0.4 seconds each (about 4.4 seconds), and then the prompt is hidden.
            if (IsSelf)
            {
                PromptGo.SetActive(true);
                HintPos.localPosition = new Vector3(0, 130, 0);
                HintPos.DOLocalMoveY(80, 0.4f).SetEase(Ease.Linear).SetLoops(11, LoopType.Yoyo).OnComplete(() =>
                {
                    PromptGo.SetActive(false);
                });
            }
        }

        /// <summary>
        /// A missing, caught or off-screen target clears the icon, the line and the lock. If the
        /// local seat still has the lock skill, it then asks for a new target. With a valid target
        /// and the skill on, it keeps the spinning icon on the fish (120 degrees per second),
        /// redraws the line from the barrel, fires on the local seat and turns the barrel every
        /// frame.
        /// </summary>
        private void UpdataLockIcon(float delta, bool state)
        {
            if (lockedFish == null || lockedFish.Catched ||
                !Utility.CheckPointInScreen(lockedFish.ScreenPos))
            {
                if (LockIcon.activeSelf)
                {
                    LockIcon.SetActive(false);
                }
                ClearLockLine();
                lockedFish = null;
                if (IsSelf && state)
                {
                    SendNotification("Fishing3D.SearchCanLockedFish", null, null);
                }
                return;
            }

            if (LockIcon.activeSelf != state)
            {
                LockIcon.SetActive(state);
            }

            if (state)
            {
                LockIcon.transform.position = UICamera.currentCamera.ScreenToWorldPoint(lockedFish.ScreenPos);
                LockIcon.transform.Rotate(new Vector3(0, 0, 120 * delta), Space.Self);

                ShowLockLine(BarrelTra.transform.localPosition, LockIcon.transform.localPosition, 30);

                Vector3 screenPos = Camera.main.ScreenToViewportPoint(lockedFish.ScreenPos);
                if (IsSelf)
                {
                    Fire(screenPos, seatIndex);
                }

                SetBarrelAngle(screenPos, seatIndex);
            }
            else
            {
                ClearLockLine();
            }
        }

        /// <summary>
        /// Counts how many whole spacing steps fit in the distance. Example: a distance of 95 with
        /// a spacing of 30 gives 3.
        /// </summary>
        private int GetLockLinePointCount(Vector3 startPoint, Vector3 endPoint, float delta)
        {
            return Mathf.FloorToInt(Vector3.Distance(startPoint, endPoint) / delta);
        }

        /// <summary>
        /// Only adds dots when more are needed. Each new dot is placed one spacing above the last
        /// dot, and the first one at the origin of the prefab's parent. When no dots are added,
        /// dots with an index above pointCount are hidden and the rest are shown.
        /// </summary>
        private void ShowLockLine(Vector3 startPoint, Vector3 endPoint, float delta)
        {
            int pointCount = GetLockLinePointCount(startPoint, endPoint, delta);
            if (pointCount > LinePointList.Count)
            {
                int addCount = pointCount - LinePointList.Count;
                for (int i = 0; i < addCount; i++)
                {
                    GameObject goo = UnityEngine.Object.Instantiate(LinkPointPre, LinkPointPre.transform.parent);
                    goo.transform.localScale = Vector3.one;
                    int index = LinePointList.Count - 1;
                    if (index >= 0)
                    {
                        goo.transform.localPosition = LinePointList[index].transform.localPosition +
                            new Vector3(0, delta, 0);
                    }
                    else
                    {
                        goo.transform.localPosition = Vector3.zero;
                    }
                    goo.SetActive(true);
                    LinePointList.Add(goo);
                }
            }
            else
            {
                for (int i = 0; i < LinePointList.Count; i++)
                {
                    if (i > pointCount)
                    {
                        if (LinePointList[i].activeSelf)
                        {
                            LinePointList[i].SetActive(false);
                        }
                    }
                    else
                    {
                        if (!LinePointList[i].activeSelf)
                        {
                            LinePointList[i].SetActive(true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hides the dots but keeps them in LinePointList for reuse.
        /// </summary>
        private void ClearLockLine()
        {
            if (LinePointList.Count == 0)
            {
                return;
            }
            for (int index = 0; index < LinePointList.Count; index++)
            {
                if (LinePointList[index].activeSelf)
                {
                    LinePointList[index].SetActive(false);
                }
            }
        }

        public void DestroyObject()
        {
            UnityEngine.Object.Destroy(TurretGo);
        }

        /// <summary>
        /// Runs only when the bitmask changes. Each handler then derives its setting from the new
        /// bits, and the local seat reports the state to the server.
        /// </summary>
        public void CheckSkillState(int _skillState)
        {
            if (skillState != _skillState)
            {
                skillState = _skillState;
                HandleLock();
                HandleSpeedUp();
                HandleFrenzy();
                HandleAuto();
                if (IsSelf)
                {
                    NetworkDataSender.CoptSkillState(seatIndex, _skillState);
                }
            }
        }

        /// <summary>
        /// True only when every bit of the skill's flag is set. Example: a flag of 2 and a state of
        /// 6 give 2 &amp; 6 = 2, which is true.
        /// </summary>
        public bool HasSkillBuffer(SkillType skillType)
        {
            return ((int)skillType & skillState) == (int)skillType;
        }

        /// <summary>
        /// Turning the lock on, for the local seat with no target, asks for a target. Turning it
        /// off hides the icon, clears the line and drops the target.
        /// </summary>
        private void HandleLock()
        {
            if (HasSkillBuffer(SkillType.Lock))
            {
                if (IsSelf && lockedFish == null)
                {
                    SendNotification("Fishing3D.SearchCanLockedFish", null, null);
                }
            }
            else
            {
                LockIcon.gameObject.SetActive(false);
                ClearLockLine();
                lockedFish = null;
            }
        }

        /// <summary>
        /// SpeedUp raises the frame rates of both the idle and the fire clip. The new FireFps also
        /// shortens the wait between shots, because Fire refuses while the fire clip is playing.
        /// </summary>
        private void HandleSpeedUp()
        {
            if (HasSkillBuffer(SkillType.SpeedUp))
            {
                IdleFps = 33.333336f;
                FireFps = 15.384616f;
            }
            else
            {
                IdleFps = 20;
                FireFps = 10;
            }
        }

        private void HandleFrenzy()
        {
            if (HasSkillBuffer(SkillType.Frenzy))
            {
                SplitNumber = 3;
            }
            else
            {
                SplitNumber = 1;
            }
        }

        /// <summary>
        /// The Auto skill switches to automatic firing, and losing it switches back to manual, even
        /// if OptType was set some other way.
        /// </summary>
        private void HandleAuto()
        {
            if (HasSkillBuffer(SkillType.Auto))
            {
                optType = OperatorType.Auto;
            }
            else
            {
                optType = OperatorType.Manual;
            }
        }

        ~Turret()
        {
        }
    }

    /// <summary>
    /// Turret configuration: ResName selects the prefab, the animation names must match clips on
    /// the barrel's tk2d animator, and an empty BtnAudio means no button sound.
    /// </summary>
    [Serializable]
    public class TurretData
    {
        public int Index;
        public int ID;
        public string ResName;
        public string IdleAniName;
        public string FireAniName;
        public string FireAudio;
        public string BtnAudio;
    }
}
