using System;
using System.IO;
using UnityEngine;

/// <summary>Test helper: a fresh world of the stand-in engine with its own PlayerPrefs file.</summary>
public static class Fresh
{
	public static string World()
	{
		string prefs = Path.Combine(Path.GetTempPath(), "runner-test-" + Guid.NewGuid().ToString("N") + ".txt");
		StandIn.Reset(prefs);
		Debug.quiet = true;
		return prefs;
	}
}
