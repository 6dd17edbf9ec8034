// ReSharper disable once CheckNamespace
namespace ProVAL.Utility {
    internal sealed class StringHash {

        /// <summary>
        /// Hashes each UTF-16 char, not each byte, by XOR then multiply in the FNV-1a manner; null
        /// text returns 0, while empty text returns the starting value 2166136261.
        /// </summary>
        internal static uint Fnv1a(string text) {
            uint hash = default;
            int index = default;
            if (text != null) {
                hash = 2166136261u;
                index = 0;
                while (index < LengthOf(text)) {
                    // The multiplication relies on uint arithmetic wrapping modulo 2^32, which
                    // holds in an unchecked context.
                    hash = (CharAt(text, index) ^ hash) * 16777619u;
                    index++;
                }
            }
            return hash;
        }

        internal static char CharAt(string text, int index) {
            return text[index];
        }

        internal static int LengthOf(string text) {
            return text.Length;
        }

    }
}
