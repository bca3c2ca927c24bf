namespace Obsalin
{
    internal static class Obfuscation
    {
        /// <summary>
        /// Decodes an obfuscated literal: each char XOR the low 16 bits of the key.
        /// </summary>
        public static string Decode(string text, int key)
        {
            var chars = text.ToCharArray();
            for (int i = 0; i < chars.Length; i++) chars[i] = (char)(chars[i] ^ (key & 0xFFFF));
            return new string(chars);
        }
    }
}
