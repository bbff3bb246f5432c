/*
 * Runs one timed robot skill. UseSkill reports the skill as on through the callback, then starts a
 * linear DOTween tween from Duration down to zero whose completion reports it as off.
 */
using DG.Tweening;
using BraveRix.Fishing3D;
using System;


namespace BraveRix.Fishing3D
{
    public class RobotSkill
    {
        private int SkillId;
        private Action<int, bool> Action;
        private SkillInfo _SkillInfo;

        public RobotSkill(int skillId, Action<int, bool> action, SkillInfo skillInfo)
        {
            this.SkillId = skillId;
            this.Action = action;
            this._SkillInfo = skillInfo;
        }

        /// <summary>
        /// 执行使用技能
        /// </summary>
        public void UseSkill()
        {
            float sValue = this._SkillInfo.Duration;
            this.Action(SkillId, true);
            // The tween only serves as a timer: OnComplete calls EndUseSkill once Duration has
            // elapsed.
            DOTween.To(() => { return sValue; }, value => { sValue = value; }, 0, _SkillInfo.Duration).SetEase(Ease.Linear).OnComplete(EndUseSkill);

        }

        /// <summary>
        /// 技能使用结束
        /// </summary>
        private void EndUseSkill()
        {
            Action(SkillId, false);
        }
    }
}
