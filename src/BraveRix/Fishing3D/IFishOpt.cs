namespace BraveRix.Fishing3D
{
    /// <summary>
    /// One operation a fish runs each frame, such as swimming a path or waiting for the clear-scene
    /// wave. A fish runs its operations in the order they were added.
    /// </summary>
    public abstract class IFishOpt
    {
        protected FishOptType m_OptType;

        public IFishOpt(FishOptType optType)
        {
            m_OptType = optType;
        }

        /// <summary>
        /// Runs once a frame. bRemove drops this operation from the fish; returning false ends the
        /// fish itself.
        /// </summary>
        public abstract bool Update(float delta, Fish fish, out bool bRemove);

        /// <summary>
        /// Runs when the operation is added to the fish.
        /// </summary>
        public abstract void Init(Fish fish);
    }
}
