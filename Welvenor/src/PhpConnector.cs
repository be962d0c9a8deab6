using System;
using System.Net;
using System.IO;
using System.Text;

namespace Welvenor
{
	public class PhpConnector
	{
		public 
		PhpConnector()
		{
			url = "";
			// Only the first five digits of the current tick count are kept, so the session tag is
			// a short number taken from the clock.
			string t = DateTime.Now.Ticks.ToString().Substring(0,5);
			sessionId = "sid=vs2php" + t;
			
		}

		
		private string url;
		private string sessionId;
		
		
                
		
		public string 
		z_yt_z(string aQuery)
		{
			// The session id always comes first, and aQuery is appended after "&" exactly as
			// given.
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url+"?"+sessionId+"&"+aQuery);
			request.MaximumAutomaticRedirections = 4;
			request.MaximumResponseHeadersLength = 4;
			request.Credentials = System.Net.CredentialCache.DefaultCredentials;
			HttpWebResponse response = (HttpWebResponse)request.GetResponse();
			Stream receiveStream = response.GetResponseStream();
			StreamReader readStream = new StreamReader(receiveStream, System.Text.Encoding.UTF8);
			string res = readStream.ReadToEnd();
			response.Close();
			readStream.Close();
			return res;
		}		

		public string
		Url
		{
			get
			{
				return this.url;
			}
			
			set
			{
				this.url=value;
			}
		}	
		
	}
}
