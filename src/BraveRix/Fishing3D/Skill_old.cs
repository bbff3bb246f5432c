/*
 * Builds and drives one skill button in the skill menu, and also holds the per-skill data record
 * and a one-shot scaler for full-screen skill effects. Skill.Init clones a template under
 * SkillParent, wires the click and press handlers, and reports each use through the callback as
 * (id, active, play effect). A click moves a skill through None, Duration and Cooldown; DOTween
 * tweens count the label down and call each next stage. Skill ID 0 skips this cycle and only
 * reports activation. SkillView switches the selected effect through ShowEffect and HideEffect.
 */
using DG.Tweening;
using BraveRix;
using BraveRix.Fishing3D;
using System;
using UnityEngine;

namespace BraveRix.Fishing3D
{
    public class Skill 
    {
        GameObject m_SkillPrefab;

        GameObject m_SkillGO;

        GameObject selectedEffect;
        GameObject startEffect;
        Transform skillParent;
        Transform explainTransform;
        UIButton m_SkillBtn;
        UISprite skillMask;
        UILabel m_SkillTime;
        UILabel explainLabel;
        tk2dSpriteAnimator tk2dAnimator;

        SkillInfo m_SkillInfo;
        Action<int, bool,bool> m_Action;

        public UseState skillUseState;
        public int skillID;

        /// <summary>
        /// panel must contain Parent/Skill as the template and Parent/SkillMenu/SkillParent as its
        /// container; the child lookups that follow run on the new clone.
        /// </summary>
        public void Init(SkillInfo skillInfo, GameObject panel, Action<int, bool,bool> action)
        {
            m_SkillInfo = skillInfo;
            skillID = skillInfo.ID;
            m_Action = action;

            m_SkillPrefab = panel.transform.Find("Parent/Skill").gameObject;
            skillParent = panel.transform.Find("Parent/SkillMenu/SkillParent");

            m_SkillGO = GameObject.Instantiate(m_SkillPrefab, skillParent);
            m_SkillGO.SetActive(true);
            m_SkillGO.transform.localScale = Vector3.one;

            startEffect = m_SkillGO.transform.Find("UI_Star_03").gameObject;
            // StartColor holds channels from 0 to 255; dividing by 255 gives the 0 to 1 range that
            // shader colors use.
            startEffect.GetComponent<Renderer>().material.SetColor("_TintColor", skillInfo.StartColor / 255f);
            startEffect.SetActive(false);

            explainTransform = m_SkillGO.transform.Find("SkillExplain");
            explainTransform.gameObject.SetActive(false);
            explainLabel = m_SkillGO.transform.Find("SkillExplain/SkillExplainLabel").GetComponent<UILabel>();

            m_SkillBtn = m_SkillGO.transform.Find("SkillButton").GetComponent<UIButton>();
            m_SkillBtn.gameObject.GetComponent<UISprite>().spriteName = skillInfo.IconName;
            skillMask = m_SkillGO.transform.Find("SkillMask").GetComponent<UISprite>();
            skillMask.gameObject.SetActive(false);
            m_SkillTime = m_SkillGO.transform.Find("ShowTime").GetComponent<UILabel>();

            selectedEffect = m_SkillGO.transform.Find("SkillSelected").gameObject;
            selectedEffect.gameObject.SetActive(false);
            tk2dAnimator = selectedEffect.GetComponent<tk2dSpriteAnimator>();

            UIEventListener.Get(m_SkillBtn.gameObject).onClick = OnSkillClick;
            UIEventListener.Get(m_SkillBtn.gameObject).onPress = OnPressBtn;

            // ID 0 starts with its effect visible, and SkillView shows it again whenever no other
            // skill is active.
            if (skillInfo.ID == 0)
            {
                ShowEffect();
            }
        }
       
        public void OnSkillClick(GameObject skillBtn)
        {
            // ID 0 has no timer: every click reports it active without a full-screen effect and
            // returns before the voice line.
            if (m_SkillInfo.ID == 0)
            {
                m_Action.Invoke(m_SkillInfo.ID, true,false);
                return;
            }

            switch (skillUseState)
            {
                case UseState.None:
                    m_SkillTime.gameObject.SetActive(true);
                    m_Action.Invoke(m_SkillInfo.ID, true,true);
                    skillUseState = UseState.Duration;
                    // Counts from Duration down to 0 over Duration seconds, so the label shows the
                    // whole seconds left, rounded up: with Duration 10, it shows 8 at 2.3 seconds
                    // in.
                    float curTime = m_SkillInfo.Duration;
                    DOTween.To(() => { return curTime; }, (myTime) => { curTime = myTime; m_SkillTime.text = Mathf.CeilToInt(myTime).ToString(); },0, m_SkillInfo.Duration)
                           .SetEase(Ease.Linear).OnComplete(SkillDurationCallBack);
                    break;
                case UseState.Duration:
                    // Clicking while the skill is active reports it again without its full-screen
                    // effect; a click during Cooldown only plays the voice line.
                    m_Action.Invoke(m_SkillInfo.ID, true,false);
                    break;
                case UseState.Cooldown:
                    break;
                default:
                    break;
            }

            PlaySkillVoice();
        }

