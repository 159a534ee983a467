/*
 * Controls a land scene with no extra startup call. It sets a 3:2 camera, renders Canvas_1 through
 * it and lets buttons scroll or position the bg object. Update reacts once to GameManager's
 * particle_check and a near-empty inner_bar by retiring the brush and bringing in the digging
 * tool. scene pauses the GameManager timer and loads counter_scene one second later via hello.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class land_4 : MonoBehaviour {
    public Vector3[] pos;
    Camera cam;

    public string button_name_4;
    bool brushed;
    public GameObject seed_packet_1, seed_packet_2, seed_packet_3;

    // Use this for initialization
    void Start () {

        // Fixing the aspect at 1.5 gives the same 3:2 view regardless of the screen shape.
        Camera.main.aspect = 1.5f;
        cam = Camera.main;
        Canvas canvas = GameObject.Find("Canvas_1").GetComponent<Canvas>();
        canvas.renderMode = RenderMode.ScreenSpaceCamera;
        canvas.worldCamera = cam;

    }
	
	// Update is called once per frame
	void Update () {
        // The brushed latch limits this block to a single run. inner_bar is only searched for
        // while particle_check is true, and 0.05 means under 5% fill.
        if (GameManager.Instance.particle_check && GameObject.Find("inner_bar").GetComponent<Image>().fillAmount < 0.05f && brushed == false)
        {
            brushed = true;
            Destroy(GameObject.Find("brush_tool").GetComponent<Drag>());
            Destroy(GameObject.Find("brush_tool").GetComponent<on_trigger>());

            GameObject.Find("fertilizers").SetActive(false);
            GameObject.Find("spray (1)").GetComponent<AudioSource>().Stop();
            iTween.MoveTo(GameObject.Find("brush_tool"), iTween.Hash("x", 3.45f, "easetype", iTween.EaseType.linear, "time", 1, "islocal", true));
            iTween.MoveTo(GameObject.Find("fill_bar"), iTween.Hash("x", -5.5f, "easetype", iTween.EaseType.linear, "time", 1));
            GameObject.Find("Steam").GetComponent<ParticleSystem>().Stop();
            iTween.MoveTo(GameObject.Find("fill_bar"), iTween.Hash("x", -5.5f, "easetype", iTween.EaseType.linear, "time", 1));
            // digging_tool waits 1 s, the length of the brush_tool and fill_bar tweens above,
            // before it bounces to x 0.
            iTween.MoveTo(GameObject.Find("digging_tool"), iTween.Hash("x", 0f, "easetype", iTween.EaseType.easeInOutBounce, "time", 1, "delay", 1));
        }
        
    }
    public void scene()
    {
        GameManager.Instance.timer_paused = true;
        GameObject.Find("click_4 (1)").GetComponent<AudioSource>().Play();
        // The 1 s Invoke lets the click play, and it relies on the method name hello.
        Invoke("hello", 1f);
        
    }
    public void hello()
    {
        // LoadScene does not swap scenes until the frame ends, so the Destroy targets are still
        // present.
        UnityEngine.SceneManagement.SceneManager.LoadScene("counter_scene");
        Destroy(GameObject.Find("Canvas_1"));
        Destroy(GameObject.Find("topBar"));
    }
    public void camera_position_To(int i)
    {
        GameObject.Find("Hit_02").GetComponent<ParticleSystem>().Play();
        GameObject.Find("click_4 (1)").GetComponent<AudioSource>().Play();
        GameObject.Find("bg").transform.localPosition = pos[i];
        GameObject.Find("right_btn").SetActive(false);
        GameObject.Find("left_btn").SetActive(false);
        // This depends on a UI button having just been clicked so that a selection exists; the
        // name is stored first, then the button is hidden. i must index pos.
        button_name_4 = EventSystem.current.currentSelectedGameObject.name;
        EventSystem.current.currentSelectedGameObject.SetActive(false);
        iTween.MoveTo(GameObject.Find("packet_1"), iTween.Hash("x", 4, "easetype", iTween.EaseType.easeInOutBounce, "time", 1, "delay", 1));
        iTween.MoveTo(GameObject.Find("fill_bar"), iTween.Hash("x", -4.5f, "easetype", iTween.EaseType.easeInOutBounce, "time", 1, "delay", 1));
    }
    public void right_pressed()
    {
        // The tween runs at speed 10, so from x 0 to -9.5 takes 0.95 s. Releasing the button calls
        // on_release and halts it.
        iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x", -9.5f, "speed", 10, "easetype", iTween.EaseType.linear));
    }
    public void left_pressed()
    {
        iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x", 9.5f, "speed", 10, "easetype", iTween.EaseType.linear));
    }
    public void on_release()
    {
        iTween.Stop(GameObject.Find("bg"));
    }
}
