using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the saved coin total and creates the "total_dollar" key with 0 on first run.
/// </summary>
public class dollar_text : MonoBehaviour {

    public Text dollar_textbox;

    // Use this for initialization
    void Start () {
        if (!PlayerPrefs.HasKey("total_dollar"))
        {
            PlayerPrefs.SetInt("total_dollar",0);
        }
    }
	
	// Update is called once per frame
	void Update () {
        // Refreshed every frame, so changes made elsewhere to the saved total show up without a
        // call here.
        dollar_show();
    }
    public void dollar_show()
    {
        dollar_textbox.text = PlayerPrefs.GetInt("total_dollar").ToString();
    }
}
