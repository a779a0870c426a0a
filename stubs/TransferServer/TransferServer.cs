// Stand-in for the game's transfer server. It listens on 127.0.0.1 and answers the game's web
// requests, which reach it as an HTTP proxy (set http_proxy=http://127.0.0.1:PORT):
//   post.php (id, data): "0" if the id is already used, else keeps the data and answers "1";
//   get.php (id): "0" for an unknown id, else the data kept under it.
//   dotnet run --project stubs/TransferServer -- [PORT]   (8080 by default)
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

public class TransferServer
{
	readonly TcpListener listener;
	readonly ConcurrentDictionary<string, string> kept = new ConcurrentDictionary<string, string>();

	public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

	public TransferServer(int port)
	{
		listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
		Task.Run(Serve);
	}

	public void Stop() { listener.Stop(); }

	public static void Main(string[] args)
	{
		var server = new TransferServer(args.Length > 0 ? int.Parse(args[0]) : 8080);
		Console.WriteLine("transfer server on 127.0.0.1:" + server.Port);
		Task.Delay(-1).Wait();
	}

	async Task Serve()
	{
		while (true) {
			TcpClient client;
			try { client = await listener.AcceptTcpClientAsync(); }
			catch (Exception) { return; }
			_ = Task.Run(() => Answer(client));
		}
	}

	void Answer(TcpClient client)
	{
		using (client)
		using (var stream = client.GetStream()) {
			var reader = new BinaryReader(stream);
			string target = ReadLine(reader).Split(' ')[1];
			int length = 0;
			for (string header; (header = ReadLine(reader)) != "";) {
				if (header.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase)) length = int.Parse(header.Substring(15).Trim());
			}
			var form = Encoding.UTF8.GetString(reader.ReadBytes(length)).Split('&').Select(p => p.Split('='))
				.ToDictionary(p => WebUtility.UrlDecode(p[0]), p => p.Length > 1 ? WebUtility.UrlDecode(p[1]) : "");
			string id = form.TryGetValue("id", out var value) ? value : "";
			string answer;
			if (target.EndsWith("/post.php")) answer = kept.TryAdd(id, form.TryGetValue("data", out var data) ? data : "") ? "1" : "0";
			else if (target.EndsWith("/get.php")) answer = kept.TryGetValue(id, out var stored) ? stored : "0";
			else answer = "";
			byte[] body = Encoding.UTF8.GetBytes(answer);
			byte[] head = Encoding.ASCII.GetBytes((answer == "" ? "HTTP/1.1 404 Not Found" : "HTTP/1.1 200 OK") +
				"\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
			stream.Write(head, 0, head.Length);
			stream.Write(body, 0, body.Length);
		}
	}

	static string ReadLine(BinaryReader reader)
	{
		var line = new StringBuilder();
		for (char c; (c = (char)reader.ReadByte()) != '\n';) {
			if (c != '\r') line.Append(c);
		}
		return line.ToString();
	}
}
