/*
 * One trigger handler shared by many scene objects: OnTriggerEnter and OnTriggerExit choose their
 * behaviour from the host object's name or tag, then from the other collider's tag or name. Each
 * branch acts only for one host and partner pairing. OnTriggerEnter returns IEnumerator, which
 * Unity runs as a coroutine, so the seed and cart branches can wait between steps. Branches share
 * state through the GameManager.Instance singleton, through objects found by name, and through the
 * inner_bar fill amount, which particle_trigger raises and the brush branch lowers. Start clears
 * particle_check, so plot_scene's brushing-finished test waits until particle_trigger sets it
 * again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class on_trigger : MonoBehaviour {

	// Use this for initialization

	void Start()
	{

		// Every object carrying this script resets the flag here. particle_trigger sets it true
		// once the bar fills, and plot_scene ends brushing only after that.
		GameManager.Instance.particle_check = false;
	}

	// Update is called once per frame
	void Update () {    

	}

	/// <summary>
	/// Because it returns IEnumerator, Unity starts each entry as its own coroutine, so a new
	/// collision can begin a run while an earlier one is still waiting.
	/// </summary>
	IEnumerator OnTriggerEnter(Collider col )
	{
		// This runs before any branch check, so the click sound plays on every trigger entry,
		// including entries that no branch handles.
		GameObject.Find ("click_4 (1)").GetComponent <AudioSource>().Play ();

		// Only the first matching host test runs, so a host named Panel_main never reaches the tag
		// test for seed packets below.
		if (gameObject.transform.name=="Panel_main")
		{
			if (col.gameObject.transform.tag == "Button") 
			{
				// While a Button-tagged object overlaps the panel it grows to double size;
				// OnTriggerExit scales it back to 1.
				iTween.ScaleTo (col.gameObject, iTween.Hash ("scale", new Vector3 (2f, 2f, 2f), "speed", 100, "easetype", iTween.EaseType.easeInOutBounce));
			}
		}
		else if (gameObject.transform.name == "Main_panel")
		{
			if (col.gameObject.transform.tag == "land_buttons") 
			{
				// Land buttons rest at 0.7 after OnTriggerExit and grow to full size while they
				// are inside Main_panel.
				iTween.ScaleTo (col.gameObject, iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "speed", 100, "easetype", iTween.EaseType.easeInOutBounce));
			}
		}
		else if (gameObject.transform.name== "brush_tool")
		{
			if (col.gameObject.transform.tag=="fertilizer") 
			{
				// Each entry lowers the fertilizer's alpha by 0.09 and forces its RGB to white.
				// Starting from alpha 1, eleven entries leave 0.01, and the twelfth takes it below
				// zero.
				col.gameObject.GetComponent<SpriteRenderer> ().color = new Color (1,1,1,col.gameObject.GetComponent<SpriteRenderer> ().color.a - 0.09f);
				// The brush lowers the shared bar by 0.0004 per entry. From 0.98, about 2,325
				// entries are needed before plot_scene's below-0.05 check ends brushing.
				GameObject.Find ("inner_bar").GetComponent<Image> ().fillAmount -= 0.0004f;
				// Steam keeps playing while the brush is on fertilizer; OnTriggerExit stops it.
				GameObject.Find ("Steam").GetComponent<ParticleSystem>().Play ();
			}
		}
		//seed dibbing script
		else if (gameObject.transform.tag=="seed_packet")
		{
			// Here the host is the seed packet itself, and the other collider is the hole.
			if (col.gameObject.transform.name=="hole") 
			{
				
				// Removing Drag ends player control of the packet. Removing the hole's BoxCollider
				// stops that hole from starting a second planting run.
				Destroy (gameObject.GetComponent<Drag>());
				Destroy (col.gameObject.GetComponent <BoxCollider>());
	
				// Timeline from entry: the packet slides to the hole over 0.5s and tilts to 45
				// degrees. Seeds and sound start at 0.2s and stop at 1.7s. The return move carries
				// a 1s delay, so it starts at 2.7s, the same moment filling_tool begins moving
				// after the last 1s wait.
				iTween.MoveTo (gameObject, iTween.Hash ("position", new Vector3(-1.25f,-0.51f,0), "time", 0.5f,"easetype", iTween.EaseType.linear,"islocal",true));
				iTween.RotateTo (gameObject, iTween.Hash ("z", 45, "easetype",iTween.EaseType.linear));
				yield return new WaitForSeconds (0.2f);
				GameObject.Find ("seed_particle_1").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("click_3 (1)").GetComponent<AudioSource> ().Play ();
				yield return new WaitForSeconds (1.5f);
				GameObject.Find ("seed_particle_1").GetComponent<ParticleSystem> ().Stop ();
				GameObject.Find ("click_3 (1)").GetComponent<AudioSource> ().Stop ();
				iTween.MoveTo (gameObject, iTween.Hash ("position", new Vector3(3.6f,0.51f,0), "time", 0.5f,"easetype", iTween.EaseType.linear,"islocal",true,"delay",1));
				yield return new WaitForSeconds (1);
				iTween.MoveTo (GameObject.Find ("filling_tool"), iTween.Hash ("x", 0.6f, "easetype", iTween.EaseType.linear, "islocal", true));
			}
		}

		//finally selecting plot 
		else if (gameObject.transform.name=="basket1")
		{
			// The dropped item is the other collider. Its Drag is removed before it is snapped
			// onto the basket's position, so the player can no longer move it.
			if (col.gameObject.transform.tag=="ready_item") 
			{
				GameObject.Find("Hit_02 (1)").GetComponent <ParticleSystem>().Play();
				Destroy(col.gameObject.GetComponent <Drag>());
				Destroy(col.gameObject.GetComponent <Animator>());

				iTween.ScaleTo (col.gameObject, iTween.Hash ("scale", new Vector3 (1f, 1f, 1f)));
				col.gameObject.transform.position = gameObject.transform.position;

				//get the send "grow here" button name from the information from plot_scene script that is helping to select the region
				if (Application.loadedLevel == 3) 
				{
					// Application.loadedLevel is the build index of the loaded scene. Indices 3 to
					// 8 each read one land script's recorded grow_here button name, and that name
					// sets exactly one of the land's flower, fruit or veg flags. For example, at
					// index 4 with button_name_2 equal to grow_here_5, fruit_selected_2 becomes
					// true and the other two false. A name matching none of the three leaves the
					// flags as they were, and indices outside 3 to 8 set no flag.
					if (GameObject.Find ("plot_scene").GetComponent<plot_scene> ().button_name == "grow_here_1") 
					{
						GameManager.Instance.flower_selected = true;
						GameManager.Instance.fruit_selected = false;
						GameManager.Instance.veg_selected = false;
					}
					else if (GameObject.Find ("plot_scene").GetComponent<plot_scene> ().button_name == "grow_here_2") 
					{
						GameManager.Instance.flower_selected = false;
						GameManager.Instance.fruit_selected = true;
						GameManager.Instance.veg_selected = false;
					}
					else if (GameObject.Find ("plot_scene").GetComponent<plot_scene> ().button_name == "grow_here_3") 
					{
						GameManager.Instance.flower_selected = false;
						GameManager.Instance.fruit_selected = false;
						GameManager.Instance.veg_selected = true;
					}
				} 
				else if (Application.loadedLevel == 4) 
				{
					// This follows the same pattern as index 3, reading land_2's button_name_2 and
					// setting the flags ending in _2.
					if (GameObject.Find ("land_2").GetComponent<land_2> ().button_name_2 == "grow_here_4") 
					{
						GameManager.Instance.flower_selected_2 = true;
						GameManager.Instance.fruit_selected_2 = false;
						GameManager.Instance.veg_selected_2= false;
					}
					else if (GameObject.Find ("land_2").GetComponent<land_2> ().button_name_2 == "grow_here_5") 
					{
						GameManager.Instance.flower_selected_2 = false;
						GameManager.Instance.fruit_selected_2 = true;
						GameManager.Instance.veg_selected_2 = false;
					}
					else if (GameObject.Find ("land_2").GetComponent<land_2> ().button_name_2 == "grow_here_6") 
					{
						GameManager.Instance.flower_selected_2 = false;
						GameManager.Instance.fruit_selected_2 = false;
						GameManager.Instance.veg_selected_2 = true;
					}
				}
				else if (Application.loadedLevel == 5) 
				{
					if (GameObject.Find ("land_3").GetComponent<land_3> ().button_name_3 == "grow_here_7") 
					{
						GameManager.Instance.flower_selected_3 = true;
						GameManager.Instance.fruit_selected_3 = false;
						GameManager.Instance.veg_selected_3= false;
					}
					else if (GameObject.Find ("land_3").GetComponent<land_3> ().button_name_3 == "grow_here_8") 
					{
						GameManager.Instance.flower_selected_3 = false;
						GameManager.Instance.fruit_selected_3 = true;
						GameManager.Instance.veg_selected_3 = false;
					}
					else if (GameObject.Find ("land_3").GetComponent<land_3> ().button_name_3 == "grow_here_9") 
					{
						GameManager.Instance.flower_selected_3 = false;
						GameManager.Instance.fruit_selected_3 = false;
						GameManager.Instance.veg_selected_3 = true;
					}
				}
				else if (Application.loadedLevel == 6) 
				{
					if (GameObject.Find ("land_4").GetComponent<land_4> ().button_name_4 == "grow_here_10") 
					{
						GameManager.Instance.flower_selected_4 = true;
						GameManager.Instance.fruit_selected_4 = false;
						GameManager.Instance.veg_selected_4= false;
					}
					else if (GameObject.Find ("land_4").GetComponent<land_4> ().button_name_4 == "grow_here_11") 
					{
						GameManager.Instance.flower_selected_4 = false;
						GameManager.Instance.fruit_selected_4 = true;
						GameManager.Instance.veg_selected_4 = false;
					}
					else if (GameObject.Find ("land_4").GetComponent<land_4> ().button_name_4 == "grow_here_12") 
					{
						GameManager.Instance.flower_selected_4 = false;
						GameManager.Instance.fruit_selected_4 = false;
						GameManager.Instance.veg_selected_4 = true;
					}
				}
				else if (Application.loadedLevel == 7) 
				{
					if (GameObject.Find ("land_5").GetComponent<land_5> ().button_name_5 == "grow_here_13") 
					{
						GameManager.Instance.flower_selected_5 = true;
						GameManager.Instance.fruit_selected_5 = false;
						GameManager.Instance.veg_selected_5= false;
					}
					else if (GameObject.Find ("land_5").GetComponent<land_5> ().button_name_5 == "grow_here_14") 
					{
						GameManager.Instance.flower_selected_5 = false;
						GameManager.Instance.fruit_selected_5 = true;
						GameManager.Instance.veg_selected_5 = false;
					}
					else if (GameObject.Find ("land_5").GetComponent<land_5> ().button_name_5 == "grow_here_15") 
					{
						GameManager.Instance.flower_selected_5 = false;
						GameManager.Instance.fruit_selected_5 = false;
						GameManager.Instance.veg_selected_5 = true;
					}
				}
				else if (Application.loadedLevel == 8) 
				{
					if (GameObject.Find ("land_6").GetComponent<land_6> ().button_name_6 == "grow_here_16") 
					{
						GameManager.Instance.flower_selected_6 = true;
						GameManager.Instance.fruit_selected_6 = false;
						GameManager.Instance.veg_selected_6= false;
					}
					else if (GameObject.Find ("land_6").GetComponent<land_6> ().button_name_6 == "grow_here_17") 
					{
						GameManager.Instance.flower_selected_6 = false;
						GameManager.Instance.fruit_selected_6 = true;
						GameManager.Instance.veg_selected_6 = false;
					}
					else if (GameObject.Find ("land_6").GetComponent<land_6> ().button_name_6 == "grow_here_18") 
					{
						GameManager.Instance.flower_selected_6 = false;
						GameManager.Instance.fruit_selected_6 = false;
						GameManager.Instance.veg_selected_6 = true;
					}
				}
			
				// This is set whenever a ready_item lands in the basket, whatever the scene index
				// or button name, even if no flag above changed.
				GameManager.Instance.move_back_to_counter = true;
			}
		}
 		//shopping scene scripting place objects to put in cart script
		else if (gameObject.transform.name=="cart")
		{
			// The host is the cart, and the other collider is an item the player dragged from the
			// counter.
			if (col.gameObject.transform.tag=="counter_item") 
			{
				GameObject.Find("Hit_02").GetComponent <ParticleSystem>().Play();
				// Both order-complete flags are cleared on every cart entry, before any match
				// check.
				GameManager.Instance.first_order_complete=false;
				GameManager.Instance.second_order_complete=false;
				Debug.Log ("random name "+GameManager.Instance.random_item_name);
				Debug.Log ("item_name "+GameManager.Instance.item_name);



				//LEVEL 1~7 SCRIPTING//////////////////////



				if (GameManager.Instance.slctlevel<8) 
				{
					// Levels below 8 take one item per customer, and it counts only when item_name
					// equals random_item_name. A mismatch goes to the else branch below, and that
					// item keeps its Drag component.
					if (GameManager.Instance.random_item_name == GameManager.Instance.item_name) {
						iTween.ScaleTo (GameObject.Find ("sprite_1"), iTween.Hash ("scale", new Vector3 (0f, 0f, 0f), "time", 1, "easetype", iTween.EaseType.easeInOutBounce));
						Destroy (col.gameObject.GetComponent <Drag> ());
						// Parenting the item to the cart makes it travel with the cart when the
						// cart moves off to local x 7.39.
						col.gameObject.transform.parent = this.gameObject.transform;
						GameManager.Instance.order_record = false;
						GameObject.Find ("matching").GetComponent<SpriteRenderer> ().enabled = true;
						yield return new WaitForSeconds (2);
						GameObject.Find ("matching").GetComponent<SpriteRenderer> ().enabled = false;	

						iTween.MoveTo (gameObject, iTween.Hash ("x", 7.39f, "easetype", iTween.EaseType.linear, "time", 2, "islocal", true));
						GameManager.Instance.character_control = false;
						// customers_served counts within the current level and is reset to 0 only
						// when the level completes.
						GameManager.Instance.customers_served++;
						GameObject.Find ("counter_scene").GetComponent<counter_scene> ().total_customer.text = GameManager.Instance.customers_in_level.ToString ();
						GameObject.Find ("counter_scene").GetComponent<counter_scene> ().deal_customers.text = GameManager.Instance.customers_served.ToString ();
						// The call happens only when the served count is a multiple of 4 from 4 to
						// 36. For example, the 8th served customer triggers it, but the 9th and
						// the 40th do not.
						if (GameManager.Instance.customers_served == 4 || GameManager.Instance.customers_served == 8 || GameManager.Instance.customers_served == 12 || GameManager.Instance.customers_served == 16 || GameManager.Instance.customers_served == 20 || GameManager.Instance.customers_served == 24 || GameManager.Instance.customers_served == 28 || GameManager.Instance.customers_served == 32 || GameManager.Instance.customers_served == 36) 
						{
							DorbeVan.ShowUnityAd ();
						}
						// When every customer in the level has been served, the level is done.
						if (GameManager.Instance.customers_in_level == GameManager.Instance.customers_served) {
							iTween.Stop (GameObject.Find ("Button"));
							GameManager.Instance.customer_count = GameManager.Instance.customer_count + 1;
							// The stored leveleinfo value advances only when the stored level
							// value equals it, so finishing any other level leaves it unchanged.
							if (PlayerPrefs.GetInt ("level") == PlayerPrefs.GetInt ("leveleinfo")) {
								PlayerPrefs.SetInt ("leveleinfo", PlayerPrefs.GetInt ("leveleinfo") + 1);
							}					
							yield return new WaitForSeconds (2);
							// The count is reset after the 2s wait. Each completed level then adds
							// 5 to the saved total_coins before the LeveCompleted panel moves to
							// local y 3.
							GameManager.Instance.customers_served = 0;
							GameObject.Find ("counter_scene").GetComponent<counter_scene> ().total_customer_2.text = GameObject.Find ("counter_scene").GetComponent<counter_scene> ().total_customer.text;
							PlayerPrefs.SetInt ("total_coins", PlayerPrefs.GetInt ("total_coins") + 5);
							GameObject.Find ("counter_scene").GetComponent<counter_scene> ().total_coins_2.text = PlayerPrefs.GetInt ("total_coins").ToString ();
							iTween.MoveTo (GameObject.Find ("LeveCompleted"), iTween.Hash ("y", 3, "islocal", true, "easetype", iTween.EaseType.easeInOutBounce));
						}
						else 
						{
							// Customers remain, so after 2s counter_scene is loaded again.
							// SceneManager.LoadScene completes on a later frame, so the Destroy
							// lines after it still run in this one.
							yield return new WaitForSeconds (2);
							SceneManager.LoadScene ("counter_scene");
							Destroy (GameObject.Find("Canvas_1"));
							Destroy (GameObject.Find("topBar"));
					}
						
					
					}
			else
			{
					// On a mismatch, counts and flags stay unchanged, Button and calculator are
					// moved aside, and not_matching shows for 2 seconds.
					iTween.MoveTo (GameObject.Find ("Button"), iTween.Hash ("x", 4, "easetype", iTween.EaseType.easeInOutBounce,"time",1));
					Debug.Log("not what i wanted");
					iTween.MoveTo(GameObject.Find("calculator"),iTween.Hash("x",6.51f,"time",2,"easetype",iTween.EaseType.easeInOutBounce));
					GameObject.Find ("not_matching").GetComponent<SpriteRenderer>().enabled=true;
					yield return new WaitForSeconds(2);
					GameObject.Find ("not_matching").GetComponent<SpriteRenderer>().enabled=false;
			}
			}


				//LEVEL 8~15 SCRIPTING/////////////////



				else 
			{
 				// From level 8 up, no name check is made. Every item dropped in the cart counts
 				// toward the current customer's batch and is attached to the cart.
 				GameManager.Instance.items_in_trolly_count++;
				Destroy (col.gameObject.GetComponent <Drag> ());
				col.gameObject.transform.parent = this.gameObject.transform;
				GameManager.Instance.order_record = false;
				GameObject.Find ("matching").GetComponent<SpriteRenderer> ().enabled = true;
				yield return new WaitForSeconds (2);
				GameObject.Find ("matching").GetComponent<SpriteRenderer> ().enabled = false;



				// Levels 8 to 15 need 2 items per customer, and the count resets to 0 when a
				// customer is served. For example, in level 10 the first item leaves the count at
				// 1 and nothing else happens; the second item serves the customer.
				if(GameManager.Instance.slctlevel>7  && GameManager.Instance.slctlevel<16)
				{
					if (GameManager.Instance.items_in_trolly_count == 2)
					{
						GameManager.Instance.customers_served++;
						GameManager.Instance.items_in_trolly_count=0;
						iTween.MoveTo (gameObject, iTween.Hash ("x", 7.39f, "easetype", iTween.EaseType.linear, "time", 2, "islocal", true));
						GameObject.Find ("counter_scene").GetComponent<counter_scene> ().total_customer.text = GameManager.Instance.customers_in_level.ToString ();
						GameObject.Find ("counter_scene").GetComponent<counter_scene> ().deal_customers.text = GameManager.Instance.customers_served.ToString ();
						// Level completion and the next-customer reload follow the same steps as
						// the single-item path.
						if (GameManager.Instance.customers_in_level == GameManager.Instance.customers_served) 
						{
							iTween.Stop (GameObject.Find ("Button"));
							GameManager.Instance.customer_count = GameManager.Instance.customer_count + 1;
							if (PlayerPrefs.GetInt ("level") == PlayerPrefs.GetInt ("leveleinfo")) {
								PlayerPrefs.SetInt ("leveleinfo", PlayerPrefs.GetInt ("leveleinfo") + 1);
							}					
							yield return new WaitForSeconds (2);
							GameManager.Instance.customers_served = 0;
							GameObject.Find ("counter_scene").GetComponent<counter_scene> ().total_customer_2.text = GameObject.Find ("counter_scene").GetComponent<counter_scene> ().total_customer.text;
							PlayerPrefs.SetInt ("total_coins", PlayerPrefs.GetInt ("total_coins") + 5);
							GameObject.Find ("counter_scene").GetComponent<counter_scene> ().total_coins_2.text = PlayerPrefs.GetInt ("total_coins").ToString ();			
							iTween.MoveTo (GameObject.Find ("LeveCompleted"), iTween.Hash ("y", 3, "islocal", true, "easetype", iTween.EaseType.easeInOutBounce));
						}
						else
						{
							yield return new WaitForSeconds (2);
							SceneManager.LoadScene ("counter_scene");
							Destroy (GameObject.Find("Canvas_1"));
							Destroy (GameObject.Find("topBar"));
						}
					}
				 }



				//LEVEL 16~50 SCRIPTING



				else if(GameManager.Instance.slctlevel>15  && GameManager.Instance.slctlevel<=50)
				{
					// Levels 16 to 50 need 3 items per customer. For slctlevel above 50 neither
					// range matches, so items are counted but no customer is ever served.
					if (GameManager.Instance.items_in_trolly_count == 3)
					{
						GameManager.Instance.customers_served++;
						GameManager.Instance.items_in_trolly_count=0;
						iTween.MoveTo (gameObject, iTween.Hash ("x", 7.39f, "easetype", iTween.EaseType.linear, "time", 2, "islocal", true));
						GameObject.Find ("counter_scene").GetComponent<counter_scene> ().total_customer.text = GameManager.Instance.customers_in_level.ToString ();
						GameObject.Find ("counter_scene").GetComponent<counter_scene> ().deal_customers.text = GameManager.Instance.customers_served.ToString ();
						if (GameManager.Instance.customers_in_level == GameManager.Instance.customers_served) 
						{
							iTween.Stop (GameObject.Find ("Button"));
							GameManager.Instance.customer_count = GameManager.Instance.customer_count + 1;
							if (PlayerPrefs.GetInt ("level") == PlayerPrefs.GetInt ("leveleinfo")) {
								PlayerPrefs.SetInt ("leveleinfo", PlayerPrefs.GetInt ("leveleinfo") + 1);
							}					
							yield return new WaitForSeconds (2);
							GameManager.Instance.customers_served = 0;
							GameObject.Find ("counter_scene").GetComponent<counter_scene> ().total_customer_2.text = GameObject.Find ("counter_scene").GetComponent<counter_scene> ().total_customer.text;
							PlayerPrefs.SetInt ("total_coins", PlayerPrefs.GetInt ("total_coins") + 5);
							GameObject.Find ("counter_scene").GetComponent<counter_scene> ().total_coins_2.text = PlayerPrefs.GetInt ("total_coins").ToString ();			
							iTween.MoveTo (GameObject.Find ("LeveCompleted"), iTween.Hash ("y", 3, "islocal", true, "easetype", iTween.EaseType.easeInOutBounce));
						}
						else
						{
							yield return new WaitForSeconds (2);
							SceneManager.LoadScene ("counter_scene");
							Destroy (GameObject.Find("Canvas_1"));
							Destroy (GameObject.Find("topBar"));
						}
					}
					}
				}

			}
		}

	}


	/// <summary>
	/// This undoes the hover effects from OnTriggerEnter: Panel_main buttons return to scale 1 and
	/// land buttons to 0.7 over one second. Steam stops when the brush leaves fertilizer. The seed,
	/// basket and cart hosts have no exit handling.
	/// </summary>
	void OnTriggerExit(Collider coll)
	{
		if (gameObject.transform.name=="Panel_main")
		{
			if (coll.gameObject.transform.tag == "Button") 
			{
				iTween.ScaleTo (coll.gameObject, iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 1, "easetype", iTween.EaseType.easeInOutBounce));
			}
		}
		else if (gameObject.transform.name == "Main_panel")
		{
			if (coll.gameObject.transform.tag == "land_buttons") 
			{
				iTween.ScaleTo (coll.gameObject, iTween.Hash ("scale", new Vector3 (0.7f, 0.7f, 0.7f), "time", 1, "easetype", iTween.EaseType.easeInOutBounce));
			}
		}
		else if (gameObject.transform.name == "brush_tool") 
		{
			if (coll.gameObject.transform.tag=="fertilizer") 
			{
				GameObject.Find ("Steam").GetComponent<ParticleSystem>().Stop ();
			}
		}
	}
}
