using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is one global state: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A fresh start for each test: the engine reset, its paths in a folder of the test's own.</summary>
public abstract class EngineTest : IDisposable
{
	protected readonly string Dir = Path.Combine(Path.GetTempPath(), "uddtest-" + Guid.NewGuid().ToString("N"));

	protected EngineTest()
	{
		Host.Reset();
		Scenes.Paths(Dir);
	}

	protected static Host.Control Drawn(string text) => Host.Drawn.FirstOrDefault(c => c.Text == text);

	/// <summary>Clicks the control drawn with that text, then lets the frame after it run.</summary>
	protected static void Click(string text)
	{
		Assert.True(Host.Click(text), "no control \"" + text + "\" drawn");
		Host.Step(2);
	}

	public void Dispose()
	{
		Host.Reset();
		try { Directory.Delete(Dir, true); } catch (IOException) { }
	}
}

public class StartTests : EngineTest
{
	[Fact]
	public void SerialScreenSavesAnUnlistedEntryAndStays()
	{
		Scenes.StartViewer();
		Host.Step(2);
		Assert.NotNull(Drawn("entre"));
		Assert.NotNull(Drawn("sair"));
		Host.Type("123-456-789");
		Host.Step();
		Click("entre");
		Assert.Equal("123-456-789", File.ReadAllText(Path.Combine(Application.dataPath, "loader.bio")).Trim());
		Assert.Equal(0, Application.loadedLevel);
		Assert.NotNull(Drawn("entre"));
		Click("sair");
		Assert.True(Host.QuitRequested);
	}
}
