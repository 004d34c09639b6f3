/*
 * Hashes a string's UTF-8 bytes with MD5 and returns the digest as 32 lowercase hex characters.
 */
using System.Security.Cryptography;
using System.Text;

namespace ToolsLibrary.util
{
    /// <summary>
    /// MD5 摘要
    /// </summary>
    public static class MD5
    {
        /// <summary>
        /// text（UTF-8）的 MD5 摘要，32 位小写十六进制
        /// </summary>
        public static string MD5AsString(string text)
        {
            using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
            {
                // A null text hashes as the empty string instead of throwing.
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(text ?? string.Empty));
                StringBuilder sb = new StringBuilder(hash.Length * 2);
                foreach (byte b in hash)
                {
                    // x2 pads each byte to two digits; byte 10 becomes 0a.
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }
    }
}
