/*
 * Orbits a camera around a target from IT_Gesture touch events, highlights and captions the part
 * under a one-finger drag, and sends tapped parts messages or hands them to CubePan. Handlers only
 * set velocities or targets; Update integrates and damps those velocities every frame. The current
 * and previous hovered parts (alvo, alvo2) are compared in LateUpdate to restore the one left
 * behind. Static fields such as dist, YawAngle and PitchAngle are shared with other scripts. The
 * smaller components draw a user label, pick agreement text once from the saved "line" preference,
 * and load the scene at build index 1.
 */
using UnityEngine;
using System;

[Serializable]
public class OrbitCam : MonoBehaviour
{
    /// <summary>
    /// Inspector values saved with the component replace these defaults after construction.
    /// </summary>
    public OrbitCam() 
    {
        center = Vector3.zero;
        orbitSpeedModifier = 1;
        zoomSpeedModifier = 5;
        rotateSpeedModifier = 1;
    }

    /// <summary>
    /// Every handler added here must be removed in OnDisable; removing a fresh delegate works
    /// because delegates compare equal by target and method.
    /// </summary>
    public void OnEnable()
    {
        IT_Gesture.onDraggingE += OnDragging;
        IT_Gesture.onPinchE += OnPinch;
        IT_Gesture.onMFDraggingE += OnMFDragging;
        IT_Gesture.onMultiTapE += OnMultiTap;
        IT_Gesture.onLongTapE += OnLongTap;
    }
    
    public void OnDisable()
    {
        IT_Gesture.onDraggingE -= OnDragging;
        IT_Gesture.onPinchE -= OnPinch;
        IT_Gesture.onMFDraggingE -= OnMFDragging;
        IT_Gesture.onMultiTapE -= OnMultiTap;
        IT_Gesture.onLongTapE -= OnLongTap;
    }
    
    public void Update()
    {
        // Copying alvo each frame lets LateUpdate see a hover change made by a drag event later in
        // the same frame.
        alvo2 = alvo;
        // Zoom velocity moves dist by 1% per second; at 60 fps a zoomSpeed of 100 adds about
        // 0.0167 per frame, and the result is kept between -15 and -0.5.
        dist += ((Time.deltaTime * zoomSpeed) * 0.01f);
        dist = Mathf.Clamp(dist, -15, -0.5f);
        Quaternion rotation = Quaternion.Euler(orbitSpeed.y, orbitSpeed.x, 0);
        Vector3 position = ((rotation * new Vector3(0, 0, dist)) + target.position);
        transform.position = center;
        // Drag velocity accumulates into the static angles, with pitch inverted and scaled, so a
        // 10-pixel vertical delta lowers pitch by 8 degrees.
        YawAngle += orbitSpeed.x;
        PitchAngle -= (orbitSpeed.y * 0.8f);
        rotation = Quaternion.Euler(PitchAngle, YawAngle, 0);
        // A negative dist places the camera behind the target along its local z axis; at zero
        // angles and dist -10, it sits 10 units toward -z from the target, facing it.
        position = ((rotation * new Vector3(0, 0, dist)) + target.position);
        transform.rotation = rotation;
        transform.position = position;
        // Per-frame damping; at 60 fps the factor is 0.85, so orbit velocity falls below 10%
        // within about a quarter second.
        orbitSpeed *= (1 - (Time.deltaTime * 9));
        rotateSpeed *= (1 - (Time.deltaTime * 10));
        // Scroll input adds to the same zoom velocity that pinch subtracts from.
        zoomSpeed += (Input.GetAxis("Mouse ScrollWheel") * 500 * zoomSpeedModifier);
        zoomSpeed *= (1 - (Time.deltaTime * 8));
        // Auto-rotation modes turn yaw by 8 or 60 degrees per second.
        if (botaoRotate.rotate == 1) { YawAngle -= (8 * Time.deltaTime); };
        if (botaoRotate.rotate == 2) { YawAngle -= (60 * Time.deltaTime); };
    }
    