        /// <summary>
        /// Ends the active period: reports the skill as inactive, then sweeps the mask from its
        /// current fill down to 0 over Cooldown seconds.
        /// </summary>
        void SkillDurationCallBack()
        {
            skillUseState = UseState.Cooldown;
            HideEffect();

            skillMask.gameObject.SetActive(true);

            m_Action.Invoke(m_SkillInfo.ID, false,false);

            skillMask.gameObject.SetActive(true);
            DOTween.To(() => { return skillMask.fillAmount; }, (myTime) => 
            {
                skillMask.fillAmount = myTime;
                // Remaining seconds come from the fill fraction: Cooldown 20 at fill 0.42 gives
                // 8.4, shown as 9.
                m_SkillTime.text = Mathf.CeilToInt(myTime* m_SkillInfo.Cooldown).ToString(); 
                 
            }, 0, m_SkillInfo.Cooldown).SetEase(Ease.Linear).OnComplete(CooldownCallBack);
        }

        void CooldownCallBack()
        {
            skillUseState = UseState.None;
            // Sets the mask back to full so that the next cooldown sweep starts from 1 again.
            skillMask.fillAmount = 1f;
            skillMask.gameObject.SetActive(false);
            m_SkillTime.gameObject.SetActive(false);
        }

        void PlaySkillVoice()
        {
            string eventName = null;
            // The skill ID is cast to SkillType; an ID with no listed type plays no sound.
            switch ((SkillType)m_SkillInfo.ID)
            {
                case SkillType.Lock:
                    eventName = "E_skill_lock";
                    break;
                case SkillType.SpeedUp:
                    eventName = "E_skill_accelerate";
                    break;
                case SkillType.Auto:
                    eventName = "E_skill_automatic";
                    break;
                case SkillType.Frenzy:
                    eventName = "E_skill_wild";
                    break;
                default:
                    break;
            }
            if (eventName != null)
            {
                Utility.PlaySound(eventName);
            }
        }

        public void ShowEffect()
        {
            startEffect.gameObject.SetActive(true);
            selectedEffect.SetActive(true);
            tk2dAnimator.Play("SkillSelectedAni");
        }

        public void HideEffect()
        {
            startEffect.gameObject.SetActive(false);
            selectedEffect.SetActive(false);
            tk2dAnimator.Stop();
        }

        Tweener tipTweener;
        /// <summary>
        /// Holding the button for one second shows the explanation; releasing it kills the pending
        /// tween and hides the explanation. tipTweener keeps at most one pending timer.
        /// </summary>
        void OnPressBtn(GameObject go, bool isPress)
        {     
            int time = 0;
            if (isPress)
            {
                if (tipTweener != null)
                {
                    tipTweener.Kill();
                    tipTweener = null;
                }

                tipTweener = DOTween.To(() => { return time; }, (myvalue) => { time = myvalue; }, 1, 1).SetEase(Ease.Linear).OnComplete(() =>
                 {
                     explainTransform.gameObject.SetActive(true);
                     explainLabel.text = m_SkillInfo.Explain;
                 });

            }
            else
            {
                if (tipTweener != null)
                {
                    tipTweener.Kill();
                    tipTweener = null;
                }

                explainTransform.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Configuration record for one skill. SkillView turns off the skill IDs listed in
    /// Superpositions when this skill becomes active, and Position is the menu slot the button
    /// tweens to.
    /// </summary>
    [Serializable]
    public class SkillInfo
    {
        public int Index;
        public int ID;
        public Vector3 Position;
        public string ZhName;
        public string IconName;
        public float Duration;
        public float Cooldown;
        public string FullScreenEffect;
        public Vector4 StartColor;
        public int[] Superpositions;
        public string Explain;
    }

    /// <summary>
    /// Runs once on Start and then removes itself. When the resolution does not fit, it stretches
    /// only the x scale by twice the screen aspect divided by 3.555556: a 2400x1080 screen gives
    /// 4.444 / 3.556, about 1.25.
    /// </summary>
    public class SkillFullScreenEffectFit : MonoBehaviour
    {
        private void Start()
        {
            if (Singleton<SceneRuntime>.Instance.CheckUIResolutionFit())
            {
                Destroy(this);
            }
            else
            {
                float scaleValue = 3.555556f;
                Vector2 vector = new Vector2(Screen.width, Screen.height);
                float aspect = vector.x / vector.y;
                float doubleAspect = 2f * aspect;
                float scaleRatio = doubleAspect / scaleValue;

                var localScale = transform.localScale;
                transform.localScale = new Vector3(localScale.x * scaleRatio, localScale.y, localScale.z);

                Destroy(this);
            }
        }
    }
}
