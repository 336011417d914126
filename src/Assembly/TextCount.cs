/*
 * Counts down remaining characters: Get(150) returns 10, and over 160 gives negatives.
 */
namespace Trite.Assembly
{
     public static class TextCount
    {
        private const int _maxLength = 160;
        private const int _sugLength = 140;

        public static int Get(int current)
        {
            return _maxLength - current;
        }
    }
}