    public virtual void OnDragging(DragInfo dragInfo)
    {
        // With R1f at 1 a drag orbits, except in a strip 40 * dsm pixels wide at the right edge;
        // with R1f at 0 it probes parts instead.
        if (botaoRemoveTudo.R1f == 1 && !(dragInfo.pos.x >= (Screen.width - (40 * onScreenControl.dsm)))) { orbitSpeed = (dragInfo.delta * orbitSpeedModifier); };
        if (botaoRemoveTudo.R1f == 0) 
        {
            // The probe point is 10 pixels left of the touch and 70 * dsm pixels above it.
            posicao.x = (dragInfo.pos.x - 10);
            posicao.y = (dragInfo.pos.y + (70 * onScreenControl.dsm));
            Ray ray = Camera.main.ScreenPointToRay(posicao);
            RaycastHit hit = default(RaycastHit);
            if (Physics.Raycast(ray, out hit, 100)) 
            {
                if (hit.collider.transform != null) 
                {
                    alvo = hit.collider.gameObject;
                    // Every hit object must carry a legendav4 component, whose text becomes the
                    // shared caption.
                    legendav2.legenda2 = alvo.GetComponent<legendav4>().text;
                    // Parts tagged "select" keep their material; cortebr and corteus parts are
                    // made visible on hover.
                    if (alvo.tag != "select") { alvo.GetComponent<Renderer>().material = matrollover; };
                    if (alvo.tag == "cortebr") { alvo.GetComponent<Renderer>().enabled= true; };
                    if (alvo.tag == "corteus") { alvo.GetComponent<Renderer>().enabled = true; };
                }
            }
            else 
            {
                // alvo and alvo2 are empty until the probe first hits a part.
                if (alvo) { alvo.SendMessage("voltacor", 0); };
                if (alvo2) { alvo2.SendMessage("voltacor", 0); };
                legendav2.legenda2 = "";
            }
        }
        touched = 1;
    }
    
    public virtual void OnMFDragging(DragInfo dragInfo)
    {
        orbitSpeed = (dragInfo.delta * orbitSpeedModifier);
    }
    
    public virtual void OnPinch(PinchInfo pinfo)
    {
        zoomSpeed -= (pinfo.magnitude * zoomSpeedModifier);
    }
    
    public virtual void OnMultiTap(Tap tap)
    {
        // Taps are ignored while an on-screen button is held; one tap sends gizmo to the part, two
        // taps give it to CubePan with movimento set to 1.
        if (onScreenControl.btnpressed == 0) 
        {
            Ray ray = Camera.main.ScreenPointToRay(tap.pos);
            RaycastHit hit = default(RaycastHit);
            if (Physics.Raycast(ray, out hit, 30)) 
            {
                if (hit.collider.transform != null && tap.count == 1) 
                {
                    alvo2 = hit.collider.gameObject;
                    alvo2.SendMessage("gizmo", 0);
                    print("teste ok");
                }
                if (hit.collider.transform != null && tap.count == 2) 
                {
                    CubePan.alvo = hit.collider.gameObject;
                    CubePan.movimento = 1;
                }
            }
        }
        touched = 1;
    }
    
    public virtual void OnLongTap(Tap tap)
    {
        // A long tap sends tagtag before gizmo to the part within 30 units.
        if (onScreenControl.btnpressed == 0) 
        {
            Ray ray = Camera.main.ScreenPointToRay(tap.pos);
            RaycastHit hit = default(RaycastHit);
            if (Physics.Raycast(ray, out hit, 30)) 
            {
                if (hit.collider.transform != null) 
                {
                    alvo3 = hit.collider.gameObject;
                    alvo3.SendMessage("tagtag", 0);
                    alvo3.SendMessage("gizmo", 0);
                }
            }
        }
        touched = 1;
    }
    
    public void LateUpdate()
    {
        // When the hovered part changed, the previous one, if any, receives voltacor.
        if (alvo != alvo2 && alvo2) { alvo2.SendMessage("voltacor", 0); };
    }
    
    void Awake () { Main (); }

    public void Main()
    {
        matselect = matselect2;
        CubePan.cv = "0";
    }

