using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scripts share static state (PlayerPrefs, Time), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A new run of the example for each test: commands as a player gives them, and what they print.
/// </summary>
public abstract class Session
{
	protected Host host = new Host();

	protected string Run (params string[] commands)
	{
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		foreach (string command in commands) host.Run(command);
		return output.ToString();
	}

	protected bool Shown (string name) { return host.Find(name).activeSelf; }

	protected T Script<T> (string name) where T : Component { return host.Find(name).GetComponent<T>(); }
}
