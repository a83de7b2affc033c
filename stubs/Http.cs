// Stand-in for the handheld's HTTP library, on HttpWebRequest. The system proxy setting applies,
// so http_proxy points the requests at the stub web server.
using System.IO;

namespace HTTP
{
	public class WebRequest
	{
		readonly System.Net.WebRequest request;

		public WebRequest(string url)
		{
			request = System.Net.WebRequest.Create(url);
		}

		/// <summary>The time-out in milliseconds.</summary>
		public int TimeOut
		{
			get { return request.Timeout; }
			set { request.Timeout = value; }
		}

		public object GetResponse()
		{
			return request.GetResponse();
		}
	}

	public class WebResponse
	{
		System.Net.WebResponse response;

		/// <summary>The response, as GetResponse returns it.</summary>
		public object Value
		{
			get { return response; }
			set { response = (System.Net.WebResponse)value; }
		}

		public string GetString()
		{
			using (StreamReader reader = new StreamReader(response.GetResponseStream()))
				return reader.ReadToEnd();
		}

		public Stream GetStream()
		{
			return response.GetResponseStream();
		}

		public void Close()
		{
			response.Close();
		}
	}
}
