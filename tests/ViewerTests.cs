/*
 * Drives the anatomy viewer's scenes through Scenes.StartViewer, after storing the language under
 * PlayerPrefs key "line" when a test asks for one. Tests check renderer materials and enabled
 * flags, colliders, drawn controls and static fields on the viewer's components. World positions
 * become screen points through Camera.main, and the mouse, touch and key sequences move forward
 * one frame at a time. The theories run every row of Systems through the click cycle and through
 * search values 1 and 2.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The viewer's jobs V1–V16 through its scenes as the start builds them, then the rules they rest on.</summary>
public class ViewerTests : EngineTest
{
	static void Open(int scene, string lang = null)
	{
		// The language has to be stored before the start, because the scene reads it when it
		// loads.
		if (lang != null) PlayerPrefs.SetString("line", lang);
		Scenes.StartViewer(scene);
		Host.Step(2);
	}

	static GameObject O(string name) => Host.Find(name);
	static Renderer R(string name) => O(name).GetComponent<Renderer>();
	/// <summary>
	/// Unity appends " (Instance)" to a material it has copied for one renderer, so stripping it
	/// lets copies compare by their asset name.
	/// </summary>
	static string Mat(string name) => R(name).sharedMaterial.name.Replace(" (Instance)", "");
	static bool XRay(string name) => Mat(name).StartsWith("xray");
	static bool Shown(string text) => Host.Drawn.Any(c => c.Text == text);
	/// <summary>
	/// WorldToScreenPoint returns a Vector3; its depth is dropped when converted to Vector2.
	/// </summary>
	static Vector2 At(string name) => Camera.main.WorldToScreenPoint(O(name).transform.position);
	/// <summary>The point whose probe (10 px left of the finger, 70 * dsm above it) falls on the part.</summary>
	static Vector2 Probe(string name) => At(name) + new Vector2(10, -70 * onScreenControl.dsm);

	/// <summary>
	/// The button is held for the given number of frames; the tests pass 70 for a long tap.
	/// </summary>
	static void Press(Vector2 p, int frames = 1)
	{
		Host.MouseMove(p.x, p.y);
		Host.Step();
		Host.MouseDown();
		Host.Step(frames);
		Host.MouseUp();
		Host.Step();
	}

	/// <summary>
	/// The first point is where the button goes down and each later point takes one frame; an empty
	/// array throws.
	/// </summary>
	static void Drag(params Vector2[] points)
	{
		Host.MouseMove(points[0].x, points[0].y);
		Host.Step();
		Host.MouseDown();
		Host.Step();
		foreach (var p in points.Skip(1)) { Host.MouseMove(p.x, p.y); Host.Step(); }
		Host.MouseUp();
		Host.Step();
	}

	/// <summary>
	/// Five more frames after Click give the wait notice time to clear, which V4 shows takes four
	/// frames.
	/// </summary>
	static void ClickWait(string text) { Click(text); Host.Step(5); }

	[Fact]
	public void V1_SecondSerialScreenSavesTheEntryAndStays()
	{
		var cwd = Directory.GetCurrentDirectory();
		Directory.CreateDirectory(Dir);
		// The current directory is process-wide, so it is moved to the test's folder for this
		// screen's save file and restored in finally.
		Directory.SetCurrentDirectory(Dir);
		try
		{
			Host.SetScenes(("loader2", () => new GameObject("loader").AddComponent<loaderbotao2>()), ("menu", () => { }));
			Host.LoadLevel(0);
			Host.Step();
			// The prompt is matched exactly as drawn, special characters included.
			Assert.True(Shown("insira aqui seu n\uFFFDmero de s\uFFFDrie"));
			Assert.True(Host.Type("000-000-000"));
			Host.Step();
			Click("entre");
			Assert.Equal("000-000-000", File.ReadAllText(Path.Combine(Dir, "loader.bio")).Trim());
			Assert.Equal(0, Application.loadedLevel);
		}
		finally { Directory.SetCurrentDirectory(cwd); }
	}

	[Fact]
	public void V2_MenuLoadsTheModelsInTheSavedLanguage()
	{
		Open(1, "us");
		Assert.True(Shown("For educational use only."));
		Assert.True(Shown("By going on you accept the terms."));
		Assert.True(Shown("usuário"));
		Click("ossos");
		Assert.Equal("pe-ossos-v2", Application.loadedLevelName);
		// The menu is loaded again before the second choice, since the first choice left the menu
		// scene.
		Host.LoadLevel(1);
		Host.Step();
		Click("completo");
		Assert.Equal("pe-completo-v2", Application.loadedLevelName);
		// The wait component returns to level 1 after one frame.
		new GameObject("aguarde").AddComponent<aguarde>();
		Host.Step();
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void V3_SkinCyclesXRayHiddenCutFull()
	{
		Open(3);
		// The label's prefix shows which state the next click brings: ":: " x-ray, " : " hidden,
		// three spaces cut, "::: " full.
		Click(":: Pele");
		Assert.True(XRay("pele 1") && XRay("cauda 2") && XRay("pelos 1"));
		Click(" : Pele");
		Assert.False(R("pele 1").enabled || R("pelos 2").enabled);
		Click("   Pele");
		Assert.True(R("pele 1").enabled && R("cauda 1").enabled);
		// In cut state the skin shows the Brazilian cut texture and collider, while the US cut
		// collider stays off.
		Assert.Equal("pele corte br", R("pele 2").sharedMaterial.mainTexture.name);
		Assert.True(O("cortebr 1").GetComponent<Collider>().enabled);
		Assert.False(O("corteus 1").GetComponent<Collider>().enabled);
		Click("::: Pele");
		Assert.Equal("pele", Mat("pele 1"));
		Assert.Null(R("pele 1").sharedMaterial.mainTexture);
		Assert.False(O("cortebr 1").GetComponent<Collider>().enabled);
		// Setting the static search field to 1 from outside x-rays the skin and moves the label to
		// its hide step.
		botaoPele.search = 1;
		Host.Step(2);
		Assert.True(XRay("pele 2"));
		Assert.True(Shown(" : Pele"));
	}

	[Fact]
	public void V4_SystemButtonRestoresWithWaitNoticeThenXRaysAndHides()
	{
		Open(3);
		Assert.False(R("venoso 1").enabled);
		Click("   Circulatório");
		Assert.True(Shown("Aguarde | Wait"));
		// The notice is gone four frames later, and the restored parts come back with their own
		// material and collider.
		Host.Step(4);
		Assert.False(Shown("Aguarde | Wait"));
		Assert.True(R("arterial 2").enabled && O("arterial 2").GetComponent<Collider>().enabled);
		Assert.Equal("arterial", Mat("arterial 2"));
		Click(":: Pele");
		Click(":: Circulatório");
		Assert.True(XRay("venoso 1") && XRay("coracao 2"));
		Click(" : Circulatório");
		Assert.False(R("coracao 1").enabled);
		Assert.True(Shown("   Circulatório"));
	}

	[Fact]
	public void V5_RemoveAllXRaysThenHidesAndToggles()
	{
		Open(3);
		Click("remover");
		Assert.True(XRay("pele 1") && XRay("osso 1") && XRay("pulmao 1"));
		Assert.False(R("musculo1 1").enabled);
		Click("remover");
		Assert.False(R("osso 1").enabled || R("pulmao 1").enabled || R("cerebro 2").enabled);
		Click("legendas");
		// Clicking legendas sets R1f to 0, and rotação sets it back to 1.
		Assert.Equal(0, botaoRemoveTudo.R1f);
		Click("rotação");
		Assert.Equal(1, botaoRemoveTudo.R1f);
	}

	[Fact]
	public void V6_SearchKeepsThePartAndThePlaneClearsIt()
	{
		Open(3);
		// Typing a part's name keeps that part with its own material and x-rays all others, across
		// several systems.
		Assert.True(Host.Type("pulmao 2"));
		Host.Step(3);
		Assert.Equal("pulmao", Mat("pulmao 2"));
		Assert.True(R("pulmao 2").enabled);
		Assert.True(XRay("pulmao 1") && XRay("pele 1") && XRay("osso 2") && XRay("venoso 1"));
		Assert.True(R("plano de busca").enabled);
		Assert.False(Shown("cima"));
		Press(At("osso 1"));
		// The tap clears the search term at once; the plane goes and the camera controls return
		// one frame later.
		Assert.Equal("", mysearchV2.anatomySearchTerm);
		Host.Step();
		Assert.False(R("plano de busca").enabled);
		Assert.True(Shown("cima"));
	}

	[Fact]
	public void V7_ProbeTapDoubleTapAndLongTapPickParts()
	{
		Open(3);
		Click("legendas");
		Host.MouseMove(900, 20);
		Host.Step();
		Host.MouseDown();
		Host.Step();
		Host.MouseMove(900, 40);
		// Moving where no part lies leaves the caption empty.
		Host.Step();
		Assert.Equal("", legendav2.legenda2);
		// The finger is placed so the offset probe falls on the part; its caption shows and it
		// takes the rollover material.
		Host.MouseMove(Probe("osso 2").x, Probe("osso 2").y);
		Host.Step();
		Assert.Equal("osso 2", legendav2.legenda2);
		Assert.Equal("rollover", Mat("osso 2"));
		Host.MouseMove(900, 40);
		Host.Step();
		Host.MouseUp();
		Host.Step();
		// Releasing away from the part clears the caption and brings back the part's own material.
		Assert.Equal("", legendav2.legenda2);
		Assert.Equal("osso", Mat("osso 2"));
		Assert.DoesNotContain(Host.Logs, l => l.Contains("Exception"));
		Press(At("osso 1"));
		Assert.True(Shown("marcador") && Shown("osso 1"));
		// The second tap on the same part makes it the pan target; after 200 frames the pivot has
		// reached it and movement has stopped.
		Press(At("osso 1"));
		Assert.Same(O("osso 1"), CubePan.alvo);
		Host.Step(200);
		Assert.True(Vector3.Distance(O("pivot").transform.position, O("osso 1").transform.position) < 0.01f);
		Assert.Equal(0, Convert.ToInt32(CubePan.movimento));
		// Holding for 70 frames selects the part: its tag becomes "select" and its material
		// "selecionado".
		Press(At("pele 2"), 70);
		Assert.Equal("select", O("pele 2").tag);
		Assert.Equal("selecionado", Mat("pele 2"));
		Click("excluir");
		Assert.False(R("pele 2").enabled || O("pele 2").GetComponent<Collider>().enabled);
		// Including the part again restores its renderer, its original tag and its material.
		Click("incluir");
		Assert.True(R("pele 2").enabled);
		Assert.Equal("pele", O("pele 2").tag);
		Assert.Equal("pele", Mat("pele 2"));
	}

	[Fact]
	public void V7_BoneCaptionsUnderTheMouseTintAndTakeTheTarget()
	{
		Open(2, "us");
		var white = R("osso 1").material.color;
		Host.MouseMove(At("osso 1").x, At("osso 1").y);
		Host.Step();
		// In this scene the caption follows the mouse with no probe offset, and the bone under it
		// turns red.
		Assert.Equal("bone 1", legendav2.legenda2);
		Assert.Equal(Color.red, R("osso 1").material.color);
		// The caption's x matches the part's screen x to two decimals.
		Assert.Equal(At("osso 1").x, Host.Drawn.First(c => c.Kind == "GUIText" && c.Text == "nada2").Rect.x, 2);
		display.cu = "exibido";
		Host.Step();
		Assert.True(Shown("exibido"));
		Press(At("osso 1"));
		Assert.Equal("1", CubePan.cv);
		Press(At("osso 1"));
		Assert.Equal("alvo", O("osso 1").tag);
		Assert.Same(O("osso 1"), CubePan.alvo);
		Host.MouseMove(0, 0);
		Host.Step();
		Assert.Equal("", legendav2.legenda2);
		// Moving away from the bone clears the caption and brings back the color read before the
		// test.
		Assert.Equal(white, R("osso 1").material.color);
	}

	[Fact]
	public void V8_CameraOrbitsZoomsTurnsAndHidesItsControls()
	{
		Open(3);
		var yaw = OrbitCam.YawAngle;
		Drag(new Vector2(500, 300), new Vector2(520, 300), new Vector2(560, 300));
		Assert.True(OrbitCam.YawAngle > yaw);
		Host.Step(120);
		yaw = OrbitCam.YawAngle;
		// Two touches moving the same way turn the camera like a one-finger drag.
		Host.SetTouches(new Vector2(400, 300), new Vector2(600, 300));
		Host.Step();
		Host.SetTouches(new Vector2(430, 300), new Vector2(630, 300));
		Host.Step(2);
		Assert.True(OrbitCam.YawAngle > yaw);
		Host.Step(120);
		// Touches spreading from 200 to 400 pixels apart zoom in, which raises dist.
		Host.SetTouches(new Vector2(300, 300), new Vector2(700, 300));
		Host.Step(30);
		Host.SetTouches();
		Host.Step();
		Assert.True(OrbitCam.dist > -10);
		Host.Step(120);
		var dist = OrbitCam.dist;
		Host.Scroll(-1);
		Host.Step(10);
		Assert.True(OrbitCam.dist < dist);
		yaw = OrbitCam.YawAngle;
		Assert.True(Host.Hold("girar direita"));
		Host.Step(10);
		Host.Release();
		Host.Step();
		// Holding the turn button for ten frames adds more than 4 degrees of yaw.
		Assert.True(OrbitCam.YawAngle > yaw + 4);
		Host.ClickAt(672, 20);
		Host.Step(2);
		Assert.Equal(1, botaoRotate.rotate);
		yaw = OrbitCam.YawAngle;
		Host.Step(60);
		// With auto-rotate on, sixty frames lower the yaw by 8 degrees, to one decimal.
		Assert.Equal(yaw - 8, OrbitCam.YawAngle, 1);
		Click("icone0");
		Click("icone1");
		Assert.True(Shown("icone2"));
		Click(">>");
		Assert.False(Shown("cima") || Shown(":: Pele"));
		Click("<<");
		Assert.True(Shown("cima"));
		// The Menu key hides the controls; dsm is screen width plus height over 1350, so 1792 /
		// 1350, about 1.33.
		Host.KeyDown(KeyCode.Menu); Host.Step(); Host.KeyUp(KeyCode.Menu); Host.Step(3);
		Assert.Equal(0, onScreenControl.showControls);
		Assert.Equal((1024 + 768) / 1350f, onScreenControl.dsm);
		Assert.Same(O("pivot").transform, MouseOrbitPan.mytarget);
		Host.KeyDown(KeyCode.Menu); Host.Step(); Host.KeyUp(KeyCode.Menu); Host.Step(3);
		var y = O("pivot").transform.position.y;
		Assert.True(Host.Hold("cima"));
		Host.Step(10);
		Host.Release();
		// Holding "cima" for ten frames lowers the pivot.
		Assert.True(O("pivot").transform.position.y < y);
		Host.Reset();
		new GameObject("tela").AddComponent<indepedent_screen>();
		Host.Step();
		// The GUI matrix scales an 800 by 600 layout to the 1024 by 768 screen, which maps (1, 1,
		// 1) to (1.28, 1.28, 1).
		Assert.Equal(new Vector3(1024 / 800f, 768 / 600f, 1), GUI.matrix.MultiplyPoint(new Vector3(1, 1, 1)));
	}

	[Fact]
	public void V9_CutsAndLanguageTextures()
	{
		Open(3);
		Click("0");
		// Cut "0" turns on the Brazilian cut collider and leaves the US one off; cut "1" turns the
		// Brazilian one off again.
		Assert.True(O("cortebr 2").GetComponent<Collider>().enabled);
		Assert.False(O("corteus 2").GetComponent<Collider>().enabled);
		Click("1");
		Assert.False(O("cortebr 2").GetComponent<Collider>().enabled);
		Assert.Equal("corte normal", R("corte").material.mainTexture.name);
		Assert.Equal("titulo br", R("titulo").material.mainTexture.name);
		Assert.Equal("diafragma certo", R("diafragma 1").material.mainTexture.name);
		Assert.Equal("diafragma relevo", R("diafragma 1").material.GetTexture("_BumpMap").name);
		// Changing the language field swaps the cut and title textures on the next frame.
		idioma.cq = "sp";
		Host.Step();
		Assert.Equal("corte sp", R("corte").material.mainTexture.name);
		Assert.Equal("titulo sp", R("titulo").material.mainTexture.name);
	}

	[Fact]
	public void V10_MaleAndFemaleSwapPlaces()
	{
		Open(3);
		// The hidden model is parked at (0, -2000, 1000), and choosing the other model swaps the
		// two positions.
		Assert.Equal(new Vector3(0, -2000, 1000), O("fêmea").transform.position);
		Click("femea");
		Assert.Equal(Vector3.zero, O("fêmea").transform.position);
		Assert.Equal(new Vector3(0, -2000, 1000), O("macho").transform.position);
		Click("macho");
		Assert.Equal(Vector3.zero, O("macho").transform.position);
	}

	[Fact]
	public void V11_BackgroundCyclesNightAndDay()
	{
		Open(3);
		var cam = Camera.main;
		// Each click at (515, 20) moves the background one step further; after four clicks it is
		// light, the planes are hidden and the button reads "noite".
		Host.ClickAt(515, 20);
		Host.Step(2);
		Assert.Equal(new Color(0.05f, 0.05f, 0.05f, 1), cam.backgroundColor);
		Assert.False(R("base").enabled);
		Host.ClickAt(515, 20);
		Host.Step(2);
		Assert.True(R("base").enabled && R("planos01 1").enabled && R("planos02 2").enabled);
		Host.ClickAt(515, 20);
		Host.Step(2);
		Assert.Equal(0, botaoSkybox.claro);
		Host.ClickAt(515, 20);
		Host.Step(2);
		Assert.Equal(new Color(0.9f, 0.9f, 0.9f, 1), cam.backgroundColor);
		Assert.False(R("planos01 1").enabled || R("planos02 2").enabled);
		Assert.True(Shown("noite"));
	}

	[Fact]
	public void V12_DetailFollowsTheFrameRateUntilSetByHand()
	{
		Open(3);
		Host.Step(40);
		// At the host's default frame time, forty frames show 60.00.
		Assert.Equal("Framerate:60.00", Host.Drawn.First(c => c.Kind == "GUIText" && c.Text.StartsWith("Framerate")).Text);
		Assert.Equal(1, botaoHighpoly.hpoly);
		Click("A");
		Assert.Equal(0, botaoHighpoly.hpoly);
		Click("q");
		Assert.Equal(1, botaoHighpoly.hpoly);
		// "Q" hands detail back to the frame rate, so at 5 frames per second detail drops to 0.
		Click("Q");
		Host.DeltaTime = 1 / 5f;
		Host.Step(10);
		Assert.Equal(5, framerate.framerate2);
		Assert.Equal(0, botaoHighpoly.hpoly);
	}

	[Fact]
	public void V13_HelpOpensTheLanguagesPictureAndLinks()
	{
		Open(3);
		Click("?");
		Assert.True(Shown("ajuda br"));
		Click("tutorial");
		Click("website");
		Click("comunique um erro");
		// Each link is opened once, in click order.
		Assert.Equal(new[] { "http://anatomyapps.example/br/tutorial-aplicativos-de-anatomia-versao-mobile/", "http://www.anatomyapps-br.example/", "http://anatomyapps.example/br/reportar-um-erro/" }, Host.OpenedUrls);
		Click("voltar");
		Assert.False(Shown("ajuda br"));
	}

	[Fact]
	public void V14_ExitQuits()
	{
		Open(2);
		Click("X");
		Assert.True(Host.QuitRequested);
	}

	[Fact]
	public void V15_DontDestroySurvivesLoadsUntilSceneThree()
	{
		Open(1);
		new GameObject("fica").AddComponent<dontDestroy>();
		Host.Step();
		Host.LoadLevel(2);
		Host.Step();
		Assert.NotNull(O("fica"));
		Host.LoadLevel(3);
		Host.Step();
		// The kept object survives loading scene 2 but is gone after scene 3 loads.
		Assert.Null(O("fica"));
	}

	[Fact]
	public void V16_ListenerLogsTheDrag()
	{
		Open(2);
		Drag(new Vector2(100, 50), new Vector2(110, 50));
		Assert.Contains("A drag event with 1 finger(s) has been detected", Host.Logs);
		// Moving from (100, 50) to (110, 50) logs the finger count and both points.
		Assert.Contains("user is dragging on screen from (100.0, 50.0, 0.0) to (110.0, 50.0)", Host.Logs);
	}

	// ---- the rules the jobs rest on ----

	public static readonly TheoryData<string, string, string> Systems = new TheoryData<string, string, string>
	{
		{ "botaoMusculatura", "Muscular", "musculo1 musculo2 musculo3" },
		{ "botaoOssos", "Esqueleto", "osso cartilagem dentes" },
		{ "botaoCirculacao", "Circulatório", "venoso arterial coracao" },
		{ "botaoDigestivo", "Digestório", "digestivo digestivo2 lingua figado baco pancreas cecon colon" },
		{ "botaoRespiratorio", "Respiratório", "pulmao traqueia laringe laringe2 diafragma" },
		{ "botaoNervoso", "Nervoso", "cerebro cerebelo olho nervo" },
		{ "botaoLinfatico", "Linfático", "noduloslinfaticos vasoslinfaticos gruposnodulos" },
		{ "botaoGenitalUrinario", "Reprodutor", "testiculos rins dutoeferente penis bexiga ureter vagina prostata" },
	};

	/// <summary>
	/// A system's label is the button text ending in its name; the prefix before it tells the state
	/// the next click brings.
	/// </summary>
	static string Label(string rotulo) => Host.Drawn.First(c => c.Kind == "Button" && c.Text.EndsWith(" " + rotulo)).Text;

	/// <summary>From shown, one click at a time back to shown: every part is x-ray at some step and hidden
	/// at some step, and comes back with its own material and collider.</summary>
	[Theory, MemberData(nameof(Systems))]
	public void EachSystemCyclesBackToShown(string button, string rotulo, string tags)
	{
		Open(3);
		Click(":: Pele");
		// A system that starts hidden, shown by a three-space prefix, is clicked once first so the
		// cycle starts from shown.
		if (Label(rotulo).StartsWith("   ")) ClickWait(Label(rotulo));
		var parts = tags.Split(' ').SelectMany(t => new[] { t + " 1", t + " 2" }).ToArray();
		var start = Label(rotulo);
		bool[] xray = new bool[parts.Length], hidden = new bool[parts.Length];
		// At most eight clicks; i == 0 forces the first click, because before it the label still
		// equals the start.
		for (int i = 0; i < 8 && (i == 0 || Label(rotulo) != start); i++)
		{
			ClickWait(Label(rotulo));
			// The flags accumulate, so each part only has to be x-ray at one step and hidden at
			// one step.
			for (int k = 0; k < parts.Length; k++) { xray[k] |= XRay(parts[k]); hidden[k] |= !R(parts[k]).enabled; }
		}
		Assert.Equal(start, Label(rotulo));
		Assert.All(xray, Assert.True);
		Assert.All(hidden, Assert.True);
		Assert.All(parts, p => Assert.True(R(p).enabled && !XRay(p) && O(p).GetComponent<Collider>().enabled, p));
	}

	[Theory, MemberData(nameof(Systems))]
	public void EachSystemAnswersSearchOneAndTwo(string button, string rotulo, string tags)
	{
		Open(3);
		var type = typeof(botaoPele).Assembly.GetType(button);
		// The search target is the system's second tag, taken as its " 2" part.
		var tag = tags.Split(' ')[1];
		var parts = tags.Split(' ').SelectMany(t => new[] { t + " 1", t + " 2" }).ToArray();
		searchV2.target = O(tag + " 2");
		searchV2.realtag = tag;
		type.GetField("search").SetValue(null, 1);
		Host.Step();
		Assert.All(parts.Where(p => p != tag + " 2"), p => Assert.True(XRay(p), p));
		Assert.False(XRay(tag + " 2"));
		// The component sets its search field back to 0 once it has acted.
		Assert.Equal(0, type.GetField("search").GetValue(null));
		type.GetField("search").SetValue(null, 2);
		Host.Step(2);
		// Parts whose names start with "vasos" are left out of the hidden check.
		Assert.All(parts.Where(p => !p.StartsWith("vasos")), p => Assert.False(R(p).enabled || O(p).GetComponent<Collider>().enabled, p));
		Assert.StartsWith("   ", Label(rotulo));
	}

	[Fact]
	public void AClickWhileTheSkinIsFullXRaysTheOthersAndLeavesTheSystem()
	{
		Open(3);
		Click(":::: Esqueleto");
		Assert.True(XRay("pele 1"));
		// With the skin full, clicking the skeleton x-rays the skin and hides the muscles, but the
		// skeleton keeps its own materials.
		Assert.Equal("cartilagem", Mat("cartilagem 1"));
		Assert.Equal("osso", Mat("osso 1"));
		Assert.False(R("musculo2 1").enabled);
	}

	[Fact]
	public void ASearchForACaptionNoPartHasChangesNoPart()
	{
		Open(3);
		Host.Type("nenhuma parte");
		Host.Step(3);
		// An unknown name leaves search at 0 and no target, and the camera controls stay hidden
		// behind the search plane.
		Assert.Equal(0, searchV2.search);
		Assert.Null(searchV2.target);
		Assert.Equal("pele", Mat("pele 1"));
		Assert.True(R("plano de busca").enabled);
		Assert.False(Shown("cima"));
	}

	[Fact]
	public void ASelectedPartKeepsItsMaterialThroughVoltacor()
	{
		Open(3);
		Press(At("pele 2"), 70);
		Click("legendas");
		// The drag passes the probe over the selected part and then another; only the unselected
		// part falls back to its own material.
		Drag(Probe("pele 2") + new Vector2(0, -20), Probe("pele 2"), Probe("pele 1"), new Vector2(5, 5));
		Assert.Equal("selecionado", Mat("pele 2"));
		Assert.Equal("pele", Mat("pele 1"));
	}

	[Fact]
	public void ASecondLanguageLabelsTheButtons()
	{
		Open(3, "us");
		Assert.Equal("us", idioma.cq);
		Assert.True(Shown(":: Skin") && Shown(":::: Skeleton") && Shown("   Circulatory") && Shown("subtitles"));
		Click("?");
		Assert.True(Shown("ajuda us") && Shown("back") && Shown("Report an error/bug"));
		Press(At("pele 1"), 70);
		// The long tap shows the hide button in the second language too.
		Assert.True(Shown("hide"));
	}

	[Fact]
	public void TheCameraZoomStaysWithinItsBounds()
	{
		Open(3);
		Host.Scroll(100);
		Host.Step(60);
		// A large scroll either way stops dist at -0.5 or at -15.
		Assert.Equal(-0.5f, OrbitCam.dist);
		Host.Scroll(-200);
		Host.Step(60);
		Assert.Equal(-15f, OrbitCam.dist);
	}

	[Fact]
	public void CubePanPansWithinItsBounds()
	{
		Open(2);
		Press(At("osso 2"));
		Assert.Equal("1", CubePan.cv);
		Click("legendas");
		Drag(new Vector2(900, 700), new Vector2(100, 100), new Vector2(-900, -900));
		var p = O("pivot").transform.position;
		// Dragging far past each corner stops the pivot at (2, 4) one way and at (-3, -7) the
		// other.
		Assert.Equal((2f, 4f), (p.x, p.y));
		Drag(new Vector2(100, 100), new Vector2(900, 700), new Vector2(2000, 2000), new Vector2(3000, 3000));
		p = O("pivot").transform.position;
		Assert.Equal((-3f, -7f), (p.x, p.y));
	}
}
