/*
 * Drives the clickable tools and buttons of the planting and order screens from one click
 * coroutine that branches on the clicked object's name. The digging and filling tools each run a
 * three-step loop counted by dig_count and fill_count on GameManager.Instance. These counters are
 * shared across clicks and scenes and go back to 0 when a loop finishes or on restart. Finishing
 * the dig loop reveals a seed packet chosen from the loaded scene index and the plot component's
 * button name. The time-window buttons spend coins stored in PlayerPrefs and clear timer_paused,
 * and collider_1 later re-enables all three purchase buttons.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

/// <summary>
/// The same component sits on several differently named objects. Each needs a collider for
/// OnMouseDown to fire, and the two tool branches also expect a BoxCollider and an Animator.
/// </summary>
public class on_mousdown : MonoBehaviour {

	// Use this for initialization
	void Start () {
				    
	}
	
	// Update is called once per frame
	void Update () {
	}
		
	/// <summary>
	/// Unity runs OnMouseDown as a coroutine when it returns IEnumerator, so the waits below spread
	/// one click over about two seconds. Toggling the collider is what keeps a second click from
	/// starting an overlapping run. Names matched by no branch only get the click sound.
	/// </summary>
	IEnumerator OnMouseDown(){

		// Plays for every click, before the name is checked.
		GameObject.Find("click_4 (1)").GetComponent<AudioSource> ().Play ();



		// Each click advances one of three dig steps, and dig_count, as read at that moment,
		// decides which hole and mud sprites change.
		if(gameObject.transform.name == "digging_tool"){
			
			// Blocks further clicks on the tool until the step ends; the collider comes back only
			// when more steps remain.
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			gameObject.GetComponent<Animator> ().enabled = true;

			GameObject.Find ("dig (1)").GetComponent<AudioSource> ().PlayDelayed(0.3f);

			GameObject.Find ("digging_particle").GetComponent<ParticleSystem> ().Play ();


			// Lets the dig animation reach the point where the ground changes before the hole is
			// resized.
			yield return new WaitForSeconds (0.7f);

			// Step 0 grows hole11 to full size, step 1 scales hole1 to 0.7, and step 2 brings
			// hole1 to full size and shows both stone sprites; each tween takes 0.2 s.
			if (GameManager.Instance.dig_count == 0) {
				iTween.ScaleTo (GameObject.Find ("hole11"), iTween.Hash ("scale", new Vector3 (1, 1, 1), "time", 0.2f, "easetype", iTween.EaseType.linear));
			} 
			else if (GameManager.Instance.dig_count == 1) {
				iTween.ScaleTo (GameObject.Find ("hole1"), iTween.Hash ("scale", new Vector3 (0.7f, 0.7f, 0.7f),"time",0.2f, "easetype", iTween.EaseType.linear));

			} 
			else if (GameManager.Instance.dig_count == 2) {
				iTween.ScaleTo (GameObject.Find ("hole1"), iTween.Hash ("scale", new Vector3 (1, 1, 1),"time",0.2f, "easetype", iTween.EaseType.linear));

				GameObject.Find ("stone1").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find ("stone11").GetComponent<SpriteRenderer> ().enabled = true;


			} 
			yield return new WaitForSeconds (0.85f);


			// Stopping the Animator here freezes the tool on its current frame until the next
			// click enables it again.
			gameObject.GetComponent<Animator> ().enabled = false;

			// dig_count is read again after the waits and rises by exactly one per click. Three
			// clicks go 0 to 1 to 2 to 3, showing mud_1, mud_2 and mud_3 in turn. A value of 3 or
			// more on entry matches no branch and goes straight to the finishing path.
			if (GameManager.Instance.dig_count == 0) 
			{
				GameObject.Find("mud_1").GetComponent<SpriteRenderer>().enabled = true;

				GameManager.Instance.dig_count += 1;

			}
			else if(GameManager.Instance.dig_count == 1)
			{
				GameObject.Find("mud_2").GetComponent<SpriteRenderer>().enabled = true;
				GameManager.Instance.dig_count += 1;
			}
			else if(GameManager.Instance.dig_count == 2)
			{
				GameObject.Find("mud_3").GetComponent<SpriteRenderer>().enabled = true;
				GameManager.Instance.dig_count += 1;

			}

			// Below 3, the tool gets its collider back after a further half second; at 3 it stays
			// unclickable and is slid out instead.
			if (GameManager.Instance.dig_count < 3) {

				yield return new WaitForSeconds (0.5f);

				gameObject.GetComponent<BoxCollider> ().enabled = true;

			} 

			else 
			{
			
				iTween.MoveTo (GameObject.Find ("digging_tool"), iTween.Hash ("x",-9.58f,"islocal",true,"time",1, "easetype", iTween.EaseType.easeInOutBounce));
				// Resetting here lets the next plot start its dig loop from step 0.
				GameManager.Instance.dig_count = 0;

				// The build index picks which plot component to ask, and that component's button
				// name picks flower, fruit or vegetable. Index 3 uses plot_scene, and index N from
				// 4 to 8 uses land_(N-2). For example, index 5 reads land_3.button_name_3, and
				// grow_here_8 there shows seed_packet_2 and slides fruit_3_seed. Indices outside 3
				// to 8, or an unmatched name, end the loop with no seed shown.
				if(Application.loadedLevel == 3)
				{
					if(GameObject.Find ("plot_scene").GetComponent<plot_scene> ().button_name == "grow_here_1"){


						
						GameObject.Find("plot_scene").GetComponent<plot_scene>().seed_packet_1.SetActive(true);
						// The seed slides to local x 0.3 over one second after a one-second delay,
						// so the tool's one-second exit tween plays first.
						iTween.MoveTo (GameObject.Find ("flower_1_seed"), iTween.Hash ("x",0.3f,"islocal",true,"easetype", iTween.EaseType.easeInOutBounce,"time",1,"delay",1));

					}
					else if(GameObject.Find ("plot_scene").GetComponent<plot_scene> ().button_name == "grow_here_2"){

						GameObject.Find("plot_scene").GetComponent<plot_scene>().seed_packet_2.SetActive(true);
						iTween.MoveTo (GameObject.Find ("fruit_1_seed"), iTween.Hash ("x",0.3f,"islocal",true,"easetype", iTween.EaseType.easeInOutBounce,"time",1,"delay",1));
					
					}
					else if(GameObject.Find ("plot_scene").GetComponent<plot_scene> ().button_name == "grow_here_3"){


						GameObject.Find("plot_scene").GetComponent<plot_scene>().seed_packet_3.SetActive(true);
						iTween.MoveTo (GameObject.Find ("veg_1_seed"), iTween.Hash ("x",0.3f,"islocal",true,"easetype", iTween.EaseType.easeInOutBounce,"time",1,"delay",1));

					}
				}

				else if(Application.loadedLevel == 4)
				{
					// Button names keep counting per plot, three per scene: grow_here_4 to 6 here,
					// 7 to 9 on land_3, and so on up to 18 on land_6.
					if(GameObject.Find ("land_2").GetComponent<land_2> ().button_name_2 == "grow_here_4"){


						GameObject.Find("land_2").GetComponent<land_2>().seed_packet_1.SetActive(true);
						iTween.MoveTo (GameObject.Find ("flower_2_seed"), iTween.Hash ("x",0.3f,"islocal",true,"easetype", iTween.EaseType.easeInOutBounce,"time",1,"delay",1));

					}
					else if(GameObject.Find ("land_2").GetComponent<land_2> ().button_name_2 == "grow_here_5"){


						GameObject.Find("land_2").GetComponent<land_2>().seed_packet_2.SetActive(true);
						iTween.MoveTo (GameObject.Find ("fruit_2_seed"), iTween.Hash ("x",0.3f,"islocal",true,"easetype", iTween.EaseType.easeInOutBounce,"time",1,"delay",1));

					}
					else if(GameObject.Find ("land_2").GetComponent<land_2> ().button_name_2 == "grow_here_6"){


						GameObject.Find("land_2").GetComponent<land_2>().seed_packet_3.SetActive(true);
						iTween.MoveTo (GameObject.Find ("veg_2_seed"), iTween.Hash ("x",0.3f,"islocal",true,"easetype", iTween.EaseType.easeInOutBounce,"time",1,"delay",1));

					}
				}


				else if(Application.loadedLevel == 5)
				{
					if(GameObject.Find ("land_3").GetComponent<land_3> ().button_name_3 == "grow_here_7"){


						GameObject.Find("land_3").GetComponent<land_3>().seed_packet_1.SetActive(true);
						iTween.MoveTo (GameObject.Find ("flower_3_seed"), iTween.Hash ("x",0.3f,"islocal",true,"easetype", iTween.EaseType.easeInOutBounce,"time",1,"delay",1));

					}
					else if(GameObject.Find ("land_3").GetComponent<land_3> ().button_name_3 == "grow_here_8"){


						GameObject.Find("land_3").GetComponent<land_3>().seed_packet_2.SetActive(true);
						iTween.MoveTo (GameObject.Find ("fruit_3_seed"), iTween.Hash ("x",0.3f,"islocal",true,"easetype", iTween.EaseType.easeInOutBounce,"time",1,"delay",1));

					}
					else if(GameObject.Find ("land_3").GetComponent<land_3> ().button_name_3 == "grow_here_9"){


						GameObject.Find("land_3").GetComponent<land_3>().seed_packet_3.SetActive(true);
						iTween.MoveTo (GameObject.Find ("veg_3_seed"), iTween.Hash ("x",0.3f,"islocal",true,"easetype", iTween.EaseType.easeInOutBounce,"time",1,"delay",1));

					}
				}


				else if(Application.loadedLevel == 6)
				{
					if(GameObject.Find ("land_4").GetComponent<land_4> ().button_name_4 == "grow_here_10"){


						GameObject.Find("land_4").GetComponent<land_4>().seed_packet_1.SetActive(true);
						iTween.MoveTo (GameObject.Find ("flower_4_seed"), iTween.Hash ("x",0.3f,"islocal",true,"easetype", iTween.EaseType.easeInOutBounce,"time",1,"delay",1));

					}
					else if(GameObject.Find ("land_4").GetComponent<land_4> ().button_name_4 == "grow_here_11"){


						GameObject.Find("land_4").GetComponent<land_4>().seed_packet_2.SetActive(true);
						iTween.MoveTo (GameObject.Find ("fruit_4_seed"), iTween.Hash ("x",0.3f,"islocal",true,"easetype", iTween.EaseType.easeInOutBounce,"time",1,"delay",1));

					}
					else if(GameObject.Find ("land_4").GetComponent<land_4> ().button_name_4 == "grow_here_12"){


						GameObject.Find("land_4").GetComponent<land_4>().seed_packet_3.SetActive(true);
						iTween.MoveTo (GameObject.Find ("veg_4_seed"), iTween.Hash ("x",0.3f,"islocal",true,"easetype", iTween.EaseType.easeInOutBounce,"time",1,"delay",1));

					}
				}


				else if(Application.loadedLevel == 7)
				{
					if(GameObject.Find ("land_5").GetComponent<land_5> ().button_name_5 == "grow_here_13"){


						GameObject.Find("land_5").GetComponent<land_5>().seed_packet_1.SetActive(true);
						iTween.MoveTo (GameObject.Find ("flower_5_seed"), iTween.Hash ("x",0.3f,"islocal",true,"easetype", iTween.EaseType.easeInOutBounce,"time",1,"delay",1));

					}
					else if(GameObject.Find ("land_5").GetComponent<land_5> ().button_name_5 == "grow_here_14"){


						GameObject.Find("land_5").GetComponent<land_5>().seed_packet_2.SetActive(true);
						iTween.MoveTo (GameObject.Find ("fruit_5_seed"), iTween.Hash ("x",0.3f,"islocal",true,"easetype", iTween.EaseType.easeInOutBounce,"time",1,"delay",1));

					}
					else if(GameObject.Find ("land_5").GetComponent<land_5> ().button_name_5 == "grow_here_15"){


						GameObject.Find("land_5").GetComponent<land_5>().seed_packet_3.SetActive(true);
						iTween.MoveTo (GameObject.Find ("veg_5_seed"), iTween.Hash ("x",0.3f,"islocal",true,"easetype", iTween.EaseType.easeInOutBounce,"time",1,"delay",1));

					}
				}
				else if(Application.loadedLevel == 8)
				{
					if(GameObject.Find ("land_6").GetComponent<land_6> ().button_name_6 == "grow_here_16"){


						GameObject.Find("land_6").GetComponent<land_6>().seed_packet_1.SetActive(true);
						iTween.MoveTo (GameObject.Find ("flower_6_seed"), iTween.Hash ("x",0.3f,"islocal",true,"easetype", iTween.EaseType.easeInOutBounce,"time",1,"delay",1));

					}
					else if(GameObject.Find ("land_6").GetComponent<land_6> ().button_name_6 == "grow_here_17"){


						GameObject.Find("land_6").GetComponent<land_6>().seed_packet_2.SetActive(true);
						iTween.MoveTo (GameObject.Find ("fruit_6_seed"), iTween.Hash ("x",0.3f,"islocal",true,"easetype", iTween.EaseType.easeInOutBounce,"time",1,"delay",1));

					}
					else if(GameObject.Find ("land_6").GetComponent<land_6> ().button_name_6 == "grow_here_18"){


						GameObject.Find("land_6").GetComponent<land_6>().seed_packet_3.SetActive(true);
						iTween.MoveTo (GameObject.Find ("veg_6_seed"), iTween.Hash ("x",0.3f,"islocal",true,"easetype", iTween.EaseType.easeInOutBounce,"time",1,"delay",1));

					}
				}

			}



		}

		else if(gameObject.transform.name == "filling_tool"){
			
			// Mirrors the dig loop with fill_count, except that each step first hides the matching
			// dug mud and then shows its filled counterpart.
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			gameObject.GetComponent<Animator> ().enabled = true;

			GameObject.Find ("digging_particle (1)").GetComponent<ParticleSystem> ().Play ();

			GameObject.Find ("dig (1)").GetComponent<AudioSource> ().PlayDelayed(0.3f);


			yield return new WaitForSeconds (0.5f);

			// GameObject.Find only returns active objects, so this step needs the matching mud
			// object to still be active, as it is once the dig loop has shown it and before a fill
			// step has hidden it.
			if(GameManager.Instance.fill_count == 0)
			{
				GameObject.Find("mud_1").SetActive(false);

			}
			else if(GameManager.Instance.fill_count == 1)
			{
				GameObject.Find("mud_2").SetActive(false);

			}
			else if(GameManager.Instance.fill_count == 2)
			{
				GameObject.Find("mud_3").SetActive(false);

			}

			yield return new WaitForSeconds (0.75f);

			gameObject.GetComponent<Animator> ().enabled = false;

			// As with digging, fill_count rises by one per click and shows mud_11, mud_22 and
			// mud_33 in turn; a value of 3 or more on entry skips to the finishing path.
			if (GameManager.Instance.fill_count == 0) 
			{
				GameObject.Find("mud_11").GetComponent<SpriteRenderer>().enabled = true;

				GameManager.Instance.fill_count += 1;

			}
			else if(GameManager.Instance.fill_count == 1)
			{
				GameObject.Find("mud_22").GetComponent<SpriteRenderer>().enabled = true;
				GameManager.Instance.fill_count += 1;
			}
			else if(GameManager.Instance.fill_count == 2)
			{
				GameObject.Find("mud_33").GetComponent<SpriteRenderer>().enabled = true;
				GameManager.Instance.fill_count += 1;

			}

			if (GameManager.Instance.fill_count < 3) {

				yield return new WaitForSeconds (0.5f);

				gameObject.GetComponent<BoxCollider> ().enabled = true;

			} 

			else 
			{
				// At 3, the filling tool is deactivated rather than just made unclickable, and the
				// counter resets for the next plot. The watering stage then opens: the bottle
				// slides to local x -4 and the plant collider becomes clickable.
				GameObject.Find ("filling_tool").SetActive(false);
				GameManager.Instance.fill_count = 0;
				iTween.MoveTo (GameObject.Find ("water_bottle"), iTween.Hash ("x",-4,"islocal",true,"easetype", iTween.EaseType.linear));
				GameObject.Find ("plant_collider").GetComponent<BoxCollider> ().enabled = true;
				// Without islocal, iTween moves the bar in world space, to x -4.4.
				iTween.MoveTo (GameObject.Find ("fill_bar_1"), iTween.Hash ("x",-4.4,"easetype", iTween.EaseType.linear));

			}



		}

		else if(gameObject.transform.name == "home"){
		
			// Waiting one second lets the hit particle play before the scene changes.
			GameObject.Find ("Hit_02").GetComponent<ParticleSystem> ().Play ();
		
			yield return new WaitForSeconds (1f);
		
			// LoadScene finishes loading in the next frame, so the two Finds that follow still see
			// this scene's objects and destroy them before the new scene appears.
			SceneManager.LoadScene("main_scene");

			Destroy(GameObject.Find("Canvas_1"));
			Destroy(GameObject.Find("topBar"));
		}


		else if(gameObject.transform.name == "restart"){
			
			GameObject.Find ("Hit_02").GetComponent<ParticleSystem> ().Play ();
			
			yield return new WaitForSeconds (1f);



			// Puts the shared GameManager state back to a fresh round. This covers the order
			// flags, both tool counters, the selected plant in each of the six plots, the customer
			// counters and order completion. failed is set to true rather than cleared.
			GameManager.Instance.order_record = false;
			GameManager.Instance.order_record_2 = false;
			GameManager.Instance.order_record_3 = false;

			GameManager.Instance.dig_count = 0;
			GameManager.Instance.fill_count = 0;


			GameManager.Instance.flower_selected = false;
			GameManager.Instance.fruit_selected = false;
			GameManager.Instance.veg_selected = false;

			GameManager.Instance.flower_selected_2 = false;
			GameManager.Instance.fruit_selected_2 = false;
			GameManager.Instance.veg_selected_2 = false;

			GameManager.Instance.flower_selected_3 = false;
			GameManager.Instance.fruit_selected_3 = false;
			GameManager.Instance.veg_selected_3 = false;

			GameManager.Instance.flower_selected_4 = false;
			GameManager.Instance.fruit_selected_4 = false;
			GameManager.Instance.veg_selected_4 = false;

			GameManager.Instance.flower_selected_5 = false;
			GameManager.Instance.fruit_selected_5 = false;
			GameManager.Instance.veg_selected_5 = false;

			GameManager.Instance.flower_selected_6 = false;
			GameManager.Instance.fruit_selected_6 = false;
			GameManager.Instance.veg_selected_6 = false;

			GameManager.Instance.move_back_to_counter = false;
			GameManager.Instance.customers_served = 0;

			GameManager.Instance.dual_counter = 0;

			GameManager.Instance.first_order_complete = false;
			GameManager.Instance.second_order_complete = false;
			GameManager.Instance.third_order_complete = false;
			GameManager.Instance.failed = true;

			SceneManager.LoadScene("counter_scene");

			// Same teardown as the home button, and it works for the same next-frame reason.
			Destroy(GameObject.Find("Canvas_1"));
			Destroy(GameObject.Find("topBar"));
		}


		else if(gameObject.transform.name == "save_time"){
			
			GameObject.Find ("Hit_02").GetComponent<ParticleSystem> ().Play ();

			// timer_paused stays true while the extra time window is open; each purchase below
			// sets it back to false.
			GameManager.Instance.timer_paused = true;

			// Moves the window to local y 30 over one second. The purchase buttons and next_2 move
			// it back to y -6.25 in world space, because they omit islocal.
			iTween.MoveTo (GameObject.Find ("timSaveWindow"), iTween.Hash("y",30f,"islocal",true,"easetype", iTween.EaseType.easeInOutBounce,"time",1));
			
		}


		else if(gameObject.transform.name == "extraTime_1"){
			
			GameObject.Find ("Hit_02").GetComponent<ParticleSystem> ().Play ();

			// Prices rise in steps of 2: extraTime_1 costs 2 coins, extraTime_2 costs 4 and
			// extraTime_3 costs 6. A missing total_coins key reads as 0, so with no saved coins
			// every purchase only logs.
			if(PlayerPrefs.GetInt("total_coins") < 2)
			{
				Debug.Log("not enough coins");
			}

			else {
				// The balance is read and written back in one step; with 5 coins this leaves 3.
				PlayerPrefs.SetInt("total_coins",(PlayerPrefs.GetInt("total_coins") - 2));

				// Only the button just bought is disabled here. collider_1 re-enables all three,
				// so after two seconds the same option can be bought again.
				gameObject.GetComponent<BoxCollider>().enabled = false;
				GameManager.Instance.timer_paused = false;
				iTween.MoveTo (GameObject.Find ("timSaveWindow"), iTween.Hash("y",-6.25f,"easetype", iTween.EaseType.easeInOutBounce,"time",1));
				GameManager.Instance.first_extra = true;
				// Invoke looks the method up by name, so renaming collider_1 breaks this call
				// without a compile error.
				Invoke("collider_1",2f);
				
			}


		}

		else if(gameObject.transform.name == "extraTime_2"){

			GameObject.Find ("Hit_02").GetComponent<ParticleSystem> ().Play ();

			if(PlayerPrefs.GetInt("total_coins") < 4)
			{
				Debug.Log("not enough coins");
			}

			else {
				PlayerPrefs.SetInt("total_coins",(PlayerPrefs.GetInt("total_coins") - 4));

				gameObject.GetComponent<BoxCollider>().enabled = false;
				GameManager.Instance.timer_paused = false;
				iTween.MoveTo (GameObject.Find ("timSaveWindow"), iTween.Hash("y",-6.25f,"easetype", iTween.EaseType.easeInOutBounce,"time",1));
				// Each option sets its own flag (first_extra, second_extra or third_extra), so
				// several can be true at once if bought in turn.
				GameManager.Instance.second_extra = true;
				Invoke("collider_1",2f);

			}

			
		}
		else if(gameObject.transform.name == "extraTime_3"){

			GameObject.Find ("Hit_02").GetComponent<ParticleSystem> ().Play ();

			if(PlayerPrefs.GetInt("total_coins") < 6)
			{
				Debug.Log("not enough coins");
			}

			else {
				// With 10 coins, this purchase leaves 4.
				PlayerPrefs.SetInt("total_coins",(PlayerPrefs.GetInt("total_coins") - 6));

				gameObject.GetComponent<BoxCollider>().enabled = false;
				GameManager.Instance.timer_paused = false;
				iTween.MoveTo (GameObject.Find ("timSaveWindow"), iTween.Hash("y",-6.25f,"easetype", iTween.EaseType.easeInOutBounce,"time",1));
				GameManager.Instance.third_extra = true;
				Invoke("collider_1",2f);
			}

			
		}

		else if(gameObject.transform.name == "next_1"){
		
			GameObject.Find ("Hit_02").GetComponent<ParticleSystem> ().Play ();
		
			yield return new WaitForSeconds (1f);

			// The interstitial is requested before the old UI is destroyed and the selection scene
			// is loaded.
			DorbeVan.ShowInterstitial();

			Destroy(GameObject.Find("Canvas_1"));
			Destroy(GameObject.Find("topBar"));
			SceneManager.LoadScene("selection_scene");
			
			
		}

		else if(gameObject.transform.name == "next_2"){

			// next_2 only closes the time window. It does not clear timer_paused, so the window can
			// move away while the timer is still paused.
			iTween.MoveTo (GameObject.Find ("timSaveWindow"), iTween.Hash("y",-6.25f,"easetype", iTween.EaseType.easeInOutBounce,"time",1));


		}

	}

	/// <summary>
	/// Called by name through Invoke two seconds after any purchase, it re-enables all three
	/// buttons whichever one was bought. It needs all three objects active, because GameObject.Find
	/// skips inactive ones.
	/// </summary>
	public void collider_1(){

		GameObject.Find ("extraTime_1").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("extraTime_2").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("extraTime_3").GetComponent<BoxCollider> ().enabled = true;
	}
}
