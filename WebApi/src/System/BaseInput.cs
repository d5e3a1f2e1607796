using System.Security.Cryptography;

namespace System
{
    /// <summary>
    /// 所有输入参数类必须继承该类
    /// </summary>
    public abstract class BaseInput
    {
         /// <summary>
        /// 对称密钥
        /// </summary>
        const string encrypt_secret = "YOUR_ENCRYPT_SECRET";
    }
}
