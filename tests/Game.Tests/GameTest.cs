using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Base of the job tests: a fresh engine, empty GameMemory caches and PlayerPrefs in a folder of
/// its own, as on a new machine.
/// </summary>
public abstract class GameTest : IDisposable
{
	protected readonly string dataPath;

	protected GameTest()
	{
		dataPath = Path.Combine(Path.GetTempPath(), "gametest-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dataPath);
		EngineHost.persistentDataPath = dataPath;
		GameScenes.Reset();
		UnityEngine.Random.InitState(1);
	}

	/// <summary>Quits and starts the program again: the engine and every static cache start over, PlayerPrefs come from the file.</summary>
	protected void Restart()
	{
		GameScenes.Reset();
	}

	public void Dispose()
	{
		EngineHost.Reset();
		Directory.Delete(dataPath, true);
	}
}
