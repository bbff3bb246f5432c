namespace BraveRix.Fishing3D
{
    /// <summary>
    /// A timer that fish operations can wait on: LifeTime counts up until IsEnd.
    /// </summary>
    public interface ILifeTimer
    {
        float LifeTime { get; }

        bool IsEnd { get; }
    }
}
