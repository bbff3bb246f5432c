/*
 * Drives a computer-controlled turret built on Turret. Each Update runs the inherited turret
 * update and then the robot behavior. The behavior tries to fire every frame and runs two timers:
 * one re-aims the barrel at a random point every 5 units of delta, the other starts a random skill
 * every 60. Firing only starts the fire animation; the score cost is taken when that clip
 * completes. Skill state is a bit mask: RobotSkill reports on and off through SkillStateChanged,
 * which sets or clears the skill's bit and passes the whole mask to CheckSkillState.
 */
using System;
using UnityEngine;
using FishNetMsgProtocol;

namespace BraveRix.Fishing3D
{
    public class Robot : Turret
    {
        /// <summary>
        /// Both timers start at their thresholds, so the first Update with a positive delta re-aims
        /// and draws a skill instead of waiting 5 and 60.
        /// </summary>
        private float ATimer = 5;
        private float STimer = 60;

        /// <summary>
        /// Bit mask of active skills. Skill ids here are powers of two, so bits are combined with |
        /// and cleared with &amp; ~.
        /// </summary>
        private int CurSkillState;

        private RobotSkill robotSkill;

        public Robot() : base() { }

        /// <summary>
        /// 执行Robot更新
        /// </summary>
        /// <param name="delta">每秒时间</param>
        public void Update(float delta)
        {
            this.Uptate(delta);
            this.Behavior(delta);

        }

        /// <summary>
        /// 执行Robot战斗行为
        /// </summary>
        /// <param name="delta">每秒时间</param>
        private void Behavior(float delta)
        {
            BaseBehavior(delta);
            SkillBehavior(delta);
        }

        /// <summary>
        /// 赋值Robot数据
        /// </summary>
        public void Attribute()
        {
            this.BtnParent.SetActive(false);
            this.BulletPre = this.TurretTra.Find("BulletParent/OtherBullet").gameObject;
            this.NetPre = this.TurretTra.Find("NetParent/OtherNet").gameObject;
            this.bulletPool = new ObjectPoolEx(this.BulletPre, this.BulletPre.transform.parent, 10, () => { return new Bullet(); });
            this.NetPool = new ObjectPoolEx(this.NetPre, this.NetPre.transform.parent, 10, () => { return new FishNet(); });

            this.HintPos.gameObject.SetActive(false);
        }

        private void BaseBehavior(float delta)
        {
            
            if (!HasSkillBuffer(SkillType.Lock))
            {
                // Fire throttles itself through the match state, score, bullet count and animation
                // checks, so calling it every frame yields one shot per fire animation at most.
                Fire(Vector3.zero, this.SeatIndex);
            }

            ATimer += delta;
            if (ATimer > 5)
            {
                if (!HasSkillBuffer(SkillType.Lock))
                {
                    // Reseeds from the clock before drawing; casting Ticks to int keeps only its
                    // low 32 bits.
                    UnityEngine.Random.InitState((int)DateTime.Now.Ticks);
                    float x = UnityEngine.Random.Range(0, 1.0f);
                    float y = UnityEngine.Random.Range(0, 1.0f);
                    // x and y each fall in 0 to 1, giving a viewport-style point such as (0.3,
                    // 0.8, 0) for SetBarrelAngle.
                    Vector3 vec3 = new Vector3(x, y, 0f);
                    SetBarrelAngle(vec3, SeatIndex);
                    // The timer resets only when the barrel was actually re-aimed. While Lock is
                    // active it stays above 5, and re-aiming is retried every frame.
                    ATimer = 0;
                }
            }
        }

        #region 子弹生成部分

        //开火行为 
        private void Fire(Vector3 viewportPos, int seatIndex)
        {
            // Firing is skipped when the match is settling or ended, the robot's score is used up,
            // the bullet pool's Count has reached 10, or an animation is still playing.
            if (this.matchState == Fishing3D.MatchState.Settle || this.matchState == Fishing3D.MatchState.End || this.matchScore <= 0 || this.bulletPool.Count >= 10 || this.Tk2dAnimator.Playing)
            {
                return;
            }
            this.Tk2dAnimator.Play(CurTurretData.FireAniName);
            this.Tk2dAnimator.ClipFps = FireFps;
            // FireCompleted is attached as the completion callback, so the cost is charged when
            // the fire clip ends, not when it starts.
            this.Tk2dAnimator.AnimationCompleted = this.FireCompleted;
        }

        private void FireCompleted(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip)
        {
            if (clip.name.Equals(CurTurretData.FireAniName))
            {
                // The cost is the current grade's paoscore times SplitNumber. For example,
                // paoscore 10 with SplitNumber 2 takes 20 from matchScore.
                matchScore -= SrspUnlockPaoDef.steps[this.GradeIndex].paoscore * this.SplitNumber;
                this.SetMoneyCount(matchScore);
                animator.Play(CurTurretData.IdleAniName);
                animator.ClipFps = IdleFps;
            }
        }
        #endregion

        #region  技能执行部分
        private void SkillBehavior(float delta)
        {
            STimer += delta;
            if (STimer > 60)
            {
                UnityEngine.Random.InitState((int)DateTime.Now.Ticks);
                // Random.Range with int bounds excludes the upper bound, so index is 1 or 2 and
                // skillId is 2 or 4.
                int index = UnityEngine.Random.Range(1, 3);
                int skillId = (int)Mathf.Pow(2, index);
                if (skillId == 0)
                {
                    this.CurSkillState = 0;
                    SkillStateChanged(0, true);
                }
                else
                {
                    SkillInfo info;
                    Singleton<SceneRuntime>.Instance.SkillInfoDict.TryGetValue(skillId, out info);
                    // SkillStateChanged is passed as the callback; RobotSkill calls it with true
                    // when the skill starts and false when its timer ends.
                    robotSkill = new RobotSkill(skillId, SkillStateChanged, info);
                    robotSkill.UseSkill();
                }
                // The timer resets after each draw, so a new skill is drawn about every 60 units
                // of delta whether or not the previous one is still running.
                STimer = 0;
            }
        }

        /// <summary>
        /// Clears every bit listed in the skill's Superpositions and then re-applies the mask. For
        /// example, mask 6 with Superpositions {4} leaves 2.
        /// </summary>
        private void SillCollision(SkillInfo skillInfo)
        {
            for (int i = 0; i < skillInfo.Superpositions.Length; i++)
            {
                CurSkillState &= ~skillInfo.Superpositions[i];
            }
            CheckSkillState(CurSkillState);
        }

        private void SkillStateChanged(int skillId, bool state)
        {
            if (state)
            {
                // Example: mask 2 with skillId 4 becomes 6, and switching 4 off again gives 2.
                CurSkillState |= skillId;
            }
            else
            {
                CurSkillState &= ~skillId;
            }
            CheckSkillState(CurSkillState);
        }
        #endregion

        ~Robot()
        {

        }
    }
}