    /// <summary>
    /// Shared camera offset along the local z axis, kept by Update within -15 to -0.5.
    /// </summary>
    [NonSerialized] public static float dist = -10;

    public Vector3 center;

    private Vector2 orbitSpeed = default(Vector2);

    public float OrbitOffsetX = 0;
    
    public float OrbitOffsetY = 0;

    private float rotateSpeed;

    private float zoomSpeed;

    public float orbitSpeedModifier;

    public float zoomSpeedModifier;

    public float rotateSpeedModifier;

    public Transform target;

    /// <summary>
    /// Yaw and pitch in degrees, static and unbounded, shared with other scripts.
    /// </summary>
    [NonSerialized] public static float YawAngle;

    [NonSerialized] public static float PitchAngle;

    public int touched = 0;

    public Transform dragObj1;

    public GameObject alvo;

    public GameObject alvo2;

    public GameObject alvo3;

    [NonSerialized] public static Vector2 posicao = default(Vector2);

    public Material matselect2;

    [NonSerialized] public static Material matselect;

    public Material matrollover;

    public int pinch = 0;

    public GameObject musculo;

    public Material redxray;
}
[Serializable]
public class UserBottomLeft : MonoBehaviour
{
	public string user;

	public GUISkin myskin;

	public void OnGUI()
	{
		GUI.skin = myskin;
		// Drawn in every GUI pass, 10 pixels from the left edge and 30 from the bottom.
		GUI.Label(new Rect(10, (Screen.height - 30), 300, 20), user);
	}

	public void Main()
	{
	}

	public UserBottomLeft()
	{
	}
}
[Serializable]
public class AgreementLabels : MonoBehaviour
{
	public string AgreementLine1;

	public string AgreementLine2;

	public string AgreementLine1Br;

	public string AgreementLine2Br;

	public string AgreementLine1Us;

	public string AgreementLine2Us;

	public string AgreementLine1Sp;

	public string AgreementLine2Sp;

	public string AgreementLine1Fr;

	public string AgreementLine2Fr;

	public string AgreementLine1Jp;

	public string AgreementLine2Jp;

	public GUISkin myskin;

	[NonSerialized]
	public static string idioma = "br";

	public int runonce;

	public string line;

	public void Start()
	{
		// runonce starts at 1 from the constructor, so the selection runs in the first Start only.
		if (runonce == 1)
		{
			// Any stored value other than the five codes, or none, leaves the inspector's
			// AgreementLine1 and AgreementLine2 as they are.
			line = PlayerPrefs.GetString("line");
			if (line == "us")
			{
				AgreementLine1 = AgreementLine1Us;
				AgreementLine2 = AgreementLine2Us;
			}
			if (line == "br")
			{
				AgreementLine1 = AgreementLine1Br;
				AgreementLine2 = AgreementLine2Br;
			}
			if (line == "sp")
			{
				AgreementLine1 = AgreementLine1Sp;
				AgreementLine2 = AgreementLine2Sp;
			}
			if (line == "fr")
			{
				AgreementLine1 = AgreementLine1Fr;
				AgreementLine2 = AgreementLine2Fr;
			}
			if (line == "jp")
			{
				AgreementLine1 = AgreementLine1Jp;
				AgreementLine2 = AgreementLine2Jp;
			}
			runonce = 0;
		}
	}

	public void OnGUI()
	{
		GUI.skin = myskin;
		// Labels are centred 500 pixels wide; on a 1024x768 screen they start at x 262 and y 434
		// and 474.
		GUI.Label(new Rect(((Screen.width / 2) - 250), ((Screen.height / 2) + 50), 500, 25), AgreementLine1);
		GUI.Label(new Rect(((Screen.width / 2) - 250), ((Screen.height / 2) + 90), 500, 25), AgreementLine2);
	}

	public void Main()
	{
	}

	public AgreementLabels()
	{
		runonce = 1;
	}

}
[Serializable]
public class aguarde : MonoBehaviour
{
	void Awake () { Main (); }

	public void Main()
	{
		// Loads the scene at build index 1 when the object wakes.
		Application.LoadLevel(1);
	}

}
