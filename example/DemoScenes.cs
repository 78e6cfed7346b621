/*
 * Registers the demo scenes and three console commands in the shared Scenes tables; the static
 * constructor calls AddDemoScenes and Program later starts one demo by its key. Each demo entry is
 * a builder that runs only when its scene loads. It creates an object named after the component
 * through Demo<T>, optionally adds an AudioSource, and fills in a loaded table and its indexes.
 * The commands look at whatever Host.Objects holds when they run, so they can be typed in any
 * scene.
 */
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The demo scenes of part 1, one per component, named after it, with the component's
/// inspector values. The tables, pictures, clips and prefabs are the ones in Assets/Resources.
/// Commands: "velocity SPEED SLIP" sets the car's velocity in km/h, forward and sideways (the
/// engine's part, as no script drives the car); "audio" lists the audio sources; "queues" lists
/// the render queues.
/// </summary>
public static partial class Scenes
{
	/// <summary>
	/// Loads the TextAsset of that name from Resources; the names used below carry no extension.
	/// </summary>
	static TextAsset Table(string name) => Resources.Load<TextAsset>(name);

	/// <summary>A new object named after the component, carrying it.</summary>
	static T Demo<T>() where T : Component => new GameObject(typeof(T).Name).AddComponent<T>();

	/// <summary>
	/// Builds the same object as Demo&lt;T&gt; and adds an AudioSource beside the component. Three
	/// demos use it: EzTextureAndSoundSlideShow and both Alphabet demos.
	/// </summary>
	static T WithAudio<T>() where T : Component
	{
		var c = Demo<T>();
		c.gameObject.AddComponent<AudioSource>();
		return c;
	}

	/// <summary>
	/// The keys equal the component type names, which Demo&lt;T&gt; also uses as object names.
	/// Every number is a column or row index into the table loaded with it.
	/// </summary>
	static partial void AddDemoScenes()
	{
		// For example, "EzTextSlideShow" gives one object named EzTextSlideShow that reads the
		// "people" table with column indexes 3 and 4.
		Demos["EzTextSlideShow"] = () => { var c = Demo<EzTextSlideShow>(); c.ddatabase = Table("people"); c.columnFirstName = 3; c.columnLastName = 4; };
		Demos["EzNumbersSlideShow"] = () => { var c = Demo<EzNumbersSlideShow>(); c.ddatabase = Table("numbers"); c.columnInt = 3; c.columnFloat = 4; };
		Demos["EzDateAndTimeSlideShow"] = () => { var c = Demo<EzDateAndTimeSlideShow>(); c.ddatabase = Table("dates"); c.columnDate = 3; c.columnTime = 4; };
		Demos["EzTextureAndSoundSlideShow"] = () =>
		{
			var c = WithAudio<EzTextureAndSoundSlideShow>();
			c.ddatabase = Table("media"); c.columnTextures = 3; c.columnAudioClips = 4;
		};
		// Uses two tables: "chess" supplies prefab, position and rotation at indexes 3, 4 and 5,
		// and "chessnames" is read by the column header "Name" rather than by an index.
		Demos["EzPrefabSlideShow"] = () =>
		{
			var c = Demo<EzPrefabSlideShow>();
			c.ddatabase = Table("chess"); c.columnPrefab = 3; c.columnPostion = 4; c.columnRotation = 5;
			c.ddatabaseChessCubeName = Table("chessnames"); c.columnChessNameOne = "Name"; c.tagName = "ChessCube";
		};
		Demos["EzTextUpdate"] = () => { var c = Demo<EzTextUpdate>(); c.ddatabase = Table("people"); c.columnNumberOne = 3; c.columnNumberTwo = 4; };
		Demos["EzNumbersUpdate"] = () => { var c = Demo<EzNumbersUpdate>(); c.ddatabase = Table("numbers"); c.rowNumberOne = 3; c.rowNumberTwo = 4; };
		Demos["EzBoolUpdate"] = () => { var c = Demo<EzBoolUpdate>(); c.ddatabase = Table("levels"); c.rowNumberOne = 3; c.rowNumberTwo = 4; };
		// Reads two tables at once: main_ddatabase is "player" and ddatabase is "media", each with
		// its own pair of indexes.
		Demos["EzTextureAndSoundUpdate"] = () =>
		{
			var c = Demo<EzTextureAndSoundUpdate>();
			c.main_ddatabase = Table("player"); c.columnTextureOne = 3; c.columnAudioTwo = 4;
			c.ddatabase = Table("media"); c.columnNumberOne = 3; c.columnNumberTwo = 4;
		};
		Demos["EzPrefabUpdate"] = () =>
		{
			var c = Demo<EzPrefabUpdate>();
			c.main_ddatabase = Table("player"); c.rowPrefabOne = 5; c.rowTextureTwo = 3;
			c.ddatabase = Table("media"); c.rowNumberOne = 5; c.rowNumberTwo = 3;
		};
		// Both Alphabet demos read the same "web" table with indexes 3 and 4, but under different
		// field names.
		Demos["AlphabetTextureAndSoundCs"] = () => { var c = WithAudio<AlphabetTextureAndSoundCs>(); c.ddatabase = Table("web"); c.columnNumberAudioClips = 3; c.columnNumberTexture = 4; };
		Demos["AlphabetTextureAndSound"] = () => { var c = WithAudio<AlphabetTextureAndSound>(); c.ddatabase = Table("web"); c.columnNumberOne = 3; c.columnNumberTwo = 4; };
		// These two are method groups rather than lambdas, because each builds several objects.
		Demos["CarMotionAudio_UniDDatabase"] = Car;
		Demos["SetRenderQueue"] = RenderQueues;

		// Finds the car by name, so it acts only in the car demo; elsewhere it prints a message
		// and changes nothing. It needs two numbers with a dot as the decimal separator, for
		// example "velocity 36 0".
		Commands["velocity"] = a =>
		{
			var car = GameObject.Find("Car_1");
			if (!car) { Console.WriteLine("no car in this scene"); return; }
			float speed = float.Parse(a[0], CultureInfo.InvariantCulture), slip = float.Parse(a[1], CultureInfo.InvariantCulture);
			// Dividing by 3.6 turns km/h into m/s: "velocity 36 18" gives 10 m/s along forward
			// plus 5 m/s along right, in world space.
			car.GetComponent<Rigidbody>().velocity = (car.transform.forward * speed + car.transform.right * slip) / 3.6f;
		};
		// Lists every AudioSource on every object, showing "-" when no clip is set, with time,
		// volume and pitch to two decimals.
		Commands["audio"] = a =>
		{
			foreach (var o in Host.Objects)
				foreach (var s in o.GetComponents<AudioSource>())
					Console.WriteLine("  audio on " + o.name + ": " + (s.clip ? s.clip.name : "-") + (s.isPlaying ? " playing" : " stopped")
						+ string.Format(CultureInfo.InvariantCulture, " time {0:0.00} volume {1:0.00} pitch {2:0.00}", s.time, s.volume, s.pitch));
		};
		// Objects without a Renderer are skipped. In the render-queue demo this leaves out Glass
		// itself and lists only its two panes and Water.
		Commands["queues"] = a =>
		{
			foreach (var o in Host.Objects)
			{
				var r = o.GetComponent<Renderer>();
				if (r) Console.WriteLine("  queue of " + o.name + ": " + r.sharedMaterial.renderQueue);
			}
		};
	}

