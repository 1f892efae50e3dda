// Stand-in for the web page that Player.Start probes (http://google.com), which can't be reached
// here: a small server on 127.0.0.1:PORT that answers every GET, a proxied
// "GET http://google.com/ HTTP/1.1" among them, with status 200 and a short page that opens with
// the schema.org/WebPage marker, as the real home page does. Not the real page.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

public static class WebPage
{
	const string Page = "<!doctype html><html itemscope itemtype=\"http://schema.org/WebPage\" lang=\"en\"><head><title>Page stand-in</title></head><body></body></html>";

	public static void Main(string[] args)
	{
		var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
		listener.Start();
		Console.WriteLine("page stand-in on http://127.0.0.1:" + args[0]);
		Serve(listener);
	}

	/// <summary>Answers each connection's request, one after another, until the listener stops.</summary>
	public static void Serve(TcpListener listener)
	{
		var body = Encoding.UTF8.GetBytes(Page);
		while (true)
		{
			using (var client = listener.AcceptTcpClient())
			using (var stream = client.GetStream())
			{
				var reader = new StreamReader(stream, Encoding.ASCII);
				var line = reader.ReadLine();
				while (!string.IsNullOrEmpty(line))
				{
					line = reader.ReadLine();
				}
				var head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: text/html; charset=utf-8\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
				stream.Write(head, 0, head.Length);
				stream.Write(body, 0, body.Length);
			}
		}
	}
}
