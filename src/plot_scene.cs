/*
 * Runs the plot-choosing and ground-preparation scene. The left and right buttons pan the bg
 * backdrop, and a plot button records its name and brings in the fertilizing tools. Update ends
 * the brushing step, and scene returns to the counter. on_trigger's basket branch reads
 * button_name at build index 3.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class plot_scene : MonoBehaviour {

	public Vector3[] pos;
	public string button_name;
	bool brushed;

	public GameObject seed_packet_1;
	public GameObject seed_packet_2;
	public GameObject seed_packet_3;

	Camera cam;

	// Use this for initialization
	void Start () 
	{
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.Top);
		// The camera is fixed to a 3:2 aspect, and Canvas_1 is drawn by that same camera.
		Camera.main.aspect = 3f / 2f;
		cam = Camera.main;

		Canvas canvas = GameObject.Find ("Canvas_1").GetComponent<Canvas>();
		canvas.renderMode = RenderMode.ScreenSpaceCamera;
		canvas.worldCamera = cam;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Brushing ends once particle_trigger has set particle_check and the brush has lowered
		// inner_bar below 0.05. Removing on_trigger from brush_tool stops any further bar changes.
		if (GameManager.Instance.particle_check==true && GameObject.Find ("inner_bar").GetComponent<UnityEngine.UI.Image>().fillAmount < 0.05f && brushed==false) 
		{
			brushed = true;

			//destroy drag and on trigger;
			Destroy (GameObject.Find ("brush_tool").GetComponent <Drag> ());
			Destroy (GameObject.Find ("brush_tool").GetComponent <on_trigger> ());
			//sound off
			GameObject.Find ("spray (1)").GetComponent<AudioSource> ().Stop ();
			//stop the fertilizer upstand script
			GameObject.Find ("fertilizers").SetActive (false);

			iTween.MoveTo (GameObject.Find ("brush_tool"), iTween.Hash ("x", 3.45f, "easetype", iTween.EaseType.linear, "time", 1, "islocal", true));
			iTween.MoveTo (GameObject.Find ("fill_bar"), iTween.Hash ("x", -5.5f, "easetype", iTween.EaseType.linear, "time", 1));
			GameObject.Find ("Steam").GetComponent<ParticleSystem> ().Stop ();
			iTween.MoveTo (GameObject.Find ("fill_bar"), iTween.Hash ("x", -5.5f, "easetype", iTween.EaseType.linear, "time", 1));
			iTween.MoveTo (GameObject.Find ("digging_tool"), iTween.Hash ("x", 0f, "easetype", iTween.EaseType.easeInOutBounce, "time", 1,"delay",1));

		}
	}

	public void scene()
	{
		GameManager.Instance.timer_paused = true;
		GameObject.Find ("click_4 (1)").GetComponent <AudioSource>().Play ();
		// hello runs one second later, after the click has started playing.
		Invoke ("hello", 1f);
	}

	public void hello()
	{
		SceneManager.LoadScene ("counter_scene");
		Destroy(GameObject.Find("Canvas_1"));
		Destroy (GameObject.Find("topBar"));
	}

	public void camera_position_To(int i) 
	{
		GameObject.Find ("Hit_02").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("click_4 (1)").GetComponent <AudioSource>().Play ();

		// i must be a valid index into pos; the backdrop jumps to the local position stored there.
		GameObject.Find ("bg").transform.localPosition = pos [i];
		GameObject.Find ("right_btn").SetActive (false);
		GameObject.Find ("left_btn").SetActive (false);

		// The clicked button's name is kept for on_trigger's basket branch, then the button is
		// hidden so it cannot be chosen again.
		button_name = EventSystem.current.currentSelectedGameObject.name;
		EventSystem.current.currentSelectedGameObject.SetActive (false);

		iTween.MoveTo (GameObject.Find ("packet_1"), iTween.Hash ("x", 4, "easetype", iTween.EaseType.easeInOutBounce,"time",1,"delay",1));
		iTween.MoveTo (GameObject.Find ("fill_bar"), iTween.Hash ("x", -4.5f, "easetype", iTween.EaseType.easeInOutBounce,"time",1,"delay",1));


	}

	public void right_pressed()
	{
		// Holding the button pans bg toward x -9.5 (or 9.5 for left), and on_release stops it
		// wherever it is.
		iTween.MoveTo (GameObject.Find ("bg"),iTween.Hash("x",-9.5f,"speed",10,"easetype",iTween.EaseType.linear));

	}
	public void left_pressed()
	{
		iTween.MoveTo (GameObject.Find ("bg"),iTween.Hash("x",9.5f,"speed",10,"easetype",iTween.EaseType.linear));
	}
	public void on_release()
	{
		iTween.Stop (GameObject.Find ("bg"));
	}

}
