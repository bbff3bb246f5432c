/*
 * Shows the scene's logo flag for room type 3 and hides it for type 2, using the room setting
 * stored in NetworkDataModel. When the flag is shown, its texture is downloaded from the match
 * head URL and an endless loop of passes starts, each crossing the screen from a random side and
 * height.
 */
using System;
using PureMVC.Patterns;
using PureMVC.Interfaces;
using BraveRix.Fishing3D.Model;
using FishNetMsgProtocol;
using UnityEngine;
using DG.Tweening;
using LuaFramework;
//实现旗帜标志的显示与飘动动画
namespace BraveRix.Fishing3D.View
{
    public class SceneFlagView
    {
        private GameObject FlagGo;
        private Transform FlagTra;
        private Tweener tweener;

        //初始化
        public SceneFlagView()
        {

        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void InitFlag()
        {
            // The flag object is looked up once and cached; later calls reuse it.
            if (FlagGo == null)
            {
                FlagGo = GameObject.Find("LogoFlag");
            }
            FlagTra = FlagGo.transform;
            SRspRoomSetting data = NetworkDataModel.Get<SRspRoomSetting>(NetMsgType.ID_GAME_MSG_RoomSetting);
            //匹配赛
            if (data.roomtype == 3)
            {
                FlagGo.SetActive(true);
                // A null URL becomes empty, which SetFlagIcon treats as no icon.
                string url = data.matchseting.shopheadurl ?? string.Empty;
                SetFlagIcon(url);
                FlagMove();
            }
            //普通赛
            else if (data.roomtype == 2)
            {
                FlagGo.SetActive(false);
            }
        }

        /// <summary>
        /// 飘动动画
        /// </summary>
        private void FlagMove()
        {
            UnityEngine.Random.InitState((int)DateTime.Now.Ticks);
            float randomY = UnityEngine.Random.Range(-200, 80);

            // The integer overloads of Random.Range exclude their maximum, so y is a whole number
            // from -200 to 79 and this gives -1 or 0. These map below to -1 or 1, so a 0 starts
            // the flag at x = 800 and it travels to -800.
            float direction = UnityEngine.Random.Range(-1, 1);
            if (direction < 0)
            {
                direction = -1;
            }
            else
            {
                direction = 1;
            }
            FlagTra.localPosition = new Vector3(direction * 800f, randomY, 1999f);

            // After a 3-second pause the flag moves to the mirrored x over 60 seconds. When the
            // tween completes it is discarded, and FlagMove picks a fresh side and height.
            tweener = FlagTra.DOLocalMoveX(-FlagTra.localPosition.x, 60f).SetEase(Ease.Linear)
                .SetDelay(3.0f).OnComplete(() =>
                {
                    tweener.Kill(false);
                    tweener = null;
                    FlagMove();

                });
        }

        /// <summary>
        /// 设置标签头像logo
        /// </summary>
        /// <param name="url"></param>
        private void SetFlagIcon(string url)
        {
            if(url != string.Empty)
            {
                // The texture is replaced only on success; a failed download leaves the current
                // one.
                LuaHelper.GetHeadManager().Download(url, (bool sucess, Texture t) =>
                {
                    if(sucess)
                    {
                        FlagGo.GetComponent<WavySprite>().texture = (Texture2D)t;
                    }
                });
            }

        }
    }
}
