/*
 * Fish-scene view that takes all of its behaviour from SceneFishManager and only adds its own
 * NAME, hiding the base constant.
 */
using UnityEngine;
using PureMVC.Patterns;
using HedgehogTeam.EasyTouch;
using BraveRix.Fishing3D.Model;
using FishNetMsgProtocol;
using LuaFramework;
//渔场鱼群类
namespace BraveRix.Fishing3D.View
{
    /// <summary>
    /// 渔场鱼群
    /// </summary>
    public class SceneFishView : SceneFishManager
    {
        new public const string NAME = "SceneFishView";

        public SceneFishView()
        {

        }

        ~SceneFishView()
        {

        }
    }

}
