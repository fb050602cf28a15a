// Test harness: runs the built host (the README start) as a player would, with typed commands on stdin,
// a fresh data folder, and the servers' stand-in started here on a free port (EXAMPLE_HOSTS points at it).
// Each data folder is its own player: the sign-in answers User(data), so no test sees another's server state.
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using UnityEngine;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class HostRun
{
	public static readonly string Url;

	static HostRun()
	{
		TcpListener l = new TcpListener(IPAddress.Loopback, 0);
		l.Start();
		int port = ((IPEndPoint)l.LocalEndpoint).Port;
		l.Stop();
		Url = "http://127.0.0.1:" + port;
		StandInServers.Start(Url);
	}

	/// <summary>A fresh, empty data folder.</summary>
	public static string NewData()
	{
		return Directory.CreateTempSubdirectory("game-test-").FullName;
	}

	/// <summary>The user id the sign-in stand-in answers for runs on this data folder.</summary>
	public static string User(string data)
	{
		return "u" + Path.GetFileName(data).Replace("game-test-", "");
	}

	/// <summary>A fresh data folder where its user has saved progress at level (and these own keys), by the game's own saves.</summary>
	public static string Saved(int level, params (string key, int value)[] prefs)
	{
		Engine.DataPath = NewData();
		Globel.device_id = User(Engine.DataPath);
		Globel.saveLevel(level);
		foreach (var p in prefs) PlayerPrefs.SetInt(Globel.device_id + p.key, p.value);
		PlayerPrefs.Save();
		return Engine.DataPath;
	}

	/// <summary>How many times text occurs in output.</summary>
	public static int Count(string output, string text)
	{
		return output.Split(text).Length - 1;
	}

	/// <summary>Starts the host at scene with the data folder, types the commands, returns all it printed.</summary>
	public static string Run(string scene, string commands, string data = null, string language = null)
	{
		ProcessStartInfo psi = new ProcessStartInfo(Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet")
		{
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
			RedirectStandardError = true,
			UseShellExecute = false,
		};
		psi.ArgumentList.Add(typeof(Program).Assembly.Location);
		psi.ArgumentList.Add(scene);
		psi.ArgumentList.Add("--data");
		data = data ?? NewData();
		psi.ArgumentList.Add(data);
		psi.Environment["EXAMPLE_HOSTS"] = Url;
		psi.Environment["LOGIN_USER_ID"] = User(data);
		psi.Environment["GAME_LANGUAGE"] = language ?? "English";
		using Process p = Process.Start(psi);
		var output = p.StandardOutput.ReadToEndAsync();
		var errors = p.StandardError.ReadToEndAsync();
		p.StandardInput.Write(commands.Replace(';', '\n') + "\n");
		p.StandardInput.Close();
		if (!p.WaitForExit(120000)) p.Kill(true);
		return output.Result + errors.Result;
	}

	/// <summary>Run, but in this process, so the test's own calls (what the ad answers) reach the game. Once a process:
	/// the game's singletons outlive the engine's quit.</summary>
	public static string RunHere(string scene, string commands, string data)
	{
		Environment.SetEnvironmentVariable("EXAMPLE_HOSTS", Url);
		Environment.SetEnvironmentVariable("LOGIN_USER_ID", User(data));
		Environment.SetEnvironmentVariable("GAME_LANGUAGE", "English");
		TextReader input = Console.In;
		TextWriter output = Console.Out;
		StringWriter o = new StringWriter();
		Console.SetIn(new StringReader(commands.Replace(';', '\n')));
		Console.SetOut(o);
		try { Program.Main(new[] { scene, "--data", data }); }
		finally { Console.SetIn(input); Console.SetOut(output); }
		return o.ToString();
	}
}
