/*
 * Creates the skill panel with one Skill for each entry in SceneRuntime's skill dictionary, and
 * keeps the active skills as a bit mask. Each Skill reports through SendNotifacation, which
 * updates the mask, turns off conflicting skills, switches the selected effects and forwards a
 * UseSkillVO to the mediator. The menu button replays a paused tween and sequence, forward to open
 * the menu and backward to close it. Init must run before the menu handlers or QuikScene, because
 * they use the tweens it builds.
 */
using DG.Tweening;
using LuaFramework;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace BraveRix.Fishing3D.View
{
    public class SkillView
    {
        public const string NAME = "SkillView";
        public const string SkillStateChanged = "SkillView.ClickSkill";

        Dictionary<int, SkillInfo> m_SkillDict;
        List<SkillInfo> skillInfoList;
        Skill[] m_SkillArray;

        UIButton exhaleMenuBtn;
        Transform skillParent;
        GameObject gameObject;
        bool menuState = false;
        /// <summary>
        /// Bit mask of active skills, in which each skill ID is used directly as its own bits; IDs
        /// that share bits would set and clear each other.
        /// </summary>
        int skillState = 0;
        /// <summary>
        /// Cleared by any skill use or menu click; AutoRecMenu only collapses the menu while this
        /// is still true.
        /// </summary>
        bool autoRec = true;

        Sequence sequence;
        Tweener btnTweener;

        Action<string, object, string> SendNotification;

        public SkillView()
        {
          
        }

        ~SkillView()
        {
            
        }

        public void Init(Action<string, object, string> sendNotification)
        {
            SendNotification = sendNotification;
            //填充数据 生成 Skill的数组
            gameObject = Utility.CreateUIPanel("FSkillPanel");

            m_SkillDict = Singleton<SceneRuntime>.Instance.SkillInfoDict;
            // Skills are built in the order of the dictionary's Values; BindSkillAnimation pairs
            // menu children with positions in that same index order.
            m_SkillArray = new Skill[m_SkillDict.Count];
            skillInfoList = new List<SkillInfo>(m_SkillDict.Values);

            for (int i = 0; i < skillInfoList.Count; i++)
            {
                m_SkillArray[i] = new Skill();

                SkillInfo info = skillInfoList[i];               
                m_SkillArray[i].Init(info, gameObject, SendNotifacation);
            }

            exhaleMenuBtn = gameObject.transform.Find("Parent/SkillMenu/SkillParent/SkillMenuBtn").GetComponent<UIButton>();
            skillParent = gameObject.transform.Find("Parent/SkillMenu/SkillParent");

            UIEventListener.Get(exhaleMenuBtn.gameObject).onClick = SkillMenu;

            BindSkillAnimation();
        }

        public void BindSkillAnimation()
        {
            sequence = DOTween.Sequence();

            // Both tweens are paused and kept alive, so SkillMenu can play them forward and
            // backward any number of times.
            btnTweener = exhaleMenuBtn.transform.DOLocalMoveX(275, 0.4f);
            btnTweener.SetEase(Ease.OutBack);
            btnTweener.SetAutoKill(false);
            btnTweener.Pause();

            // Child 0 gets no tween, and child i flies to skillInfoList[i - 1].Position. Every
            // rotation is inserted at 0.15 s, so the skills spin together, and each move joins its
            // rotation at that time.
            for (int i = 1; i < skillParent.childCount; i++)
            {
                Tweener rotationTween = skillParent.GetChild(i).DOLocalRotate(new Vector3(0, 0, -360), 0.2f, RotateMode.LocalAxisAdd);
                Tweener moveTween = skillParent.GetChild(i).DOLocalMove(skillInfoList[i -1].Position, 0.2f);

                if (i == 0)
                {
                    sequence.Append(rotationTween);
                }
                else
                {
                    sequence.Insert(0.15f, rotationTween);
                }

                sequence.Join(moveTween);
                sequence.SetAutoKill(false);
                sequence.Pause();
            }
        }
        /// <summary>
        /// Callback handed to each Skill. When useState is true, the ID is ORed into skillState;
        /// when false, its bits are cleared. The selected effects and conflicts are then settled,
        /// and the resulting mask is sent out.
        /// </summary>
        void SendNotifacation(int id, bool useState,bool isPlayEffect)
        {
            //首次使用技能后不恢复菜单
            autoRec = false;
            
            UseSkillVO useSkillVO = new UseSkillVO();
            useSkillVO.skillID = id;
            useSkillVO.isPlayEffect = isPlayEffect;
            if (useState)
            {
                skillState |= id;
            }
            else
            {
                skillState &= ~id;
            }

            // m_SkillDict[id] throws KeyNotFoundException for an ID that is not in the dictionary.
            if (!string.IsNullOrEmpty(m_SkillDict[id].FullScreenEffect))
            {
                useSkillVO.fullScreeEffectName = m_SkillDict[id].FullScreenEffect;
            }

            useSkillVO.useState = useState;

            // 手动解除ID 0 则永久解除锁定模式
            if (id == 0 || skillState == 0)
            {
                // Using ID 0, or ending the last active skill, shows skill 0's effect and clears
                // every active skill listed in its Superpositions.
                FindSkillById(0).ShowEffect();

                var confictIDs = Conflict(0);
                for (int i = 0; i < confictIDs.Length; i++)
                {
                    var isHaveSkillBuffer = Utility.HasSkillBuffer(skillState, confictIDs[i]);
                    if (isHaveSkillBuffer)
                    {
                        FindSkillById(confictIDs[i]).HideEffect();
                        skillState &= ~confictIDs[i];
                    }
                }
            }
            else if (Utility.HasSkillBuffer(skillState, id))
            {
                // A newly active skill hides skill 0's effect and clears its own conflicts: with
                // state 6 (bits 2 and 4), ID 4 listing 2 leaves state 4.
                FindSkillById(0).HideEffect();
                FindSkillById(id).ShowEffect();

                var confictIDs = Conflict(id);
                for (int i = 0; i < confictIDs.Length; i++)
                {
                    var isHaveSkillBuffer = Utility.HasSkillBuffer(skillState, confictIDs[i]);
                    if (isHaveSkillBuffer)
                    {
                        FindSkillById(confictIDs[i]).HideEffect();
                        skillState &= ~confictIDs[i];
                    }
                }
            }
            // A skill that ends while others stay active only changes the mask, with no effect
            // switching.
            useSkillVO.skillState = skillState;

            SendNotification(SkillStateChanged, useSkillVO, null);
        }

        /// <summary>
        /// Linear search by ID that returns null when no skill has that ID.
        /// </summary>
        Skill FindSkillById(int id)
        {
            for (int i = 0; i < m_SkillArray.Length; i++)
            {
                if (m_SkillArray[i].skillID == id)
                {
                    return m_SkillArray[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the IDs this skill cancels, taken from its SkillInfo.Superpositions.
        /// </summary>
        int[] Conflict(int curSkillID)
        {
            SkillInfo curInfo;
            m_SkillDict.TryGetValue(curSkillID, out curInfo);

            return curInfo.Superpositions;
        }

        /// <summary>
        /// Toggles the menu; the button's rotation of 0 or 180 degrees shows which way it will move
        /// next.
        /// </summary>
        void SkillMenu(GameObject go)
        {
            LuaHelper.GetAudioManager("Fishing3D").PlaySound("Audio", "U_click");

            autoRec = false;
            if (!menuState)
            {
                btnTweener.PlayForward();
                sequence.PlayForward();
                exhaleMenuBtn.transform.eulerAngles = Vector3.zero;
                menuState = true;
            }
            else
            {
                btnTweener.PlayBackwards();
                sequence.PlayBackwards();
                exhaleMenuBtn.transform.eulerAngles = new Vector3(0, 0, 180);
                menuState = false;
            }
        }
        //技能开场
        void AutoPopMenu()
        {
            float startValue = 0;
            // Tweens a throwaway value as a 3-second timer, then opens the menu if it is still
            // closed.
            DOTween.To(() => { return startValue; }, (calcValue) => { startValue = calcValue; }, 1, 3).SetEase(Ease.Linear)
                .OnComplete(() =>
                {
                    if (!menuState)
                    {
                        btnTweener.PlayForward();
                        sequence.PlayForward();
                        exhaleMenuBtn.transform.localScale = Vector3.one;
                        menuState = true;
                    }
                });
        }

        void AutoRecMenu()
        {
            float startValue = 0;
            // Same timer pattern over 6 seconds; it closes the menu only if the menu is open and
            // no skill use or menu click has happened.
            DOTween.To(() => { return startValue; }, (calcValue) => { startValue = calcValue;}, 1, 6).SetEase(Ease.Linear)
                .OnComplete(() =>
                {
                    if (menuState && autoRec)
                    {
                        btnTweener.PlayBackwards();
                        sequence.PlayBackwards();
                        exhaleMenuBtn.transform.localScale = new Vector3(-1, 1, 1);
                        menuState = false;
                    }
                });
        }

        public void QuikScene()
        {
            // Closes the menu unconditionally, even if it is already closed.
            btnTweener.PlayBackwards();
            sequence.PlayBackwards();
            exhaleMenuBtn.transform.eulerAngles = new Vector3(0, 0, 180);
            menuState = false;
        }

        public void Destroy()
        {
            GameObject.Destroy(gameObject);
        }
    }
}
