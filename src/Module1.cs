/*
 * XORs each character of a string to produce another string: SERT uses one integer for every
 * character, while XorEncode and XorDecode cycle through a key string, so they perform the same
 * operation and each reverses the other with that key.
 */
using System.Reflection;
using System.Text;

internal class Module1
{
    public static string SERT(string e, int n)
    {
        // Returns null when called from another assembly.
        if (Assembly.GetExecutingAssembly().FullName != Assembly.GetCallingAssembly().FullName)
            return null;
        StringBuilder result = new StringBuilder();
        for (int index = 0; index < e.Length; index++)
        {
            char current = e[index];
            // The cast keeps only the low 16 bits of the XOR result.
            result.Append((char)(current ^ n));
        }
        return result.ToString();
    }

    public static string XorEncode(string text, string key)
    {
        StringBuilder result = new StringBuilder();
        for (int n = 0; n < text.Length; n++)
        {
            char current = text[n];
            uint keyChar = key[n % key.Length];
            result.Append((char)(current ^ keyChar));
        }
        return result.ToString();
    }

    public static string XorDecode(string text, string key)
    {
        StringBuilder result = new StringBuilder();
        for (int n = 0; n < text.Length; n++)
        {
            char current = text[n];
            uint keyChar = key[n % key.Length];
            result.Append((char)(current ^ keyChar));
        }
        return result.ToString();
    }
}
