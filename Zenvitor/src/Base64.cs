/*
 * Converts text to and from Base64 through UTF-8 bytes, trimming surrounding whitespace from the
 * input first; Report passes every field it sends through Encoder.
 */
using System.Text;
using Microsoft.VisualBasic;


namespace Zenvitor
{

	namespace Utils
	{

	public class Base64
	{
		public static string Encoder(string content){
			content=content.Trim();
			return (Strings.Trim(System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(content))));
		}
	
	    public static string Decoder(string content)
	    {
			content=content.Trim();
			byte[] outputb = System.Convert.FromBase64String(content);
            return Encoding.UTF8.GetString(outputb);
	    }
	}
}

}
