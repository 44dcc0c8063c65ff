// Runs the text-mode player as a person would: a process with typed commands on its input.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

static class Player
{
	// The player's output, split into the lines printed after each command ("> command" first).
	public static List<string[]> Run(string commands, params string[] args)
	{
		string prefs = Path.GetTempFileName();
		var psi = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false };
		psi.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "player.dll"));
		psi.ArgumentList.Add("--prefs");
		psi.ArgumentList.Add(prefs);
		foreach (string a in args) psi.ArgumentList.Add(a);
		using (Process p = Process.Start(psi))
		{
			p.StandardInput.Write(commands);
			p.StandardInput.Close();
			string output = p.StandardOutput.ReadToEnd();
			p.WaitForExit();
			File.Delete(prefs);
			var parts = new List<string[]>();
			foreach (string line in output.Split('\n'))
				if (line.StartsWith("> ") || parts.Count == 0) parts.Add(new[] { line });
				else parts[parts.Count - 1] = parts[parts.Count - 1].Append(line).ToArray();
			return parts;
		}
	}

	// The value that the object's line in these lines shows for the key, or null.
	public static string Shown(string[] lines, string obj, string key)
	{
		foreach (string line in lines.Select(l => l.Trim()).Where(l => l.StartsWith(obj + ": ")))
		{
			string rest = " " + line.Substring(obj.Length + 2);
			int at = rest.IndexOf(" " + key + "=");
			if (at < 0) continue;
			rest = rest.Substring(at + key.Length + 2);
			int end = rest.StartsWith("\"") ? rest.IndexOf('"', 1) + 1 : rest.IndexOf(' ');
			return end <= 0 ? rest : rest.Substring(0, end);
		}
		return null;
	}
}

// The stand-in web server on a free loopback port, for the player's --proxy; stopped on Dispose.
sealed class Server : IDisposable
{
	readonly Process process;
	public readonly string proxy;

	public Server()
	{
		var free = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
		free.Start();
		int port = ((System.Net.IPEndPoint)free.LocalEndpoint).Port;
		free.Stop();
		var psi = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, UseShellExecute = false };
		psi.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Webserver.dll"));
		psi.ArgumentList.Add(port.ToString());
		process = Process.Start(psi);
		process.StandardOutput.ReadLine();
		proxy = "http://127.0.0.1:" + port;
	}

	public void Dispose() { process.Kill(); process.Dispose(); }
}
