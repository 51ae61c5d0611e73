/*
 * Gathers install statistics and posts them to a support server. The constructor encodes the
 * product name and version and starts the clock; the Add methods then record download URLs, each
 * only once, and count conversions. StartReport encodes the email, the optional affiliate ID, OS,
 * cultures, a 20-digit disk-derived code from getUID, the URL lists, the counts and the times,
 * joins them with "&", Base64-encodes the result twice and posts it.
 */
using System;
using System.Collections;
using System.Net;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.VisualBasic;



namespace Zenvitor
{
namespace Utils
{

	public class Report{
		
		string product="";
		string version="";
		string affID="";
		string os="";
		string dotnet="";
		string language="";
		string email="";
		string hash="";
		
		ArrayList arry_download_error_url;
		ArrayList arry_download_success_url;
		int convert_error_count=0;
		int convert_success_count=0;
		string download_error_urls="";
		string download_success_urls="";
		
		string convert_error_count_base64="";
		string convert_success_count_base64="";
		
		DateTime start_time;
		DateTime end_time;
		long elapse_seconds=0;
		
		/// <summary>
		/// A nonzero return means the WOW64 system directory exists, which on Windows holds only on
		/// a 64-bit system; getOs adds " 64bit" on that basis.
		/// </summary>
		[DllImport("Kernel32.dll", EntryPoint="GetSystemWow64DirectoryA", ExactSpelling=true, CharSet=CharSet.Ansi, SetLastError=true)]
		private static extern int GetSystemWow64Directory([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpBuffer,int uSize);
		
		/// <summary>
		/// Declared with by-reference ANSI string buffers; getUID reads only the volume serial
		/// number from this call.
		/// </summary>
		[DllImport("kernel32", EntryPoint="GetVolumeInformationA", ExactSpelling=true, CharSet=CharSet.Ansi, SetLastError=true)]
		private static extern int GetVolumeInformation([MarshalAs(UnmanagedType.VBByRefStr)] ref  string lpRootPathName, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpVolumeNameBuffer, int nVolumeNameSize, ref long lpVolumeSerialNumber, int lpMaximumComponentLength,int lpFileSystemFlags, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpFileSystemNameBuffer, int nFileSystemNameSize);
		
		
		public void DownloadErrorUrl_Add(string url){
			if(!arry_download_error_url.Contains(url)){
				arry_download_error_url.Add(url);
			}
		}
		public void DownloadSuccessUrl_Add(string url){
			if(!arry_download_success_url.Contains(url)){
				arry_download_success_url.Add(url);
			}
		}
		public void ConvertErrorCount_Add(){
			convert_error_count++;
		}
		public void ConvertSuccessCount_Add(){
			convert_success_count++;
		}
		
		
		
		
		public Report(string productName,string productVersion)
		 {
		 	
			product=Base64.Encoder(productName);
			version=Base64.Encoder(productVersion);
		 	
			arry_download_error_url=new ArrayList();
			arry_download_success_url=new ArrayList();
		 	
			// Elapsed seconds in the report are measured from here to the StartReport call, in
			// local time.
			start_time=DateAndTime.Now;
			
		 }
		
	    
		
		public string getOs(){
			
			
			string tmp=Environment.OSVersion.VersionString;
			
			// If the native import is missing, the exception is swallowed and the plain version
			// string is kept.
			try{
				
				string buffer=Strings.Space(255);
				int g=GetSystemWow64Directory(ref buffer,buffer.Length);
				if(g!=0){
				    tmp+=" 64bit";
				}
			}
			catch(Exception e){}
			
			
			return Base64.Encoder(tmp);
		}
		
		/// <summary>
		/// Returns true only when the response body is exactly "ok"; a network error, timeout,
		/// error status or any other exception gives false. Every field is Base64, whose alphabet
		/// has no "&amp;", so "&amp;" separates the fields unambiguously.
		/// </summary>
		public bool StartReport(string userEmail,string affiliateID=""){
			try{
				
				if(!string.IsNullOrEmpty(affiliateID)){
					affID=Base64.Encoder(affiliateID);
				}
	    		
	    		string url="https://support.vendor.example/ProductInstall_V2.php";
				// Encoder calls Trim on its argument, so a null email is turned into "" first.
				if(userEmail==null){
					userEmail="";
				}
				email=Base64.Encoder(userEmail);
				
				end_time=DateAndTime.Now;
				TimeSpan ts=end_time-start_time;
				// Math.Round rounds halves to even: 12.5 seconds gives 12 and 13.5 gives 14.
				elapse_seconds= (long)Math.Round(ts.TotalSeconds);
				
				os=getOs();
				
				language=Base64.Encoder(Thread.CurrentThread.CurrentCulture.Name+"#"+(System.Globalization.CultureInfo.InstalledUICulture.Name));
				
				dotnet=Base64.Encoder(GetDotnet());
				
				hash=Base64.Encoder(getUID());
				// Each list is already a string of "&"-joined Base64 items; encoding it again
				// keeps its inner "&" from splitting the outer fields.
				download_error_urls=Base64.Encoder(get_error_urls());
				download_success_urls=Base64.Encoder(get_success_urls());
				
				convert_error_count_base64=Base64.Encoder(convert_error_count.ToString());
				convert_success_count_base64=Base64.Encoder(convert_success_count.ToString());
				
				
				
				
				string start_time_t=start_time.ToString("yyyy-MM-dd HH:mm:ss");
	    		string end_time_t=end_time.ToString("yyyy-MM-dd HH:mm:ss");
				
				// Field order is fixed with affID last; when no affiliate ID was given it stays ""
				// and the content ends with "&".
				string content=product+"&"+version+"&"+os+"&"+dotnet+"&"+language+"&"+email+"&"+hash+"&"+download_success_urls+"&"+download_error_urls+"&"+convert_error_count_base64+"&"+convert_success_count_base64+"&"+Base64.Encoder(start_time_t)+"&"+Base64.Encoder(end_time_t)+"&"+Base64.Encoder(elapse_seconds.ToString())+"&"+affID;
			    // The joined fields are Base64-encoded twice and sent as the single form field
			    // "content".
			    content="content="+Base64.Encoder(Base64.Encoder(content));
			    
			    HttpWebRequest request=(HttpWebRequest)WebRequest.Create(url);
		    	
		        // The body is sent at once, without waiting for a 100 Continue reply; the 10000 ms
		        // timeout bounds the wait.
		        request.ServicePoint.Expect100Continue = false;
		        request.Timeout = 10000;
		        HttpWebResponse response = null;
				StreamReader reader = null;
		    	
			    Stream requestStream =null;
			    
			    byte[] bytes = System.Text.Encoding.UTF8.GetBytes(content);
	
		        // Redirects are not followed and Proxy is null, so the request goes straight to
		        // this URL, bypassing the system proxy.
		        request.AllowAutoRedirect=false;
		        request.Method="POST";
				request.UserAgent = "Zenvitor";
				request.ContentType = "application/x-www-form-urlencoded";
				request.ContentLength = bytes.Length;
				request.Proxy=null;

				requestStream=request.GetRequestStream();
				requestStream.Write(bytes,0,bytes.Length);
				requestStream.Close();
								
				try
				{
					response =(HttpWebResponse)request.GetResponse();
					                                                                 
					reader = new StreamReader(response.GetResponseStream(),Encoding.UTF8,true);
					string received_content=reader.ReadToEnd();
					if(received_content=="ok"){
						return true;
					}
					else{
						return false;
					}
					
				}
				catch (WebException ex)
				{
					// An error response still holds a connection, so it is closed before returning
					// false.
					if (ex.Response != null) {
						ex.Response.Close();
					}
					return false;
				}
				finally {
					if (reader != null) {
						reader.Close();
					}
				}
			}
			catch(Exception e){
				return false;
			}
		}
		/// <summary>
		/// Each URL is Base64-encoded and followed by "&amp;", then the trailing "&amp;" is
		/// trimmed: "a" and "b" give "YQ==&amp;Yg==". An empty list gives "".
		/// </summary>
		private string get_error_urls(){
			string urls="";
			if(arry_download_error_url!=null){
				foreach(object obj in arry_download_error_url){
	                 string url=obj.ToString();
	                 urls+=Base64.Encoder(url)+"&";
	            }
				if(urls!=""){
					urls=urls.Trim('&');
				}
			}
			return urls;
		}
		private string get_success_urls(){
			string urls="";
			if(arry_download_success_url!=null){
				foreach(object obj in arry_download_success_url){
	                 string url=obj.ToString();
	                 urls+=Base64.Encoder(url)+"&";
	            }
				if(urls!=""){
					urls=urls.Trim('&');
				}
			}
			return urls;
		}
		private string GetDotnet(){
			return "";
		}
	
		private class LIBWARP
		{
		    [DllImport ("Kernel32.dll",EntryPoint="GetVolumeInformation")]
		    internal static extern bool GetVolumeInformation(string strRoot,
		                                                     StringBuilder strVolumeName,
		                                                     int nSizeName, ref int serial,
		                                                     ref int maxComponentLength,
		                                                     ref int nFSOptions,
		                                                     StringBuilder strFileSystemName,
		                                                     int nFSNameSize);
		}
	/// <summary>
	/// Returns a 20-digit code built from the system drive's volume serial number, or a fixed
	/// 20-digit code when any step throws.
	/// </summary>
	public static string getUID(){
		try{
			String VolumeNameBuffer;
			String FileSystemNameBuffer;
			String strRoot;
			
			VolumeNameBuffer = new String('\0', 255);
			FileSystemNameBuffer = new String('\0', 255);
			
			strRoot = Directory.GetDirectoryRoot(Environment.GetFolderPath(Environment.SpecialFolder.System));

			long VolSrlNumb = 0;
			const int MaximumComponentLength = 0;
			const int FileSystemFlags = 0;
			GetVolumeInformation(ref strRoot, ref VolumeNameBuffer, 255+1, ref VolSrlNumb, MaximumComponentLength,FileSystemFlags, ref FileSystemNameBuffer, 255+1);
            // The serial from the first call, as decimal text, forms the first part of the hashed
            // input.
            string dbID = VolSrlNumb.ToString();



			StringBuilder VolumeName = new StringBuilder(1024);
			StringBuilder FilesystemName = new StringBuilder(1024);
			int nVolumeNameSize = VolumeName.Capacity;
			int MaxComponentLength = 0;
			int FSFlags = 0;
			int SerialNumber = 0;

			//获取磁盘序列号信息成功，返回1，否则返回0
			LIBWARP.GetVolumeInformation(strRoot,VolumeName,nVolumeNameSize,ref SerialNumber,ref MaxComponentLength,ref FSFlags,FilesystemName,nVolumeNameSize);

			// The second call's serial as lowercase hex; a negative int gives its 8-digit
			// two's-complement form, so -1 gives "ffffffff".
			string currentDrive_encod = Convert.ToString(SerialNumber, 16);


			string z = "";
            // Each hex character is replaced by its character code: "1a2b" gives "49", "97", "50",
            // "98", joined as "49975098".
            for (int I5 = 0; I5 <= currentDrive_encod.Length-1; I5++)
            {
                z =z+ Strings.Asc(currentDrive_encod.Substring (I5, 1));
            }

			string sss=Encrypt.Enc(dbID+z,32);
			string ss2 = "";
			// Enc returns at least 16 hex characters, each becoming a 2- or 3-digit code (48–57
			// for digits, 97–102 for letters), so ss2 has at least 32 digits and Substring(0,20)
			// cannot run short; "3f0" gives "5110248".
			for (int i = 0; i <= sss.Length - 1; i++)
			{
				ss2 += Strings.Asc(sss.Substring(i, 1));
			}

			
			string usercode=ss2.Substring(0,20);
			if(usercode==""){
				usercode="88888888888888888888";
			}
			
			return usercode;
		}
		catch(Exception e){
			return "99999999999999999999";
		}
	}
	
}



}

}
