/*
 * Hashes a string with 32-bit FNV-1a over its UTF-16 characters; null yields zero, an empty string
 * yields the starting offset.
 */
namespace Measurement
{
    sealed class Fnv1aHasher
    {
        internal static uint ComputeHash(string text)
        {
            uint hash = default;
            if (text != null)
            {
                hash = 2166136261U;
                for (int i = 0; i < text.Length; ++i)
                    hash = (text[i] ^ hash) * 16777619U;
            }
            return hash;
        }
    }
}
