/*
 * Takes a fish off its current behaviour once its progress across the screen, measured along its
 * travel direction, reaches the life timer's value or the timer ends. At that point it hands the
 * fish to a wave-path exit and asks to be removed.
 */
using System;
using UnityEngine;

namespace BraveRix.Fishing3D
{
	public class FishOptTimer : IFishOpt
	{
		public PathLinearInterpolator m_Path;
		public ILifeTimer m_Timer;
		public float m_AliveTime;
		public bool m_LeftToRight;

		public FishOptTimer(ILifeTimer timer, PathLinearInterpolator path, bool leftToRight) : base(FishOptType.FOT_TIMER)
		{
			m_Timer = timer;
			m_Path = path;
			m_LeftToRight = leftToRight;
		}

		public override bool Update(float delta, Fish fish, out bool bRemove)
		{
			var screenPos = Camera.main.WorldToScreenPoint(fish.Position);
			var xRatio = screenPos.x;
			if (m_LeftToRight)
			{
				xRatio /= Screen.width;
			}
			else
			{
				xRatio = (Screen.width - xRatio) / Screen.width;
			}
			// Progress maps 0..1 of the screen width to 1.1..2.6. For example, a left-to-right
			// fish at x 960 on a 1920-wide screen gives 0.5*1.5+1.1 = 1.85.
			var ratio = xRatio * 1.5f + 1.1f;

			if (ratio <= m_Timer.LifeTime || m_Timer.IsEnd)
			{
				fish.StopLaugh(false);

				var x = -Utility.Range(100, 200);
				var y = -Utility.Range(300, 500);
				var speed = Utility.Range(15, 20);
				var fop = new FishOptPath(PathManager.Instance.WavePath, x, y, speed, 0, fish.Position, true);
				fop.SetDeadData(0, false, null);
				fish.AddOpt(fop);

				bRemove = true;
			}
			else
				bRemove = false;

			return true;
		}

		public override void Init(Fish fish)
		{
		}
	}

}
