/*
 * Adds the viewer's scenes 1 to 3 after the serial screen, which the static constructor puts at
 * index 0. Model builds scenes 2 and 3 in the same way except for the bone captions. It clears the
 * material cache first, and M then hands out one Material per name, so a part and the button field
 * set to the same name share one instance. Buttons puts every GUI component on a single object in
 * a fixed order, and Labels fills the five language captions by reflection. The camera and the
 * on-screen controls are built last and target the pivot object.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The viewer's scenes behind the serial screen: 1 the menu, 2 "pe-ossos-v2" (the bones), 3 "pe-completo-v2"
/// (the whole model). Scenes 2 and 3 hold two parts for every tag the scripts look up, laid in a grid in
/// front of the camera, each with its renderer, box collider, caption (legendav4, the part's name) and its
/// tag's own material. Textures, materials and skins are blank ones made here, named after their use.
/// </summary>
public static partial class Scenes
{
	/// <summary>Every tag of the model's parts that the scripts look up.</summary>
	public static readonly string[] PartTags = {
		"pele", "cauda", "pelos", "musculo1", "musculo2", "musculo3", "osso", "cartilagem", "dentes", "dente",
		"venoso", "arterial", "coracao", "digestivo", "digestivo2", "lingua", "figado", "baco", "pancreas", "cecon",
		"colon", "pulmao", "traqueia", "laringe", "laringe2", "diafragma", "cerebro", "cerebelo", "nervo", "olho",
		"vasoslinfaticos", "noduloslinfaticos", "gruposnodulos", "testiculos", "rins", "dutoeferente", "penis", "bexiga",
		"ureter", "vagina", "prostata", "cortebr", "corteus", "planos01", "planos02" };

	/// <summary>
	/// The order of these calls sets the indexes: menu is 1, bones is 2 and the whole model is 3.
	/// The names are what loadedLevelName reports.
	/// </summary>
	static partial void AddViewerScenes()
	{
		Viewer.Add(("menu", Menu));
		Viewer.Add(("pe-ossos-v2", () => Model(false)));
		Viewer.Add(("pe-completo-v2", () => Model(true)));
	}

	/// <summary>
	/// A 1×1 blank texture that carries only its name.
	/// </summary>
	static Texture2D Tex(string name) => new Texture2D(1, 1) { name = name };
	static GUISkin Skin(string name) => new GUISkin { name = name };
	/// <summary>
	/// Lives across scenes until Model clears it. While a scene is being built, M("pele") returns
	/// the same Material both for the "pele" parts and for botaoPele's mat.
	/// </summary>
	static readonly Dictionary<string, Material> mats = new Dictionary<string, Material>();
	/// <summary>The scene's material of that name (one per tag, and the x-ray, rollover and selection ones).</summary>
	static Material M(string name) => mats.TryGetValue(name, out var m) ? m : mats[name] = new Material(name);

	/// <summary>Scene 1: the menu.</summary>
	static void Menu()
	{
		// The agreement and the user label share this one skin.
		var skin = Skin("menu");
		var menu = new GameObject("menu");
		menu.AddComponent<BoneLevelButton>();
		menu.AddComponent<CompleteLevelButton>();
		var a = menu.AddComponent<AgreementLabels>();
		a.myskin = skin;
		// The chained assignment gives the default lines and the Br lines the same Portuguese
		// text.
		a.AgreementLine1 = a.AgreementLine1Br = "Uso somente educacional.";
		a.AgreementLine2 = a.AgreementLine2Br = "Ao continuar, você aceita os termos.";
		a.AgreementLine1Us = "For educational use only.";
		a.AgreementLine2Us = "By going on you accept the terms.";
		a.AgreementLine1Sp = "Solo para uso educativo.";
		a.AgreementLine2Sp = "Al continuar, acepta los términos.";
		a.AgreementLine1Fr = "Usage éducatif seulement.";
		a.AgreementLine2Fr = "En continuant, vous acceptez les conditions.";
		a.AgreementLine1Jp = "教育用のみ。";
		a.AgreementLine2Jp = "続けると条件に同意したことになります。";
		var u = menu.AddComponent<UserBottomLeft>();
		u.user = "usuário";
		u.myskin = skin;
	}

	/// <summary>A part of the model: a small box with its renderer, collider, caption and material.</summary>
	static GameObject Part(string name, string tag, Vector3 pos, Transform parent, string material = null)
	{
		var o = new GameObject(name) { tag = tag };
		o.transform.position = pos;
		// Boxes 0.3 wide on a 0.5 grid pitch leave a 0.2 gap between neighbours.
		o.transform.localScale = Vector3.one * 0.3f;
		// Both parents sit at the origin, so parenting does not move a part.
		if (parent) o.transform.parent = parent;
		// The material defaults to the one named after the tag.
		o.AddComponent<Renderer>().sharedMaterial = M(material ?? tag);
		o.AddComponent<BoxCollider>();
		// mysearchV2 compares this caption with the typed term, so typing "osso 2" exactly selects
		// that box.
		o.AddComponent<legendav4>().text = name;
		return o;
	}

	/// <summary>
	/// Returns a new empty array on each use, never null.
	/// </summary>
	static GameObject[] None => new GameObject[0];

	/// <summary>Scenes 2 and 3: the model, the camera and the buttons. Scene 2 captions its bones with
	/// legendaOssos; scene 3 with legendav3, and its teeth are samples (legendaAmostra).</summary>
	static void Model(bool complete)
	{
		// Without this, a reloaded scene would reuse the materials built for the previous one.
		mats.Clear();
		var pivot = new GameObject("pivot");
		pivot.AddComponent<CubePan>();
		pivot.AddComponent<MouseOrbitPan>();
		// The male and female roots are parts themselves, tagged "male" and "female", with
		// materials of the same names.
		var male = Part("macho", "male", Vector3.zero, null);
		var female = Part("fêmea", "female", Vector3.zero, null);
		// n counts parts across all tags: 45 tags with two parts each gives n from 0 to 89, and
		// the planes are the last four.
		int n = 0;
		foreach (var tag in PartTags)
			for (int i = 1; i <= 2; i++, n++)
			{
				// A grid of 10 columns at z 0, inside CubePan's pan bounds, facing the camera at z -10; the planes
				// stand behind at z 5.
				var pos = tag.StartsWith("planos") ? new Vector3(-3 + 2 * (n % 4), 0, 5) : new Vector3(-2.75f + 0.5f * (n % 10), 2 - 0.5f * (n / 10), 0);
				// vagina goes under the female root; testiculos, penis and prostata go under the
				// male root; every other part has no parent.
				var root = tag == "vagina" ? female.transform : tag == "testiculos" || tag == "penis" || tag == "prostata" ? male.transform : null;
				var p = Part(tag + " " + i, tag, pos, root);
				// The cortebr and corteus parts exist but are hidden and cannot be hit.
				if (tag == "cortebr" || tag == "corteus") { p.GetComponent<Renderer>().enabled = false; p.GetComponent<Collider>().enabled = false; }
				if (tag == "diafragma") { var d = p.AddComponent<diafragma>(); d.Certo = Tex("diafragma certo"); d.normal = Tex("diafragma relevo"); }
				// In scene 2, "dente" parts also get legendaOssos, so "dente 2" is captioned "bone
				// 2". In scene 3 only "osso" gets legendav3, and "dente" gets legendaAmostra.
				if (tag == "osso" || tag == "dente")
				{
					if (!complete) { var l = p.AddComponent<legendaOssos>(); l.textbr = "osso " + i; l.textus = "bone " + i; l.textsp = "hueso " + i; }
					else if (tag == "osso") { var l = p.AddComponent<legendav3>(); l.textbr = "osso " + i; l.textus = "bone " + i; l.textsp = "hueso " + i; }
					else p.AddComponent<legendaAmostra>();
				}
			}
		// The floor object is handed to botaoSkybox as @base further down.
		var floor = new GameObject("base");
		floor.AddComponent<Renderer>().sharedMaterial = M("base");
		// The search's lock: a plane between camera and model, shown while a term is set.
		var plane = Part("plano de busca", "Untagged", new Vector3(0, 0, -5), null, "plano");
		// At z −5 it stands between the camera at −10 and the grid at 0, and at 20×20 it spans the
		// whole grid.
		plane.transform.localScale = new Vector3(20, 20, 0.1f);
		// With an empty caption the plane can never match a search, because mysearchV2 skips empty
		// terms and any part whose text differs.
		plane.GetComponent<legendav4>().text = "";
		// searchTrava is given its own object as plano.
		plane.AddComponent<searchTrava>().plano = plane;
		var cut = new GameObject("corte");
		cut.AddComponent<Renderer>().sharedMaterial = M("corte");
		var tc = cut.AddComponent<texturaCorte>();
		tc.texbr = Tex("corte br"); tc.texus = Tex("corte us"); tc.texsp = Tex("corte sp"); tc.texfr = Tex("corte fr"); tc.texjp = Tex("corte jp"); tc.texnormal = Tex("corte normal");
		var title = new GameObject("titulo");
		title.AddComponent<Renderer>().sharedMaterial = M("titulo");
		var ti = title.AddComponent<texturaIdioma>();
		ti.texbr = Tex("titulo br"); ti.texus = Tex("titulo us"); ti.texsp = Tex("titulo sp"); ti.texfr = Tex("titulo fr"); ti.texjp = Tex("titulo jp");
		var fps = new GameObject("framerate");
		fps.transform.position = new Vector3(0.01f, 0.05f, 0);
		fps.AddComponent<GUIText>();
		fps.AddComponent<framerate>();
		var mouse = new GameObject("legenda do mouse");
		mouse.AddComponent<GUIText>();
		mouse.AddComponent<legendaMouse>();

		// The buttons are built before the camera, which carries the remaining controls.
		Buttons(new GameObject("botoes"));
		// The MainCamera tag is what Camera.main looks up.
		var cam = new GameObject("Main Camera") { tag = "MainCamera" };
		cam.AddComponent<Camera>();
		var oc = cam.AddComponent<OrbitCam>();
		// OrbitCam and onScreenControl both target the pivot, which carries CubePan and
		// MouseOrbitPan.
		oc.target = pivot.transform;
		// The selection, rollover and red x-ray materials come from the same cache as the parts'
		// materials.
		oc.matselect2 = M("selecionado");
		oc.matrollover = M("rollover");
		oc.redxray = M("xray vermelho");
		var sc = cam.AddComponent<onScreenControl>();
		sc.target = pivot;
		sc.velomovi = 0.05f;
		sc.upTexture = Tex("cima"); sc.downTexture = Tex("baixo"); sc.rightTexture = Tex("direita"); sc.leftTexture = Tex("esquerda");
		sc.rupTexture = Tex("girar cima"); sc.rdownTexture = Tex("girar baixo"); sc.rrightTexture = Tex("girar direita"); sc.rleftTexture = Tex("girar esquerda");
		var sky = cam.AddComponent<botaoSkybox>();
		sky.day = Tex("dia"); sky.night = Tex("noite"); sky.day2 = Tex("dia2"); sky.night2 = Tex("noite2");
		// The skybox button starts showing the night texture.
		sky.ButtonText = sky.night;
		sky.@base = floor;
		sky.planos01 = None; sky.planos02 = None;
		cam.AddComponent<SmoothLookAt>();
		cam.AddComponent<GestureDetector>();
		cam.AddComponent<Listener>();
	}

	/// <summary>
	/// Sets the public fields rotulobr, rotuloen, rotulosp, rotulofr and rotulojp by name; the
	/// second argument goes to rotuloen. A component missing any of them makes GetField return
	/// null, and SetValue then throws.
	/// </summary>
	static void Labels(Component c, string br, string us, string sp, string fr, string jp)
	{
		foreach (var (f, v) in new[] { ("rotulobr", br), ("rotuloen", us), ("rotulosp", sp), ("rotulofr", fr), ("rotulojp", jp) })
			c.GetType().GetField(f).SetValue(c, v);
	}

	/// <summary>The buttons, captions and search; botaoPele first, as its OnGUI sets the skin the others use. Where
	/// buttons overlap, the one added first takes the click: the small fixed-size ones come before the others.</summary>
	static void Buttons(GameObject g)
	{
		// Every button's myskin gets this one regular skin, and their xray fields get one shared
		// x-ray material.
		var skin = Skin("regular");
		var xray = M("xray");
		var pele = g.AddComponent<botaoPele>();
		pele.regularskin = skin; pele.japanskin = Skin("japones");
		pele.mat = M("pele"); pele.mat2 = M("cauda"); pele.mat3 = M("pelos"); pele.xray = xray;
		Labels(pele, "Pele", "Skin", "Piel", "Peau", "皮膚");
		pele.tooltip2br = "pele"; pele.tooltip2us = "skin";
		pele.texbr = Tex("pele corte br"); pele.texus = Tex("pele corte us");
		pele.gizmoleg2 = Tex("marcador");
		pele.cortesbr = None; pele.cortesus = None;
		// idioma, legendav2 and display are added with no fields set.
		g.AddComponent<idioma>();
		g.AddComponent<legendav2>();
		g.AddComponent<display>();
		var mu = g.AddComponent<botaoMusculatura>();
		mu.mat = M("musculo1"); mu.xray = xray; mu.myskin = skin;
		Labels(mu, "Muscular", "Muscle", "Muscular", "Musculaire", "筋肉");
		var os = g.AddComponent<botaoOssos>();
		os.mat2 = M("cartilagem"); os.xray = xray; os.myskin = skin;
		Labels(os, "Esqueleto", "Skeleton", "Esqueleto", "Squelette", "骨格");
		var ci = g.AddComponent<botaoCirculacao>();
		ci.mat = M("venoso"); ci.mat2 = M("arterial"); ci.mat3 = M("coracao");
		ci.xray = xray; ci.xrayart = M("xray arterial"); ci.xrayven = M("xray venoso"); ci.myskin = skin;
		Labels(ci, "Circulatório", "Circulatory", "Circulatorio", "Circulatoire", "循環器");
		var di = g.AddComponent<botaoDigestivo>();
		di.mat = M("digestivo"); di.mat1 = M("digestivo2"); di.mat2 = M("lingua"); di.mat3 = M("figado"); di.mat4 = M("baco");
		di.mat6 = M("cecon"); di.mat7 = M("colon"); di.xray = xray; di.myskin = skin;
		di.estados6 = None; di.estados7 = None;
		Labels(di, "Digestório", "Digestive", "Digestivo", "Digestif", "消化器");
		var re = g.AddComponent<botaoRespiratorio>();
		re.xray = xray; re.myskin = skin;
		Labels(re, "Respiratório", "Respiratory", "Respiratorio", "Respiratoire", "呼吸器");
		var ne = g.AddComponent<botaoNervoso>();
		ne.mat3 = M("olho"); ne.mat4 = M("nervo"); ne.xray = xray; ne.myskin = skin;
		Labels(ne, "Nervoso", "Nervous", "Nervioso", "Nerveux", "神経");
		var li = g.AddComponent<botaoLinfatico>();
		li.mat = M("noduloslinfaticos"); li.mat2 = M("vasoslinfaticos"); li.mat3 = M("gruposnodulos"); li.xray = xray; li.myskin = skin;
		Labels(li, "Linfático", "Lymphatic", "Linfático", "Lymphatique", "リンパ");
		var gu = g.AddComponent<botaoGenitalUrinario>();
		gu.mat5 = M("bexiga"); gu.mat7 = M("vagina"); gu.xray = xray; gu.myskin = skin;
		Labels(gu, "Reprodutor", "Reproductive", "Reproductor", "Reproducteur", "生殖器");
		// botaoCorte, botaoExcluir and the digestive button receive empty arrays for their state
		// lists rather than null.
		g.AddComponent<botaoCorte>().cortes = None;
		var r2 = g.AddComponent<rotate>();
		r2.rotate0 = Tex("icone0"); r2.rotate1 = Tex("icone1"); r2.rotate2 = Tex("icone2");
		var hp = g.AddComponent<botaoHighpoly>();
		// botaoHighpoly has only three caption fields, all of them set to empty.
		hp.rotulobr = hp.rotuloen = hp.rotulosp = ""; hp.myskin = skin;
		var rt = g.AddComponent<botaoRemoveTudo>();
		rt.texremove = Tex("remover");
		rt.subtitles_pt = "legendas"; rt.rotation_pt = "rotação"; rt.subtitles_us = "subtitles"; rt.rotation_us = "rotation";
		rt.subtitles_sp = "subtítulos"; rt.rotation_sp = "rotación"; rt.subtitles_fr = "sous-titres"; rt.rotation_fr = "rotation";
		rt.subtitles_jp = "字幕"; rt.rotation_jp = "回転"; rt.myskin = skin;
		var ro = g.AddComponent<botaoRotate>();
		ro.rotate0 = Tex("parado"); ro.rotate1 = Tex("lento"); ro.rotate2 = Tex("rapido");
		var ex = g.AddComponent<botaoExcluir>();
		ex.excluirbr = "excluir"; ex.incluirbr = "incluir"; ex.excluirus = "hide"; ex.incluirus = "show";
		ex.excluirsp = "ocultar"; ex.incluirsp = "mostrar"; ex.excluirfr = "masquer"; ex.incluirfr = "afficher";
		ex.excluirjp = "隠す"; ex.incluirjp = "表示"; ex.estados = None;
		var he = g.AddComponent<botaoHelpCreditos>();
		he.helpbr = Tex("ajuda br"); he.helpus = Tex("ajuda us"); he.helpsp = Tex("ajuda sp"); he.helpfr = Tex("ajuda fr"); he.helpjp = Tex("ajuda jp");
		he.myskin = skin;
		g.AddComponent<botaoSair>().myskin = skin;
		var mf = g.AddComponent<botaoMaleFemale>();
		mf.texmale = Tex("macho"); mf.texfemale = Tex("femea");
		// mysearchV2 is added last and draws its field with botaoPele.myskin. When a term matches
		// a caption, it sets the search flag on every system button added above.
		g.AddComponent<mysearchV2>();
	}
}