	/// <summary>The car Car_1 with its Rigidbody, the Skidmarks reading and the engine audio.</summary>
	static void Car()
	{
		// The tag is set to the same "Car_1" as the name; the velocity command finds the car by
		// that name.
		var car = new GameObject("Car_1") { tag = "Car_1" };
		// Rigidbody and Skidmarks are added before CarMotionAudio_UniDDatabase, so both are
		// already on the object when that component is created.
		car.AddComponent<Rigidbody>();
		car.AddComponent<Skidmarks>();
		var c = car.AddComponent<CarMotionAudio_UniDDatabase>();
		c.ddatabase = Table("cars");
		// Uses rows 3 to 6 of the "cars" table.
		c.rowNumberOne = 3; c.rowNumberTwo = 4; c.rowNumberThree = 5; c.rowNumberFour = 6;
		c.shiftGearKilometresPerHour = 20; c.maxAccelerationPitchChange = 2; c.skidmarkMaxVolume = 0.5f;
	}

	/// <summary>Water sets its own material's queue; Glass, with no renderer, sets its two children's.</summary>
	static void RenderQueues()
	{
		var water = new GameObject("Water");
		// Water has a renderer of its own, so its SetRenderQueue has a material to act on
		// directly.
		water.AddComponent<Renderer>().sharedMaterial = new Material("water");
		water.AddComponent<SetRenderQueue>().queue = 3100;
		var glass = new GameObject("Glass");
		// The materials are named in lower case after each pane, "glassleft" and "glassright".
		foreach (var side in new[] { "GlassLeft", "GlassRight" })
		{
			var pane = new GameObject(side);
			pane.AddComponent<Renderer>().sharedMaterial = new Material(side.ToLowerInvariant());
			pane.transform.parent = glass.transform;
		}
		// SetRenderQueue is added only after both panes are parented, so they are already children
		// of Glass when it is created.
		var q = glass.AddComponent<SetRenderQueue>();
		q.applyToChildren = true;
		q.queue = 3200;
	}
}
