// Stands in for Unity's UnityEngine.Random: Range (int: max exclusive, float: max inclusive).
namespace UnityEngine
{
    public sealed class Random
    {
        private static readonly System.Random generator = new System.Random();

        public static int Range(int min, int max)
        {
            if (max <= min)
            {
                return min;
            }
            return generator.Next(min, max);
        }

        public static float Range(float min, float max)
        {
            return min + (float)generator.NextDouble() * (max - min);
        }
    }
}
