/*
 * Produces lowercase hexadecimal MD5 digests of strings in two forms. md5 hashes the platform
 * default encoding's bytes and pads each byte to two digits, while Enc hashes ASCII bytes and
 * leaves bytes unpadded, so the two can differ for the same input.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using Microsoft.VisualBasic;

namespace Zenvitor
{
	namespace Utils
	{

	public class Encrypt
	{
	    public Encrypt()
	    {

	    }

	    #region MD5加密
	    public static string md5(string Source)
	    {
	        StringBuilder sb = new StringBuilder();

	        if (string.IsNullOrEmpty(Source))
	        {
	            throw new ArgumentNullException();
	        }
	        //（1） 將需要加密的字串轉換成位元組陣列
	        byte[] byteArray = System.Text.Encoding.Default.GetBytes(Source);

	        //（2）呼叫加密服務計算出雜湊位元組陣列
	        byteArray = System.Security.Cryptography.MD5.Create().ComputeHash(byteArray);

	        //（3）逐位元組轉換成十六進位字串
	        for (int i = 0; i <= byteArray.Length - 1; i++)
	        {
	            sb.Append(byteArray[i].ToString("x2"));
	        }


	        return sb.ToString();
	    }
	    #endregion



	    #region 自定義加密

	    /// <summary>
	    /// Each of the 16 digest bytes becomes unpadded hex, so byte 5 gives "5" and byte 171 gives
	    /// "ab", and the result is 16 to 32 characters long; characters outside ASCII become '?'
	    /// before hashing.
	    /// </summary>
	    public static string Enc(string strSource, short Code = 32)
	    {
	        System.Text.ASCIIEncoding Convert = new System.Text.ASCIIEncoding();
	        byte[] S1 = Convert.GetBytes(strSource);
	        byte[] S2 = System.Security.Cryptography.HashAlgorithm.Create("MD5").ComputeHash(S1);
	        int i = 0;
	        string Data = "";
	        do
	        {
	            Data += Conversion.Hex(S2[i]).ToLower();
	        i += 1;
	        } while (!(i >= 16));
	        return Data;
	    }
	    #endregion
	}

	
}



}
