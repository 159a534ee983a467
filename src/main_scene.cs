/*
 * Runs the title screen. Start sets both unlock counters to 1 on first launch and animates the
 * text object. That object's scale tween calls stop_itween to settle it and bounce the Button into
 * place. scene_change plays the explode particles and a click, then loads selection_scene after
 * two seconds.
 */
using UnityEngine;

public class main_scene : MonoBehaviour {

    // Use this for initialization
    void Start () {
        Camera.main.aspect =1.5f;
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.TOP);
        // GetInt returns 0 for a missing key, so a fresh install starts both counters at 1.
        if (PlayerPrefs.GetInt("leveleinfo") == 0)
        {
            PlayerPrefs.SetInt("leveleinfo", 1);
        }
        if (PlayerPrefs.GetInt("leveleinfo_1") == 0)
        {
            PlayerPrefs.SetInt("leveleinfo_1", 1);
        }

        iTween.RotateBy(GameObject.Find("text"), iTween.Hash("z", 180, "easetype", iTween.EaseType.easeInOutCirc, "looptype", iTween.LoopType.pingPong));
        iTween.ScaleTo(GameObject.Find("text"), iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 2, "easetype", iTween.EaseType.linear, "onComplete", "stop_itween", "onCompleteTarget", this.gameObject));
        
    }
	
	// Update is called once per frame
	void Update () {
		
	}
    public void scene_change()
    {
        GameObject.Find("explode").GetComponent<ParticleSystem>().Play();
        GameObject.Find("click_4 (1)").GetComponent<AudioSource>().Play();
        // The two-second delay lets the particles and sound play before the scene swap.
        Invoke("scene_change_1", 2f);

    }
        public void scene_change_1()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("selection_scene");
    }
    public void stop_itween()
    {
        // Stopping all tweens on text ends the endless ping-pong rotation before it is reset to
        // zero.
        iTween.Stop(GameObject.Find("text"));
        iTween.RotateTo(GameObject.Find("text"), iTween.Hash("rotation", new Vector3(0, 0, 0)));
        GameObject.Find("text").GetComponent<Animator>().enabled = true;
        iTween.MoveTo(GameObject.Find("Button"), iTween.Hash("y", -1.56f, "easetype", iTween.EaseType.easeInOutBounce, "time", 1));
    }  
    public void RateUs()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.gardenshop");
     }
    public void More()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=examplestudio");
    }
}
