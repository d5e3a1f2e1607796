/*
 * Hashes the UTF-8 bytes of a string with MD5 and writes each of the 16 bytes as two lowercase hex
 * digits, 32 characters in all; null hashes the same as the empty string.
 */
using System.Security.Cryptography;
using System.Text;

namespace Utility
{
    /// <summary>
    /// 加密
    /// </summary>
    public class Encrypt
    {
        /// <summary>
        /// 32位小写 MD5
        /// </summary>
        public static string Md5(string input)
        {
            using (var md5 = MD5.Create())
            {
                var sb = new StringBuilder();
                foreach (var b in md5.ComputeHash(Encoding.UTF8.GetBytes(input ?? "")))
                {
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }
    }
}
