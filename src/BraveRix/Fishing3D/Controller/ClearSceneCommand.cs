/*
 * Plays the clear-scene effect: takes the game-step packet from the notification body, collects
 * every fish from the fish mediator's view, hands them to the clear-scene view's wave animation,
 * then plays sound "019".
 */
using FishNetMsgProtocol;
using BraveRix.Fishing3D.View;
using PureMVC.Interfaces;
using PureMVC.Patterns.Command;
using UnityEngine;

namespace BraveRix.Fishing3D.Controller
{
    public class ClearSceneCommand : SimpleCommand
    {
        public override void Execute(INotification notification)
        {
            //服务器发送来的清场数据
            SRspGameStep gameStep = (SRspGameStep)notification.Body;
            //获得界面显示类
            ClearSceneMediator mediator = (ClearSceneMediator)Facade.RetrieveMediator("Fishing3D.ClearSceneMediator");
            // Both mediators are looked up by the exact names GameFacade registers them under; any
            // other string would return null, and the later .View access would throw.
            SceneFishMediator fishMediator = (SceneFishMediator) Facade.RetrieveMediator("SceneFishMediator");
            //暂时先使用AB表面清场动画
            bool abSide = gameStep.waveside == 0;
            //获得所有的鱼数据
            Fish[] allFish = fishMediator.View.GetAllFish();
            mediator.View.ShowWave(abSide, allFish);
            //清场音效
            LuaFramework.LuaHelper.GetAudioManager(Constants.GameName).PlaySound(Constants.AudioZip, "019");
        }
    }
}
