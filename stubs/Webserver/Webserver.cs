// Stand-in for the game's web servers (not the real ones): one small HTTP server on loopback that the
// player reaches as its web proxy (--proxy http://127.0.0.1:PORT). It answers the news texts in news/ by
// path, keeps the highscores posted to it while it runs and answers the top five, one a line, and
// refuses every other request, the licence request among them, with 403.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Web;

static class Webserver
{
	static readonly List<KeyValuePair<string, int>> scores = new List<KeyValuePair<string, int>>();

	static void Main(string[] args)
	{
		int port = args.Length > 0 ? int.Parse(args[0]) : 8080;
		var listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
		Console.WriteLine("listening on http://127.0.0.1:" + port + "/");
		while (true)
			using (TcpClient client = listener.AcceptTcpClient())
				try { Answer(client.GetStream()); }
				catch (IOException) { }
	}

	// One request a connection: the request line (a path, or a whole URL as a proxy gets it), headers.
	static void Answer(NetworkStream stream)
	{
		var reader = new StreamReader(stream, Encoding.ASCII);
		string[] request = (reader.ReadLine() ?? "").Split(' ');
		while (!string.IsNullOrEmpty(reader.ReadLine())) { }
		int status = 403;
		string body = "";
		Uri uri;
		if (request.Length > 1 && Uri.TryCreate(new Uri("http://localhost/"), request[1], out uri))
			body = Route(uri.AbsolutePath, HttpUtility.ParseQueryString(uri.Query), ref status);
		Console.WriteLine(request[0] + " " + (request.Length > 1 ? request[1] : "") + " " + status);
		byte[] bytes = Encoding.UTF8.GetBytes(body);
		byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + (status == 200 ? " OK" : status == 400 ? " Bad Request" : status == 404 ? " Not Found" : " Forbidden")
			+ "\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Length: " + bytes.Length + "\r\nConnection: close\r\n\r\n");
		stream.Write(head, 0, head.Length);
		stream.Write(bytes, 0, bytes.Length);
	}

	static string Route(string path, NameValueCollection query, ref int status)
	{
		if (path.StartsWith("/news/"))
		{
			string file = Path.Combine(AppContext.BaseDirectory, "news", Path.GetFileName(path));
			status = File.Exists(file) ? 200 : 404;
			return status == 200 ? File.ReadAllText(file) : "";
		}
		if (path == "/highscore/post")
		{
			int value;
			if (!int.TryParse(query["score"], out value)) { status = 400; return "score missing"; }
			scores.Add(new KeyValuePair<string, int>(query["name"] ?? "", value));
			status = 200;
			return "ok";
		}
		if (path == "/highscore/top5")
		{
			status = 200;
			return string.Join("\n", scores.OrderByDescending(s => s.Value).Take(5).Select(s => s.Key + " " + s.Value));
		}
		return "";
	}
}
