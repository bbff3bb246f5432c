namespace BraveRix.Fishing3D
{
    /// <summary>
    /// A timer that fish operations can wait on: LifeTime counts up from Reset until IsEnd.
    /// </summary>
    public interface ILifeTimer
    {
        float LifeTime { get; }

        bool IsEnd { get; }

        void Reset();

        void ForceEnd();

        /// <summary>
        /// Advances the timer; false once it has ended.
        /// </summary>
        bool Update(float delta);
    }
}
