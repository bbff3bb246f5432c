// Stand-in for UnityEngine.Random (seedable, deterministic per seed).
namespace UnityEngine
{
    public static class Random
    {
        static System.Random s_Random = new System.Random();

        public static void InitState(int seed) { s_Random = new System.Random(seed); }
        // Both ends inclusive, as Unity's float Range.
        public static float Range(float min, float max) { return min + (max - min) * (float)(s_Random.Next(0, 16777217) / 16777216.0); }
        // max exclusive (unless min == max), as Unity's int Range.
        public static int Range(int min, int max) { return min >= max ? min : s_Random.Next(min, max); }
    }
}
