/*
 * Compile-time constants for the fishing game: its ID and name, the reference screen size, pool
 * sizes, seat count, timing values and reciprocal factors that turn divisions into
 * multiplications.
 */
namespace BraveRix.Fishing3D
{
    public class Constants
    {
        /// <summary> 捕鱼游戏的游戏ID </summary>
        public const int GameID = 2;

        /// <summary> 捕鱼游戏的游戏名称 </summary>
        public const string GameName = "Fishing3D";

        /// <summary> 默认的女性头像图片下载URL </summary>
        public const string DefaultWomanUrl = "http://203.0.113.10/pic/upload/default_0.png";

        /// <summary> 默认的男性头像图片下载URL </summary>
        public const string DefaultManUrl = "http://203.0.113.10/pic/upload/default_1.png";

        /// <summary>
        /// Multiplying a 0–255 channel value by this gives a value from 0 to 1; for example, 128 *
        /// Inv255 ≈ 0.502.
        /// </summary>
        public const float Inv255 = 1.0f/255.0f;

        public const float MinReduction = 0.1f;

        public const float DevScreenWidth = 1280f;

        public const float DevScreenHeight = 720f;

        /// <summary>
        /// Evaluated at compile time: 1280 / 720 ≈ 1.778, the 16:9 ratio of the reference screen.
        /// </summary>
        public const float DevAspect = DevScreenWidth/DevScreenHeight;

        public const ushort FishMaxNum = 255;

        /// <summary>
        /// Multiplying a short by this maps 32767 to 1, while short.MinValue gives slightly below
        /// -1 (about -1.00003).
        /// </summary>
        public const float InvShortMaxValue = 1.0f / short.MaxValue;

        public const float InvUShortMaxValue = 1.0f / ushort.MaxValue;


        /* 子弹寿命 Seconds. */
        public const float ClearTime = 6.5f;

        public const float StartPos = -6000f;

        /*
         *  3 sec remove
         **/

        public const uint FishOverTime = 3000;

        public const byte InvalidFishType = 255;

        public const byte SeatNum = 4;

        public const int DropGoldPoolSize = 20;

        public const int BulletPoolSize = 10;

        public const int NetPoolSize = 10;

        public const string AudioZip = "Audio";

    }
}
