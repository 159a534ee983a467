using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the coins earned this session, read from GameManager every frame.
/// </summary>
public class earned_coins : MonoBehaviour {
    public Text earned_dollar_text;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        dollar_show();
    }
    public void dollar_show()
    {
        // GameManager.Instance must exist before the first Update, or this throws.
        earned_dollar_text.text = GameManager.Instance.dollar_earned.ToString();
    }
}
