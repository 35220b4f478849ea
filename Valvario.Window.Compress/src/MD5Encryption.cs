using System;
using System.Security.Cryptography;
using System.Text;

namespace Valvario.Compress
{
    public static class MD5Encryption
    {
        /// <summary>
        /// The same text as ConfigTools' StringToMD5, which the DDM config stores: the MD5 of the
        /// ASCII bytes as uppercase hex pairs joined by dashes.
        /// </summary>
        public static string StringToMD5(string strContent)
        {
            try
            {
                byte[] data = Encoding.ASCII.GetBytes(strContent);
                MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
                return BitConverter.ToString(md5.ComputeHash(data));
            }
            catch (Exception e)
            {
                return e.ToString();
            }
        }
    }
}
