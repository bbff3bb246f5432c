using UnityEngine;

namespace BraveRix
{
	/// <summary>
	/// Global settings read at startup.
	/// </summary>
	public class Constants
	{
		/// <summary>
		/// 是否检查应用更新
		/// </summary>
		/// <remarks>此属性暂时用在独立运行游戏、手动/自动切换功能上，暂时不删除</remarks>
        public static bool IsCheckAppUpdate = true;

        /// <summary>
        /// 游戏帧率
        /// </summary>
        public static int GameFrameRate = 35;
    }
}
