/*
 * Exercises the demo scenes one at a time: each test starts a demo with Scenes.StartDemo, advances
 * frames with Host.Step, clicks drawn controls and then checks the drawn texts, the table copies
 * saved under Application.persistentDataPath, or engine objects. Demo and Contains set a scene up,
 * Cell reads a saved table back, and Velocity feeds the car demo through its console command. The
 * last tests call the UniDDatabaseCs search functions directly on tables loaded from Resources,
 * with no scene involved.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Part 1: one test a demo (D1 to D14) through its scene as the start builds it, then the table's rules.</summary>
public class DemoTests : EngineTest
{
	/// <summary>Starts the demo named after T and runs two frames; the component on its object.</summary>
	static T Demo<T>(string objectName = null) where T : Component
	{
		// The demo's object is looked up by objectName, or by the type's name when none is given,
		// so the car and render-queue demos must pass "Car_1" or "Water".
		Scenes.StartDemo(typeof(T).Name);
		Host.Step(2);
		return Host.Find(objectName ?? typeof(T).Name).GetComponent<T>();
	}

	/// <summary>
	/// True only when every given text is drawn; with no texts at all, All returns true.
	/// </summary>
	static bool Shown(params string[] texts) => texts.All(t => Drawn(t) != null);
	/// <summary>
	/// The grid joins its entries with '|', as the expected strings below show; First throws when
	/// no SelectionGrid was drawn this frame.
	/// </summary>
	static string Grid() => Host.Drawn.First(c => c.Kind == "SelectionGrid").Text;
	/// <summary>
	/// Reads the saved copy of the table, not the resource, so File.ReadAllLines throws when
	/// nothing has been saved yet. The row indexes file lines and the column indexes tab-separated
	/// fields.
	/// </summary>
	static string Cell(string table, int row, int column) =>
		File.ReadAllLines(Path.Combine(Application.persistentDataPath, table + ".txt"))[row].Split('\t')[column];
	/// <summary>
	/// Passes speed first and slip second, both as strings, then runs one frame so the car reacts
	/// before the caller asserts.
	/// </summary>
	static void Velocity(string speed, string slip) { Scenes.Commands["velocity"](new[] { speed, slip }); Host.Step(); }

	[Fact]
	public void D1_TextSlideShowWalksTheNames()
	{
		Demo<EzTextSlideShow>();
		Assert.True(Shown("FirstName[0]=Ada", "LastName[0]=Lovelace", "TotalName=0/4"));
		Click("Next");
		Assert.True(Shown("FirstName[1]=Alan", "LastName[1]=Turing", "TotalName=1/4"));
		// Control texts match exactly, so the lower-case "previous" must be drawn in that case.
		Click("previous");
		Assert.True(Shown("FirstName[0]=Ada"));
	}

	[Fact]
	public void D1_AColumnTheTableLacksShowsItsWarning()
	{
		Scenes.StartDemo("EzTextSlideShow");
		// Column 9 is set after the start but before any frame runs, so the demo reads the bad
		// column on its first frames and shows the warning, while the other column still loads.
		Host.Find("EzTextSlideShow").GetComponent<EzTextSlideShow>().columnLastName = 9;
		Host.Step(2);
		Assert.True(Shown("LastName is Null", "FirstName[0]=Ada"));
	}

	/// <summary>
	/// A run counts as failed when any logged line contains "Exception"; the assertions ignore
	/// other log lines.
	/// </summary>
	static bool Failed() => Host.Logs.Any(l => l.Contains("Exception"));

	[Fact]
	public void SlideShowsDrawWhatLoadedAndNothingPastAnEmptySearch()
	{
		Scenes.StartDemo("EzTextSlideShow");
		Host.Find("EzTextSlideShow").GetComponent<EzTextSlideShow>().columnFirstName = 9;
		Host.Step(2);
		Assert.True(Shown("FirstName is Null", "LastName[0]=Lovelace", "TotalName=0/4"));
		Scenes.StartDemo("EzDateAndTimeSlideShow");
		Host.Find("EzDateAndTimeSlideShow").GetComponent<EzDateAndTimeSlideShow>().columnDate = 9;
		Host.Step(2);
		// With the date column out of range, the time column and the counter still show.
		Assert.True(Shown("Time[0]=08:30:00", "0/2"));
		Scenes.StartDemo("EzTextSlideShow");
		var text = Host.Find("EzTextSlideShow").GetComponent<EzTextSlideShow>();
		text.searchOperation = EzTextSlideShow.OperationType.Contains;
		// The pattern is chosen to match no row, so the Next click that follows runs on an empty
		// selection.
		text.stringPattern = "zz";
		Host.Step(2);
		Click("Next");
		Scenes.StartDemo("EzNumbersSlideShow");
		var numbers = Host.Find("EzNumbersSlideShow").GetComponent<EzNumbersSlideShow>();
		numbers.searchOperation = EzNumbersSlideShow.OperationType.Contains;
		numbers.intInColumnContains = 99;
		Host.Step(2);
		Click("Next");
		Scenes.StartDemo("EzTextureAndSoundSlideShow");
		Host.Find("EzTextureAndSoundSlideShow").GetComponent<EzTextureAndSoundSlideShow>().columnAudioClips = 9;
		Host.Step(2);
		// This test only checks that none of the broken setups above logged an exception.
		Assert.False(Failed());
	}

	/// <summary>Starts the demo with a Contains search for pattern, set as the inspector would.</summary>
	static void Contains<T>(string pattern) where T : Component
	{
		Scenes.StartDemo(typeof(T).Name);
		var c = Host.Find(typeof(T).Name).GetComponent<T>();
		var type = typeof(T);
		// Reflection is used because each demo nests its own OperationType enum, so the enum value
		// is parsed from the field's own type; a missing field makes GetField return null and the
		// call throw.
		type.GetField("searchOperation").SetValue(c, Enum.Parse(type.GetField("searchOperation").FieldType, "Contains"));
		type.GetField("stringPattern").SetValue(c, pattern);
		Host.Step(2);
	}

	[Fact]
	public void ContainsReadsTheOtherColumnsFromTheRowsItPicked()
	{
		Contains<EzTextSlideShow>("a");
		Click("Next");
		// Under a search, index 1 is the second picked row, and both name columns come from that
		// same row.
		Assert.True(Shown("FirstName[1]=Alan", "LastName[1]=Turing"));
		Contains<EzDateAndTimeSlideShow>("07");
		Assert.True(Shown("Date[0]=2014-07-20", "Time[0]=18:45:30"));
		Contains<EzTextureAndSoundSlideShow>("c");
		Assert.True(Shown("Texture Name=cat", "AudioClip Name=cat_clip"));
		Contains<EzPrefabSlideShow>("cy");
		Click("Add One");
		// The picked piece is spawned at (2, 0, 0), the position read from its own row.
		Assert.Equal(new Vector3(2, 0, 0), Host.Find("WhiteKnight").transform.position);
		Contains<EzTextUpdate>("a");
		Click("Alan");
		// The text is typed into the field drawn at (100, 95), which holds the last name.
		Host.Type(100, 95, "Kay");
		Host.Step();
		Click("Update Last Name");
		Assert.Equal("Kay", Cell("people", 2, 4));
	}

	[Fact]
	public void D2_NumbersSlideShow()
	{
		Demo<EzNumbersSlideShow>();
		Assert.True(Shown("IntInput=10", "FlotInput=1.5", "0/3"));
		Click("Next");
		Assert.True(Shown("IntInput=23", "FlotInput=2.25", "1/3"));
	}

	[Fact]
	public void D3_DateAndTimeSlideShow()
	{
		Demo<EzDateAndTimeSlideShow>();
		Assert.True(Shown("Date[0]=2014-01-15", "Time[0]=08:30:00"));
		Click("Next");
		Assert.True(Shown("Date[1]=2014-03-02", "Time[1]=12:00:00", "1/2"));
	}

	[Fact]
	public void D4_TextureAndSoundSlideShowPlaysTheRowsClip()
	{
		var source = Demo<EzTextureAndSoundSlideShow>().GetComponent<AudioSource>();
		Assert.True(Shown("apple", "Texture Name=apple", "AudioClip Name=apple_clip"));
		Click("Next");
		Assert.True(Shown("ball", "Texture Name=ball", "AudioClip Name=ball_clip"));
		// After Next, the source plays the clip named in the new row, not the first one.
		Assert.True(source.isPlaying && source.clip.name == "ball_clip");
	}

	[Fact]
	public void D5_PrefabSlideShowAddsNamedTaggedPiecesAndRemovesOne()
	{
		Demo<EzPrefabSlideShow>();
		Click("Add One");
		Click("Add One");
		var rook = Host.Find("WhiteRook");
		Assert.Equal("ChessCube", Host.Find("WhitePawn").tag);
		// The second piece added is the rook: it stands at (1, 0, 0) and is turned 90 degrees
		// about y.
		Assert.Equal(new Vector3(1, 0, 0), rook.transform.position);
		Assert.Equal(90, rook.transform.eulerAngles.y, 3);
		Click("Remove One");
		// Two pieces were added, so after one removal exactly one object tagged ChessCube remains.
		Assert.Single(GameObject.FindGameObjectsWithTag("ChessCube"));
	}

	[Fact]
	public void D6_TextUpdateSavesTheFirstName()
	{
		Demo<EzTextUpdate>();
		Click("Grace");
		Assert.True(Shown("Grace", "Hopper", "Update First Name"));
		Host.Type("Gracie");
		Host.Step();
		Click("Update First Name");
		Assert.Equal("Ada|Alan|Gracie|Edsger|Barbara", Grid());
		Assert.Equal("Gracie", Cell("people", 3, 3));
	}

	[Fact]
	public void AnotherPickSeedsTheFieldsFromItsOwnRow()
	{
		Demo<EzTextUpdate>();
		Click("Grace");
		Click("Alan");
		Assert.True(Shown("Alan", "Turing"));
		Demo<EzNumbersUpdate>();
		Click("23");
		Click("31");
		Assert.True(Shown("31", "3.75"));
		Demo<EzBoolUpdate>();
		Click("Level 1");
		Click("Level 2");
		// Host.Click returns false when no control has that text, so this asserts that the update
		// button is drawn after the second pick.
		Assert.True(Host.Click("Update Level"));
		Host.Step();
		// The toggle is never clicked, so the saved value is the one seeded from the second
		// level's own row.
		Assert.Equal("False", Cell("levels", 2, 3));
	}

	[Fact]
	public void AnEditLastsAfterARestartUntilReLoadDd()
	{
		Demo<EzTextUpdate>();
		Click("Alan");
		Host.Type(100, 95, "Kay");
		Host.Step();
		Click("Update Last Name");
		// Host.Reset stands for a restart; the saved edit is still read back, and only ReLoad Dd
		// brings back the resource values.
		Host.Reset();
		var c = Demo<EzTextUpdate>();
		Assert.Equal("Kay", c.arrayOfGuiLastName[1]);
		Click("ReLoad Dd");
		Assert.Equal("Turing", c.arrayOfGuiLastName[1]);
		Assert.Equal("Ada|Alan|Grace|Edsger|Barbara", Grid());
	}

	[Fact]
	public void D7_NumbersUpdateSavesTheInt()
	{
		Demo<EzNumbersUpdate>();
		Click("23");
		Host.Type("77");
		Host.Step();
		Click("Update Int");
		Assert.Equal("10|77|31|42", Grid());
		Assert.Equal("77", Cell("numbers", 2, 3));
	}

	[Fact]
	public void NumbersUpdateRefusesAnEntryThatIsNoNumber()
	{
		Demo<EzNumbersUpdate>();
		Click("31");
		Host.Type("abc");
		Host.Step();
		Click("Update Int");
		Host.Type(300, 95, "three");
		Host.Step();
		Click("Update Float");
		// Each refused entry logs exactly one line, so two refusals give exactly these two entries
		// and nothing else.
		Assert.Equal(new[] { "Could not update the cell.", "Could not update the cell." }, Host.Logs);
		// A refused entry writes no file, and the grid keeps the original numbers.
		Assert.False(File.Exists(Path.Combine(Application.persistentDataPath, "numbers.txt")));
		Assert.Equal("10|23|31|42", Grid());
	}

	[Fact]
	public void D8_BoolUpdateSavesTheToggledLevel()
	{
		Demo<EzBoolUpdate>();
		Click("Level 2");
		// The click at (300, 35) flips the level toggle before the update.
		Host.ClickAt(300, 35);
		Host.Step();
		Assert.True(Host.Click("Update Level"));
		Host.Step();
		Assert.True(Shown("Update worked fine"));
		Assert.Equal("True", Cell("levels", 2, 3));
	}

	[Fact]
	public void AKeyThatNamesNoCellTakesTheCouldNotUpdateBranch()
	{
		var c = Demo<EzBoolUpdate>();
		// The key's row number is changed so it names no row, which sends the update down its
		// failure branch.
		c.arrayOfBoolKey[1] = "9:Unlocked";
		Click("Level 2");
		Assert.True(Host.Click("Update Level"));
		Host.Step();
		Assert.True(Shown("Update Fucked up"));
		var levels = Resources.Load<TextAsset>("levels");
		// Called directly, a missing column name and a missing source row both return false, and
		// neither call writes a file.
		Assert.False(UniDDatabaseCs.UpdateCell(levels, "1:Nope", true));
		Assert.False(UniDDatabaseCs.UpdateCellTexture(levels, "1:Level", levels, "7:Level"));
		Assert.False(File.Exists(Path.Combine(Application.persistentDataPath, "levels.txt")));
	}

	[Fact]
	public void D9_TextureAndSoundUpdateCopiesTheChosenRow()
	{
		Demo<EzTextureAndSoundUpdate>();
		Click("face");
		Click("cat");
		// Choosing a row closes the grid, so no SelectionGrid is left drawn.
		Assert.True(Shown("cat") && !Host.Drawn.Any(d => d.Kind == "SelectionGrid"));
		Assert.Equal("cat", Cell("player", 1, 3));
		Assert.Equal("cat_clip", Cell("player", 1, 4));
	}

	[Fact]
	public void D10_PrefabUpdateRespawnsThePlayer()
	{
		Demo<EzPrefabUpdate>();
		Assert.Equal("robot(Clone)", GameObject.FindWithTag("Player").name);
		Click("face");
		Click("dog");
		// The old player is replaced rather than joined, so exactly one object carries the Player
		// tag.
		Assert.Equal("cylinder(Clone)", GameObject.FindGameObjectsWithTag("Player").Single().name);
		Assert.Equal("dog", Cell("player", 1, 3));
		Assert.Equal("cylinder", Cell("player", 1, 5));
	}

	[Fact]
	public void UpdatesCopyTheChosenRowUnderASearchAndDrawNothingWithNoMainRow()
	{
		Contains<EzTextureAndSoundUpdate>("c");
		Click("face");
		Click("cat");
		Assert.Equal("cat_clip", Cell("player", 1, 4));
		// The saved player table is reset here, so the second half starts again from the robot
		// player.
		UniDDatabaseCs.ResetDdatabaseToFactoryDefault(Resources.Load<TextAsset>("player"));
		Contains<EzPrefabUpdate>("c");
		Assert.Equal("robot(Clone)", GameObject.FindWithTag("Player").name);
		Click("face");
		Click("cat");
		Assert.Equal("capsule(Clone)", GameObject.FindGameObjectsWithTag("Player").Single().name);
		Contains<EzTextureAndSoundUpdate>("o");
		Contains<EzPrefabUpdate>("o");
		// A search with pattern "o" must neither log an exception nor draw the face button.
		Assert.False(Failed() || Shown("face"));
	}

	/// <summary>Runs frames until done; downloads end in real time, so each frame also waits a little.</summary>
	static void StepUntil(Func<bool> done)
	{
		// Gives up after 1000 frames, about two seconds of sleeping, and the assertion that
		// follows then fails the test.
		for (int i = 0; i < 1000 && !done(); i++) { Host.Step(); System.Threading.Thread.Sleep(2); }
		Assert.True(done());
	}

	[Fact]
	public void D11_WebShowDownloadsThenShows()
	{
		var c = Demo<AlphabetTextureAndSoundCs>();
		StepUntil(() => Shown("Next"));
		Assert.True(Shown("Texture Name=apple", "AudioClip Name=apple_clip", "0/2"));
		Click("Next");
		Assert.True(Shown("ball", "Texture Name=ball", "AudioClip Name=ball_clip", "1/2"));
		Assert.Equal("ball_clip", c.GetComponent<AudioSource>().clip.name);
	}

	[Fact]
	public void D12_ConvertedWebShowDownloadsThenShows()
	{
		var c = Demo<AlphabetTextureAndSound>();
		StepUntil(() => c.finishedTextureDownload && c.finishedAudioClipDownload);
		// One more frame lets the demo react to both finished flags before anything is checked.
		Host.Step();
		// Textures come back in row order, whatever order their downloads finished in.
		Assert.Equal(new[] { "apple", "ball", "cat" }, c.arrayOfTextures.Select(t => t.name));
		Assert.True(Shown("apple", "AudioClip Name=apple_clip", "0/2"));
		Click("Next");
		Assert.True(Shown("ball", "1/2"));
		Assert.True(c.GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void AMissingDownloadKeepsTheWebShowClosed()
	{
		Scenes.StartDemo("AlphabetTextureAndSoundCs");
		var c = Host.Find("AlphabetTextureAndSoundCs").GetComponent<AlphabetTextureAndSoundCs>();
		// The third texture's file name is replaced with one that cannot be fetched, so only that
		// download fails.
		c.ddatabase = new TextAsset("web", Resources.Load<TextAsset>("web").text.Replace("cat.png", "nothing.png"));
		Host.Step();
		// Waits only for the downloads that can succeed; ten more frames then show that the failed
		// slot stays null and Next is never drawn.
		StepUntil(() => c.arrayOfTextures[1] && c.arrayOfAudioClips.All(a => a));
		Host.Step(10);
		Assert.Null(c.arrayOfTextures[2]);
		Assert.False(Shown("Next"));
	}

	[Fact]
	public void D13_CarIdlesAndItsPitchFollowsTheSpeed()
	{
		var car = Demo<CarMotionAudio_UniDDatabase>("Car_1");
		Assert.True(car.locomotionAudioSource.isPlaying && car.locomotionAudioSource.clip.name == "engine_idle");
		Assert.True(car.skidAudioSource.isPlaying && car.skidAudioSource.loop && car.skidAudioSource.volume == 0);
		Velocity("5", "0");
		// Speed 5 must give pitch 1.25, and speed 30 pitch 1.5, each to three decimals.
		Assert.Equal(1.25f, car.locomotionAudioSource.pitch, 3);
		Velocity("30", "0");
		Assert.Equal(1.5f, car.locomotionAudioSource.pitch, 3);
	}

	[Fact]
	public void SkidVolumeRisesWhileADrivingKeyIsHeldAndTheCarSlides()
	{
		var skid = Demo<CarMotionAudio_UniDDatabase>("Car_1").skidAudioSource;
		// Six idle frames run before the key goes down.
		Host.Step(6);
		Host.KeyDown(KeyCode.W);
		Velocity("20", "0");
		// At slip 0 the skid stays silent even with W held.
		Assert.Equal(0f, skid.volume);
		Velocity("40", "15");
		// Speed 40 with slip 15 gives volume 0.6, and that volume holds for five frames while W
		// stays down.
		Assert.Equal(0.6f, skid.volume, 3);
		Host.Step(5);
		Assert.Equal(0.6f, skid.volume, 3);
		Host.KeyUp(KeyCode.W);
		Host.Step(19);
		// Nineteen frames after W is released, the volume is back at zero.
		Assert.Equal(0f, skid.volume);
	}

	[Fact]
	public void CrossfadeHandsThePitchToTheOtherSourceAndBack()
	{
		var car = Demo<CarMotionAudio_UniDDatabase>("Car_1");
		AudioSource locomotion = car.locomotionAudioSource, other = car.crossFadeAudioSource;
		StepUntil(() => other.isPlaying);
		// The second source starts when the first has played between 10 and 10.1 seconds.
		Assert.InRange(locomotion.time, 10.0f, 10.1f);
		Velocity("10", "0");
		Assert.Equal(1.5f, other.pitch, 3);
		// During the crossfade the speed pitch goes to the playing second source, and the first
		// one stays at 1.
		Assert.Equal(1f, locomotion.pitch);
		Velocity("0", "0");
		// Once the first source has looped back near its start, it takes the speed pitch again.
		StepUntil(() => locomotion.time < 0.5f);
		Velocity("10", "0");
		Assert.Equal(1.5f, locomotion.pitch, 3);
		Assert.True(locomotion.volume > 0 && other.isPlaying);
	}

	[Fact]
	public void CrossfadeOfAShortClipStopsTheFadeStillRunning()
	{
		Scenes.StartDemo("CarMotionAudio_UniDDatabase");
		var car = Host.Find("Car_1").GetComponent<CarMotionAudio_UniDDatabase>();
		// A different, shorter clip replaces the idle clip, so the crossfade is reached early in
		// that clip.
		car.ddatabase = new TextAsset("cars", Resources.Load<TextAsset>("cars").text.Replace("engine_idle", "hello"));
		Host.Step();
		StepUntil(() => car.crossFadeAudioSource.isPlaying);
		StepUntil(() => car.locomotionAudioSource.time < 0.1f);
		// Starting from v = 0, the first source's volume must never fall from one frame to the
		// next until it has played 0.3 seconds.
		for (float v = 0; car.locomotionAudioSource.time < 0.3f; v = car.locomotionAudioSource.volume)
		{
			Host.Step();
			Assert.True(car.locomotionAudioSource.volume >= v);
		}
	}

	[Fact]
	public void D14_RenderQueueOfTheRendererOrOfEachChild()
	{
		Demo<SetRenderQueue>("Water");
		// The object's own material gets queue 3100, and each child's material gets 3200.
		Assert.Equal(3100, Host.Find("Water").GetComponent<Renderer>().sharedMaterial.renderQueue);
		Assert.Equal(3200, Host.Find("GlassLeft").GetComponent<Renderer>().sharedMaterial.renderQueue);
		Assert.Equal(3200, Host.Find("GlassRight").GetComponent<Renderer>().sharedMaterial.renderQueue);
	}

	[Fact]
	public void AChildWithNoRendererIsPassedOver()
	{
		// Builds a scene with one child that has no Renderer and one that does, with
		// applyToChildren on.
		Host.SetScenes(("RenderQueue", () =>
		{
			var glass = new GameObject("Glass");
			new GameObject("Label").transform.parent = glass.transform;
			var pane = new GameObject("Pane");
			pane.AddComponent<Renderer>().sharedMaterial = new Material("pane");
			pane.transform.parent = glass.transform;
			var q = glass.AddComponent<SetRenderQueue>();
			q.applyToChildren = true;
			q.queue = 3200;
		}));
		Host.LoadLevel(0);
		// The child without a renderer is skipped, and the other child still gets queue 3200.
		Assert.Equal(3200, Host.Find("Pane").GetComponent<Renderer>().sharedMaterial.renderQueue);
	}

	[Theory]
	[InlineData(TypeOfOperation.All, 0, 0, "1 2 3 4 5")]
	[InlineData(TypeOfOperation.Equals, 3, 3, "3")]
	[InlineData(TypeOfOperation.Greater, 3, 3, "4 5")]
	[InlineData(TypeOfOperation.GreaterThanOrEqual, 3, 3, "3 4 5")]
	[InlineData(TypeOfOperation.LessThan, 3, 3, "1 2")]
	[InlineData(TypeOfOperation.LessThanOrEqual, 3, 3, "1 2 3")]
	[InlineData(TypeOfOperation.Between, 2, 4, "2 3 4")]
	[InlineData(TypeOfOperation.Between, 4, 2, "")]
	public void SearchOperationsPickRowsByKey(TypeOfOperation operation, int lower, int upper, string keys)
	{
		var people = Resources.Load<TextAsset>("people");
		// Equal bounds call the single-key search and different bounds call the between search;
		// reversed bounds 4 and 2 select no key at all.
		var found = lower == upper
			? UniDDatabaseCs.GetArrayOfDdKeyInColumnByKey(people, "FirstName", operation, lower)
			: UniDDatabaseCs.GetArrayOfDdKeyInColumnBetweenKey(people, "FirstName", operation, lower, upper);
		// Each found key starts with its row number before ':', and that number is what gets
		// compared.
		Assert.Equal(keys, string.Join(" ", found.Select(k => k.Split(':')[0])));
	}

	[Fact]
	public void ContainsPicksRowsByTheCellsTextAndANumberByItsText()
	{
		var people = Resources.Load<TextAsset>("people");
		var numbers = Resources.Load<TextAsset>("numbers");
		Assert.Equal(new[] { "Lovelace", "Liskov" }, UniDDatabaseCs.GetArrayOfTextInColumnByPattern(people, "LastName", TypeOfOperation.Contains, "ov"));
		// Contains on numbers matches their text: 3 finds 23 and 31 but not 10 or 42.
		Assert.Equal(new[] { 23, 31 }, UniDDatabaseCs.GetArrayOfIntInColumnByPattern(numbers, "IntInput", TypeOfOperation.Contains, 3));
		Assert.Equal(new[] { 2.25f }, UniDDatabaseCs.GetArrayOfFloatInColumnByPattern(numbers, "FloatInput", TypeOfOperation.Contains, 2.25f));
		// A column name the table lacks gives null, not an empty array.
		Assert.Null(UniDDatabaseCs.GetArrayOfTextInColumn(people, "Nickname"));
	}
}
