/*
 * Dispatches server packets by message ID. Each case casts the packet body to the matching
 * response type, updates the SelfDeskProxy model or a seat player, then calls the proxy's matching
 * On... method. Desk entry and pay-in results apply only when state is 1, and seat join and leave
 * broadcasts apply only to the local desk. Bullet results update match or ratio scores by room
 * type, and a game-step packet with step 2 is re-sent as ClearScene. Unlisted IDs are ignored.
 */
using FishNetMsgProtocol;
using BraveRix.Fishing3D.Model;
using PureMVC.Interfaces;
using PureMVC.Patterns.Command;

namespace BraveRix.Fishing3D.Controller
{
    public class ServerMessageCommand : SimpleCommand
    {
        public override void Execute(INotification notification)
        {
            // The body must be a NetCmdPack; msgPack is cast per case, so it has to carry the type
            // that msgID names or the cast throws InvalidCastException.
            NetCmdPack cmd = (NetCmdPack) notification.Body;
            switch (cmd.msgID)
            {
                // Exit messages are matched, but nothing is done with them.
                case (ushort)NetCmdType.SUB_NET_GF_EXIT:

                    break;
                case (ushort)NetCmdType.SUB_NET_GF_LOGDESK:
                    SRspSelectDesk selectDesk = (SRspSelectDesk)cmd.msgPack;
                    SelfDeskProxy selfDeskProxy = (SelfDeskProxy)Facade.RetrieveProxy("SelfDeskProxy");
                    SelfDeskModel model = selfDeskProxy.GetModel();
                    // Only state 1 copies the desk ID, seat index and player list into the model;
                    // any other state leaves the model untouched and logs nothing.
                    if (selectDesk.state == 1)
                    {
                        model.deskid = selectDesk.deskid;
                        model.seatindex = selectDesk.seatindex;
                        model.players = selectDesk.players;
                        selfDeskProxy.OnSelectDesk();
                    }
                    break;
                case (ushort)NetCmdType.SUB_NET_GF_PAYINMATCH:
                    SRspPayInMatch payMatch = (SRspPayInMatch)cmd.msgPack;  
                    if (payMatch.state == 1)
                    {
                        SelfDeskProxy deskProxy = (SelfDeskProxy)Facade.RetrieveProxy("SelfDeskProxy");
                        // A pay-in for a seat with no player is dropped without an error.
                        SeatPlayer player = deskProxy.FindPlayer(payMatch.seatindex);    
                        if (player != null)
                        {
                            player.playermatchinfo.bulletnum = payMatch.bulletnum;
                            player.playermatchinfo.countwin = payMatch.countwin;
                            // The last argument is the win score for this update; it is 0 here,
                            // while the bullet result below passes thisWinScore.
                            deskProxy.OnSycnMatchScore(new SyncMatchScoreVO(payMatch.seatindex, payMatch.bulletnum, payMatch.countwin, 0));
                        }
                    }
                    else
                    {
                        UnityEngine.Debug.LogError("C#  Pay In Match Error!");
                    }
                    break;
                case (ushort)NetCmdType.SUB_NET_GF_BROADINOROUTDESK:
                    SRspBroadInOrOutDesk broadInOrOutDesk = (SRspBroadInOrOutDesk)cmd.msgPack;
                    SelfDeskProxy selfDeskProxy0 = (SelfDeskProxy)Facade.RetrieveProxy("SelfDeskProxy");
                    SelfDeskModel model0 = selfDeskProxy0.GetModel();
                    // inorout 0 means leave and 1 means join; other values are ignored, and both
                    // branches act only when the broadcast desk is the local one. The player list
                    // is changed before the matching OnStandUp or OnSitDown call.
                    if (broadInOrOutDesk.inorout == 0)
                    {
                        if (model0.deskid == broadInOrOutDesk.deskid)
                        {
                            selfDeskProxy0.RemovePlayer(broadInOrOutDesk.seatplayer.seatindex);
                            selfDeskProxy0.OnStandUp(broadInOrOutDesk.seatplayer.seatindex);
                        }
                    }
                    else if (broadInOrOutDesk.inorout == 1)
                    {
                        if (model0.deskid == broadInOrOutDesk.deskid)
                        {
                            selfDeskProxy0.AddPlayer(broadInOrOutDesk.seatplayer);
                            selfDeskProxy0.OnSitDown(broadInOrOutDesk.seatplayer.seatindex);
                        }
                    }
                    break;
                case (ushort)NetCmdType.SUB_NET_GF_BROADSHOOTBULLETEXPLODE:
                    SRspBulletCollision bulletExplode = (SRspBulletCollision)cmd.msgPack;
                    SelfDeskProxy selfDeskProxy1 = (SelfDeskProxy)Facade.RetrieveProxy("SelfDeskProxy");
                    // The shooter is looked up with bulletid, and the same value is passed as the
                    // seat argument of each VO below.
                    SeatPlayer shooter = selfDeskProxy1.FindPlayer(bulletExplode.bulletid);
                    if (shooter != null)
                    {
                        // Match rooms sync remaining bullets, match winnings and rank; Ratio rooms
                        // sync the player's total coin from centerscore; other room types change
                        // nothing.
                        if (Utility.GetRoomType() == (int)RoomType.Match)
                        {
                            shooter.playermatchinfo.bulletnum = bulletExplode.remainBulletNum;
                            shooter.playermatchinfo.countwin = bulletExplode.winCountThisMatch;
                            selfDeskProxy1.OnSycnMatchScore(new SyncMatchScoreVO(bulletExplode.bulletid,
                                bulletExplode.remainBulletNum, bulletExplode.winCountThisMatch, bulletExplode.thisWinScore));
                            selfDeskProxy1.OnSycnMatchRank(new SyncMatchRankVO(bulletExplode.bulletid, bulletExplode.rank));
                        }
                        else if (Utility.GetRoomType() == (int) RoomType.Ratio)
                        {
                            shooter.tatolcoin = bulletExplode.centerscore;
                            selfDeskProxy1.OnSycnRateScore(new SyncRateScoreVO(bulletExplode.bulletid,
                                bulletExplode.centerscore, bulletExplode.thisWinScore));
                        }
                    }
                    break;
                case (ushort)NetCmdType.SUB_NET_GF_NTF_GAMESTEP:
                    // The whole msgPack is forwarded because ClearSceneCommand casts the
                    // notification body back to SRspGameStep; steps 1 and 3 get no handling here.
                    SRspGameStep gameStep = (SRspGameStep) cmd.msgPack;
                    //过程状态 1停止发鱼,2清场,3发鱼
                    if (gameStep.gamestep1 == 2)
                    {
                        //通过界面发动画
                        SendNotification(Notifications.ClearScene,cmd.msgPack);
                    }
                    break;
                default: break;
            }
        }
    }
}
