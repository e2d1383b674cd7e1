/*
 * Rebuilds text from a packed string: DecodeString merges each pair of input characters into one
 * output character and unmasks it with a rolling key, and Ignore does nothing.
 */
using System;

internal class Module
{
    internal static string DecodeString(string str, int c) 
    {
        return string.Intern( 
        new string( 
            new Func<char[]>(delegate () {
                char[] chars = str.ToCharArray();
                char[] chars_ptr = chars;
                char[] ch_s = new char[str.Length >> 1];
                for (int i = 0, j = 0; i < ch_s.Length; i++, j += 2)
                {
                    // The first character supplies the low byte and the second the high byte; with
                    // an odd length the last character is dropped.
                    chars_ptr[j] = (char)((chars_ptr[j] & 0xFF) | (chars_ptr[j + 1] << 8));
                    ch_s[i] = (char)(chars_ptr[j] ^ c);
                    // Each merged value becomes the key for the next pair, so every output
                    // character depends on all earlier pairs.
                    c = chars_ptr[j];
                }
                return ch_s;
            })()
            )
        );
    }
    internal static void Ignore(string str, int c)
    {
    }

}
