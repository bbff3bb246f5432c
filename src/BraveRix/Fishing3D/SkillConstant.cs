using BraveRix.Fishing3D.View;

namespace BraveRix.Fishing3D
{
    /// <summary>
    /// String names of the skill sound effects and the skill bar's selected-button animation clip;
    /// the strings themselves are the names passed on.
    /// </summary>
    public class SkillConstant
    {
        /// <summary>
        /// 点击声音
        /// </summary>
        public const string click = "U_click";

        /// <summary>
        /// 锁鱼声音
        /// </summary>
        public const string Lock = "E_skill_lock";

        /// <summary>
        /// 加速声音
        /// </summary>
        public const string SpeedUp = "E_skill_accelerate";

        /// <summary>
        /// 自动声音
        /// </summary>
        public const string Auto = "E_skill_automatic";

        /// <summary>
        /// 变身音效
        /// </summary>
        public const string Wild = "E_skill_wild";

        /// <summary>
        /// 技能条按钮选中动画名称
        /// </summary>
        public const string Selected_Clip = "SkillSelectedAni";
    }
}
