/*
 * Drives the level-select screen. On start it unlocks the buttons for levels up to the stored
 * progress. Pressing a button stores the chosen level, plays feedback and, two seconds later, sets
 * up the round and loads the counter scene. The chosen level travels through the PlayerPrefs key
 * "level" and GameManager.Instance.slctlevel, which the delayed coroutine reads to set minuteCount
 * and customers_in_level. Before switching scenes, the same coroutine raises the saved
 * "noOfUnlockedItems" count according to which tier of levels was chosen.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class selection_scene : MonoBehaviour
{
	void Start()
	{
        DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.BottomCenter);
		// Resets slctlevel to 0, so GameManager holds no chosen level until a button is pressed.
		GameManager.Instance.slctlevel = 0;
		// Forces a 3:2 camera aspect (1080 / 720 = 1.5) whatever the screen's own ratio.
		Camera.main.aspect = (1080f/720f);
		// Enables Button_1 through Button_N, where N is the stored "leveleinfo" value. GetInt
		// returns 0 for a missing key, so on first run the loop does nothing. Each named button
		// must exist in the scene, because GameObject.Find returns null otherwise and the
		// GetComponent call then throws.
		for(int i = 1;i<=PlayerPrefs.GetInt("leveleinfo");i++)
		{
			GameObject.Find("Button_"+i).GetComponent<Button>().enabled = true;
			// Opaque white marks the button as available.
			GameObject.Find("Button_"+i).GetComponent<Image>().color = new Color (1f, 1f, 1f, 1f);

		}
	}

	void Update () 
	{

	}

	/// <summary>
	/// Takes the level number to play and records it both in PlayerPrefs and in GameManager.
	/// </summary>
	public void select_lvel(int level)
	{
        PlayerPrefs.SetInt("level", level);
        // The coroutine waits two seconds before reading slctlevel, so the assignment on the next
        // line is in place before it is used.
        StartCoroutine("slctd");
        GameManager.Instance.slctlevel = level;
		GameObject.Find("click_4 (1)").GetComponent<AudioSource>().Play();
		GameObject.Find("magic_ring_05").GetComponent<ParticleSystem>().Play();
		GameObject.Find("click_4 (1)").GetComponent<AudioSource>().Play();
    }
    IEnumerator slctd()
    {
        yield return new WaitForSeconds(2);
        // Round settings derive from the level: level 9 gives minuteCount 11 and 10 customers.
        GameManager.Instance.minuteCount = GameManager.Instance.slctlevel+2;
        GameManager.Instance.customers_in_level = GameManager.Instance.slctlevel+1;
        if (GameManager.Instance.slctlevel < 5)
        {
            // Levels below 5 raise the unlocked item count to 3 when fewer are stored.
            if (PlayerPrefs.GetInt("noOfUnlockedItems") < 3)
            {
                PlayerPrefs.SetInt("noOfUnlockedItems", 3);
            }
            Debug.Log("unlocked items = " + PlayerPrefs.GetInt("noOfUnlockedItems"));
        }
        else if (GameManager.Instance.slctlevel > 4 && GameManager.Instance.slctlevel < 8)
        {
            if (PlayerPrefs.GetInt("noOfUnlockedItems") == 3)
            {
                PlayerPrefs.SetInt("noOfUnlockedItems", 4);
            }
            Debug.Log("unlocked items = " + PlayerPrefs.GetInt("noOfUnlockedItems"));
        }
        else if (GameManager.Instance.slctlevel > 7 && GameManager.Instance.slctlevel < 12)
        {
            if (PlayerPrefs.GetInt("noOfUnlockedItems") == 4)
            {
                PlayerPrefs.SetInt("noOfUnlockedItems", PlayerPrefs.GetInt("noOfUnlockedItems") + 1);
            }

        }
        else if (GameManager.Instance.slctlevel > 11 && GameManager.Instance.slctlevel < 16)
        {
            if (PlayerPrefs.GetInt("noOfUnlockedItems") == 5)
            {
                PlayerPrefs.SetInt("noOfUnlockedItems", PlayerPrefs.GetInt("noOfUnlockedItems") + 1);
            }

        }
        else if (GameManager.Instance.slctlevel > 15 && GameManager.Instance.slctlevel < 20)
        {
            if (PlayerPrefs.GetInt("noOfUnlockedItems") == 6)
            {
                PlayerPrefs.SetInt("noOfUnlockedItems", PlayerPrefs.GetInt("noOfUnlockedItems") + 1);
            }

        }
        else if (GameManager.Instance.slctlevel > 19 && GameManager.Instance.slctlevel < 23)
        {
            if (PlayerPrefs.GetInt("noOfUnlockedItems") == 7)
            {
                PlayerPrefs.SetInt("noOfUnlockedItems", PlayerPrefs.GetInt("noOfUnlockedItems") + 1);
            }
        }
        else if (GameManager.Instance.slctlevel > 22 && GameManager.Instance.slctlevel < 27)
        {
            if (PlayerPrefs.GetInt("noOfUnlockedItems") == 8)
            {
                PlayerPrefs.SetInt("noOfUnlockedItems", PlayerPrefs.GetInt("noOfUnlockedItems") + 1);
            }
        }
        else if (GameManager.Instance.slctlevel > 26 && GameManager.Instance.slctlevel < 31)
        {
            if (PlayerPrefs.GetInt("noOfUnlockedItems") == 9)
            {
                PlayerPrefs.SetInt("noOfUnlockedItems", PlayerPrefs.GetInt("noOfUnlockedItems") + 1);
            }
        }

        else if (GameManager.Instance.slctlevel > 30 && GameManager.Instance.slctlevel < 35)
        {
            if (PlayerPrefs.GetInt("noOfUnlockedItems") == 10)
            {
                PlayerPrefs.SetInt("noOfUnlockedItems", PlayerPrefs.GetInt("noOfUnlockedItems") + 1);
            }
        }
        else if (GameManager.Instance.slctlevel > 34 && GameManager.Instance.slctlevel < 38)
        {
            if (PlayerPrefs.GetInt("noOfUnlockedItems") == 11)
            {
                PlayerPrefs.SetInt("noOfUnlockedItems", PlayerPrefs.GetInt("noOfUnlockedItems") + 1);
            }
        }
        else if (GameManager.Instance.slctlevel > 37 && GameManager.Instance.slctlevel < 41)
        {
            if (PlayerPrefs.GetInt("noOfUnlockedItems") == 12)
            {
                PlayerPrefs.SetInt("noOfUnlockedItems", PlayerPrefs.GetInt("noOfUnlockedItems") + 1);
            }
        }
        else if (GameManager.Instance.slctlevel > 40 && GameManager.Instance.slctlevel < 45)
        {
            if (PlayerPrefs.GetInt("noOfUnlockedItems") == 13)
            {
                PlayerPrefs.SetInt("noOfUnlockedItems", PlayerPrefs.GetInt("noOfUnlockedItems") + 1);
            }
        }
        else if (GameManager.Instance.slctlevel > 44 && GameManager.Instance.slctlevel < 48)
        {
            if (PlayerPrefs.GetInt("noOfUnlockedItems") == 14)
            {
                PlayerPrefs.SetInt("noOfUnlockedItems", PlayerPrefs.GetInt("noOfUnlockedItems") + 1);
            }
        }
        else if (GameManager.Instance.slctlevel > 47 && GameManager.Instance.slctlevel < 51)
        {
            if(PlayerPrefs.GetInt("noOfUnlockedItems") == 15)
            {
                PlayerPrefs.SetInt("noOfUnlockedItems", PlayerPrefs.GetInt("noOfUnlockedItems") + 1);
            }
        }
        // The scene loads only after the wait and the PlayerPrefs update, so the counter scene
        // reads the new item count.
        SceneManager.LoadScene("counter_scene");
    }
}
