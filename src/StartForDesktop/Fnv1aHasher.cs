/// <summary>
/// Computes the 32-bit FNV-1a hash of each UTF-16 char; null gives 0, empty gives the offset basis.
/// </summary>
internal sealed class Fnv1aHasher
{
    internal static uint ComputeHash(string s)
    {
        uint result = 0;
        if (s != null)
        {
            result = 2166136261u;
            for (int i = 0; i < s.Length; i++)
            {
                result = (s[i] ^ result) * 16777619u;
            }
        }
        return result;
    }
}
