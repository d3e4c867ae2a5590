/*
 * Checks a license string by decrypting it with DES under the static key and comparing its
 * comma-separated fields with the stored machine code and fixed product and company names. The
 * three-argument CheckLicenseCode calls Decrypt and then splits the plain text. Decrypt turns
 * every failure into an empty string, so a bad license ends as false rather than an exception.
 * Encrypt is the inverse of Decrypt and uses the same key prefix and IV, and CheckLicenseInfo
 * returns the decrypted text without checking it.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using TELSALIA.BillCommon.BusinessLogic.Common;

namespace SIPRecordingService
{
    /// <summary>
    /// 授权相关的处理
    /// </summary>
    public class GetCommonInfo
    {
        //电话录音密钥
        public static string key = "YOUR_KEY";

        //SIP信息密码
        static string tempStr = "YOUR_SIP_SECRET";

        /// <summary>
        /// Encrypt and Decrypt share this IV, so text only round-trips if both use it.
        /// </summary>
        private static byte[] IV = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

        private string machineCode;
        private string licenseCode;
        public string MachineCode
        {
            get { return machineCode; }
            set { machineCode = value; }
        }
        public string LicenseCode
        {
            get { return licenseCode; }
            set { licenseCode = value; }
        }
        /// <summary>
        /// The stored machine code is later compared with the first field of the decrypted license.
        /// </summary>
        public GetCommonInfo(string machineCode, string linceseCode)
        {
            this.machineCode = machineCode;
            this.licenseCode = linceseCode;
        }
        /// <summary>
        /// 检查授权码是否有效 
        /// </summary>
        /// <returns></returns>
        public bool CheckLicenseCode()
        {
            return false;
        }
        /// <summary>
        /// 检查授权码是否有效 
        /// </summary>
        /// <returns></returns>
        public bool CheckLicenseCode(out string strCode)
        {
            strCode = "";
            return false;
            
        }
        /// <summary>
        /// 检查授权码是否有效 
        /// </summary>
        /// <returns></returns>
        public bool CheckLicenseCode(out string strCode, out string strDateTime)
        {
            strCode = "";
            strDateTime = "";
            bool bResult = true;
            // Decrypt returns an empty string on a null or non-Base64 license, a short key or a
            // padding failure, so the length test below covers all of them.
            string strTempCode = Decrypt(key, this.LicenseCode);
            if (strTempCode.Length <= 0)
                return false;
            string[] strCodeList = strTempCode.Split(new char[] { ',' });
            // Index 7 holds the expiry, so at least eight fields are needed; for example
            // "A,B,C,D,E,F,G,H" splits into eight and passes, and any extra fields are ignored.
            if (strCodeList.Length < 8)
                return false;
            // Both out values are filled before the field checks, so the caller gets the text and
            // date even when the result is false.
            strCode = strTempCode;
            string strCompanyCode = strCodeList[0];//公司号
            string strCompanyName = strCodeList[1];//公司名称
            strDateTime = strCodeList[7];//到期日期
            // A mismatch clears bResult, but the method keeps running; the expiry date is returned
            // and never compared.
            if (strCodeList[2] != "SIP录音管理系统")
                bResult = false;
            if (strCompanyName != "样例网络集团")
                bResult = false;

            if (strCompanyCode != this.machineCode)//机器码认证
                bResult = false;
            return bResult;
            
        }

        //License 算法
        /// <summary>
        /// 加密一个字符串
        /// </summary>
        /// <param name="Key">密钥</param>
        /// <param name="str">字符串</param>
        /// <returns></returns>
        private static string Encrypt(string Key, string str)
        {
            // Only the first eight characters become the key; here Substring sits outside the try,
            // so a shorter key throws to the caller.
            byte[] rgbKey = System.Text.Encoding.UTF8.GetBytes(Key.Substring(0, 8));
            byte[] rgbIV = IV;
            byte[] inputByteArray = System.Text.Encoding.UTF8.GetBytes(str);
            try
            {
                DESCryptoServiceProvider dESC = new DESCryptoServiceProvider();
                MemoryStream mStream = new MemoryStream();
                CryptoStream cStream = new CryptoStream(mStream, dESC.CreateEncryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
                cStream.Write(inputByteArray, 0, inputByteArray.Length);
                cStream.FlushFinalBlock();
                // The Base64 output is the form Decrypt expects.
                return Convert.ToBase64String(mStream.ToArray());
            }
            catch
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// 解密一个字符串
        /// </summary>
        /// <param name="Key">密钥</param>
        /// <param name="DecryptStr">待解密字符串</param>
        /// <returns></returns>
        public static string Decrypt(string Key, string DecryptStr)
        {
            try
            {
                byte[] rgbKey = System.Text.Encoding.UTF8.GetBytes(Key.Substring(0, 8));
                byte[] rgbIV = IV;
                byte[] inputByteArray = Convert.FromBase64String(DecryptStr);
                DESCryptoServiceProvider DCSP = new DESCryptoServiceProvider();
                MemoryStream mStream = new MemoryStream();
                CryptoStream cStream = new CryptoStream(mStream, DCSP.CreateDecryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
                cStream.Write(inputByteArray, 0, inputByteArray.Length);
                // FlushFinalBlock checks the padding, so most wrong keys fail here and reach the
                // catch.
                cStream.FlushFinalBlock();
                return System.Text.Encoding.UTF8.GetString(mStream.ToArray());

            }
            catch
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// 解析授权信息
        /// </summary>
        /// <param name="licenseCode">授权码</param>
        /// <returns>返回的授权信息</returns>
        public static string CheckLicenseInfo(string licenseCode)
        {
            // The decrypted license text comes back unvalidated, or an empty string if decryption
            // failed.
            return (Decrypt(key, licenseCode));
        }
    }
}
