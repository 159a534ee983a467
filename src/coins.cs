/*
 * Seeds a saved coin total of 10 on first launch, then shows it in a label every frame.
 */
using UnityEngine;
using UnityEngine.UI;
public class coins : MonoBehaviour
{
public Text coin_text;
void Start()
{

// The check keeps an existing saved total from being reset.
if (!PlayerPrefs.HasKey("total_coins"))
{

PlayerPrefs.SetInt("total_coins", 10);
}
}

// Update is called once per frame
void Update()
{
coins_show();
}
public void coins_show()
{
coin_text.text = PlayerPrefs.GetInt("total_coins").ToString();
}
}
