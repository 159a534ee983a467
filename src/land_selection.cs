/*
 * Sets up the land selection screen. Start may raise the saved unlock count leveleinfo_1 from
 * GameManager.Instance.slctlevel, then enables and turns white one land button per unlocked land.
 * A land button calls select_lvel, which records the choice in PlayerPrefs and GameManager. The
 * slctd coroutine then loads the matching scene one second later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class land_selection : MonoBehaviour {
    Camera cam;
    public Button btn1, btn2, btn3, btn4, btn5, btn6;
	// Use this for initialization
	void Start () {
        Camera.main.aspect = 1.5f;
        cam = Camera.main;
        Canvas canvas = GameObject.Find("Canvas_1").GetComponent<Canvas>();
        canvas.renderMode = RenderMode.ScreenSpaceCamera;
        canvas.worldCamera = cam;

        // Each checked slctlevel pairs with the next land's button. At 16, if btn3 is still
        // disabled, leveleinfo_1 rises to 3, and it is never lowered when it is already higher.
        if (GameManager.Instance.slctlevel == 5)
        {
            if (btn2.GetComponent<Button>().enabled == false)
            {
                if (PlayerPrefs.GetInt("leveleinfo_1") < 2)
                {
                    PlayerPrefs.SetInt("leveleinfo_1", 2);
                }
            }
        }
        else if (GameManager.Instance.slctlevel == 16)
        {
            if (btn3.GetComponent<Button>().enabled == false)
            {
                if (PlayerPrefs.GetInt("leveleinfo_1") < 3)
                {
                    PlayerPrefs.SetInt("leveleinfo_1", 3);
                }
            }
        }

        else if (GameManager.Instance.slctlevel == 27)
        {
            if (btn4.GetComponent<Button>().enabled == false)
            {
                if (PlayerPrefs.GetInt("leveleinfo_1") < 4)
                {
                    PlayerPrefs.SetInt("leveleinfo_1", 4);
                }
            }
        }

        else if (GameManager.Instance.slctlevel == 38)
        {
            if (btn5.GetComponent<Button>().enabled == false)
            {
                if (PlayerPrefs.GetInt("leveleinfo_1") < 5)
                {
                    PlayerPrefs.SetInt("leveleinfo_1", 5);
                }
            }
        }
        else if (GameManager.Instance.slctlevel == 48)
        {
            if (btn6.GetComponent<Button>().enabled == false)
            {
                if (PlayerPrefs.GetInt("leveleinfo_1") < 6)
                {
                    PlayerPrefs.SetInt("leveleinfo_1", 6);
                }
            }
        }


        // For example, a leveleinfo_1 of 3 enables land_1_btn through land_3_btn and makes them
        // opaque white, while 0 enables none. These buttons must be active, because Find skips
        // inactive objects.
        for (int i = 1; i <= PlayerPrefs.GetInt("leveleinfo_1"); i++)
        {
            GameObject.Find("land_" + i + "_btn").GetComponent<Button>().enabled = true;
            GameObject.Find("land_" + i + "_btn").GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
        }
        Debug.Log(PlayerPrefs.GetInt("leveleinfo_1"));
    }
	
	// Update is called once per frame
	void Update () {
        
    }
    public void select_lvel(int level2 )
    {
        PlayerPrefs.SetInt("level2", level2);
        // The coroutine reads slctlevel2 only after its 1 s wait, so setting it on the next line
        // still takes effect.
        StartCoroutine("slctd");
        GameManager.Instance.slctlevel2 = level2;
        GameObject.Find("click_4 (1)").GetComponent<AudioSource>().Play();
        GameObject.Find("magic_ring_05").GetComponent<ParticleSystem>().Play();
    }
    IEnumerator slctd()
    {
        yield return new WaitForSeconds(1f);
        // The build index is offset by 2, so a level2 of 1 loads scene 3.
        SceneManager.LoadScene(GameManager.Instance.slctlevel2 + 2);
    }
}
