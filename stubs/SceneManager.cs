// Small working replacement for the scene manager package, written from its callers: levels come from a configuration file.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class SMSceneConfiguration
{
	public string Name;
	public string[] Levels;
}

public static class SMSceneConfigurationLoader
{
	// Reads Resources/<name>.txt in the program's folder: the level names in play order, one a line.
	public static SMSceneConfiguration LoadActiveConfiguration(string name)
	{
		SMSceneConfiguration configuration = new SMSceneConfiguration();
		configuration.Name = name;
		configuration.Levels = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Resources", name + ".txt"));
		return configuration;
	}
}

public class SMLevelProgress
{
	public readonly List<string> FinishedLevels = new List<string>();

	public SMLevelProgress(string configurationName) { }
}

public class SMSceneManager
{
	readonly SMSceneConfiguration configuration;

	public SMLevelProgress LevelProgress;

	public SMSceneManager(SMSceneConfiguration configuration) { this.configuration = configuration; }

	public string ConfigurationName { get { return configuration.Name; } }

	// Notes the level loaded now as finished and loads the one after it; past the last, the first comes again.
	public void LoadNextLevel()
	{
		int index = Array.IndexOf(configuration.Levels, Application.loadedLevelName);
		LevelProgress.FinishedLevels.Add(Application.loadedLevelName);
		Application.LoadLevel(configuration.Levels[(index + 1) % configuration.Levels.Length]);
	}
}
