// The stub web server. It stands in for the four remote services that the program calls, none of
// which this machine can reach, and serves them on 127.0.0.1 as an HTTP proxy would: the program
// finds it through http_proxy, and each request names the whole URL. Every answer is worked out
// from the request and the files in data/:
//   the Mars weather page      a page from data/<host>/<path>
//   the city weather           the city looked up in data/cities.txt, or "Data Not Found"
//   the question answering     the question's words matched against data/answers.txt
//   the solar system simulator a JPEG drawn from the query: target, viewer, date and time
// Usage: mono stubserver.exe PORT; it prints each URL that it answers.
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;

static class Server
{
	static readonly string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");

	static void Main(string[] args)
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
		listener.Start();
		Console.WriteLine("stub web server on 127.0.0.1:" + args[0]);
		while (true)
		{
			TcpClient client = listener.AcceptTcpClient();
			new Thread(() => Serve(client)) { IsBackground = true }.Start();
		}
	}

	static void Serve(TcpClient client)
	{
		using (client)
		using (NetworkStream stream = client.GetStream())
		{
			StreamReader reader = new StreamReader(stream, Encoding.ASCII);
			string[] request = reader.ReadLine().Split(' ');
			Console.WriteLine(request[1]);
			while (reader.ReadLine() != "")
			{
			}
			string type = "text/html";
			byte[] body;
			int status = 200;
			try
			{
				body = Answer(new Uri(request[1]), ref type);
			}
			catch (FileNotFoundException)
			{
				status = 404;
				body = Encoding.UTF8.GetBytes("not found");
			}
			byte[] head = Encoding.ASCII.GetBytes("HTTP/1.0 " + status + " OK\r\nContent-Type: " + type + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
			stream.Write(head, 0, head.Length);
			stream.Write(body, 0, body.Length);
		}
	}

	static byte[] Answer(Uri url, ref string type)
	{
		NameValueCollection query = HttpUtility.ParseQueryString(url.Query);
		switch (url.AbsolutePath)
		{
			case "/globalweather.asmx/GetWeather":
				type = "text/xml";
				return Encoding.UTF8.GetBytes(CityWeather(query["CityName"], query["CountryName"]));
			case "/DrC/index.cfm":
				return Encoding.UTF8.GetBytes("<html><body><p>" + HttpUtility.HtmlEncode(Reply(query["question"])) + "</p></body></html>");
			case "/cgi-bin/wspace":
				type = "image/jpeg";
				return View(query);
			default:
				string file = Path.Combine(data, url.Host + url.AbsolutePath);
				if (!File.Exists(file))
					throw new FileNotFoundException(file);
				return File.ReadAllBytes(file);
		}
	}

	/// <summary>
	/// The weather record of the city, escaped inside an XML string as the service sends it. The
	/// first line of cities.txt names the fields, the others hold one city each, tab-separated.
	/// </summary>
	static string CityWeather(string city, string country)
	{
		string[] lines = File.ReadAllLines(Path.Combine(data, "cities.txt"));
		string[] names = lines[0].Split('\t');
		string record = "Data Not Found";
		foreach (string line in lines)
		{
			string[] fields = line.Split('\t');
			if (fields[0] != city || fields[1] != country)
				continue;
			StringBuilder xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<CurrentWeather>\r\n");
			for (int i = 2; i < names.Length; i++)
				xml.Append("  <" + names[i] + ">" + fields[i] + "</" + names[i] + ">\r\n");
			record = xml.Append("  <Status>Success</Status>\r\n</CurrentWeather>").ToString();
		}
		return "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<string xmlns=\"http://www.webserviceX.NET\">" + Escape(record) + "</string>";
	}

	static string Escape(string text)
	{
		return text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
	}

	/// <summary>
	/// The answer whose question shares the most words with this one. answers.txt holds a question
	/// and its answer on each line, split by a tab; its first line is the answer to no match.
	/// </summary>
	static string Reply(string question)
	{
		string[] lines = File.ReadAllLines(Path.Combine(data, "answers.txt"));
		string best = lines[0];
		int bestScore = 0;
		string[] asked = Words(question);
		for (int i = 1; i < lines.Length; i++)
		{
			string[] pair = lines[i].Split('\t');
			int score = 0;
			foreach (string word in Words(pair[0]))
				if (Array.IndexOf(asked, word) >= 0)
					score++;
			if (score > bestScore)
			{
				bestScore = score;
				best = pair[1];
			}
		}
		return best;
	}

	// Words too common to tell one question from another.
	static readonly string[] common = { "does", "have", "there", "what", "where", "which", "your", "mars", "they", "with", "about" };

	static string[] Words(string text)
	{
		return Array.FindAll(Regex.Split((text ?? "").ToLowerInvariant(), "[^a-z]+"), word => word.Length > 3 && Array.IndexOf(common, word) < 0);
	}

	// The bodies by the numbers that the simulator's query uses.
	static string Body(string number)
	{
		switch (number)
		{
			case "10": return "Sun";
			case "399": return "Earth";
			case "499": return "Mars";
			case "401": return "Phobos";
			case "402": return "Deimos";
			case "-84": return "Phoenix spacecraft";
			default: return "body " + number;
		}
	}

	/// <summary>A plain stand-in for the simulator's view: the target, with the query written on it.</summary>
	static byte[] View(NameValueCollection query)
	{
		using (Bitmap view = new Bitmap(800, 450))
		using (Graphics g = Graphics.FromImage(view))
		using (Font font = new Font(FontFamily.GenericSansSerif, 12))
		using (MemoryStream jpeg = new MemoryStream())
		{
			g.Clear(Color.Black);
			int radius = 2400 / Math.Max(1, int.Parse(query["bfov"] ?? "20"));
			g.FillEllipse(Brushes.IndianRed, 400 - radius, 225 - radius, 2 * radius, 2 * radius);
			string text = Body(query["tbody"]) + " seen from " + Body(query["vbody"]) + "\n"
				+ string.Format("{0}-{1:00}-{2:00} {3:00}:{4:00} UT", query["year"], int.Parse(query["month"]), int.Parse(query["day"]), int.Parse(query["hour"]), int.Parse(query["minute"]))
				+ "\nfield of view " + query["bfov"] + "°";
			g.DrawString(text, font, Brushes.White, 8, 8);
			view.Save(jpeg, ImageFormat.Jpeg);
			return jpeg.ToArray();
		}
	}
}
