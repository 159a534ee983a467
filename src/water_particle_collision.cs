/*
 * Grows a plant while a water particle system hits it, then, once the shared fill bar is nearly
 * full, ends watering and makes the grown crop draggable. OnParticleCollision handles each hit on
 * plant_collider by enlarging one of plant_1, plant_2 or plant_3 and adding to the inner_bar_1
 * fill, which Update polls every frame. Which plant and crop are used depends on the scene build
 * index (3 to 8) and the button name held by that scene's controller, plot_scene or land_2 to
 * land_6. The watered flag makes the completion steps run only once.
 */
using UnityEngine;
using UnityEngine.UI;

public class water_particle_collision : MonoBehaviour
{
	public ParticleSystem ps;
	/// <summary>
	/// Set when the fill threshold is first passed. It guards the completion block so it runs once
	/// rather than on every frame the bar stays full, which would otherwise add another Drag to the
	/// crop each frame.
	/// </summary>
	bool watered;
	void Start () 
	{
		
	}
	
	void Update ()
	{
		// At 0.003 per hit, an empty bar needs 327 hits to pass 0.98 (327 × 0.003 = 0.981). Image
		// clamps fillAmount to the range 0 to 1, so the bar cannot overshoot.
		if(GameObject.Find("inner_bar_1").GetComponent<Image>().fillAmount > 0.98f && !watered)
		{
			watered = true;
			// Removing Drag takes the bottle out of the player's control. The particle and audio
			// stops then end the watering effects.
			Destroy(GameObject.Find("water_bottle").GetComponent<Drag>());
			GameObject.Find("water_particle").GetComponent<ParticleSystem>().Stop();
			GameObject.Find("water shower (1)").GetComponent<AudioSource>().Stop();
			// A disabled collider no longer receives particle hits, so the plant stops growing and
			// the bar stops rising.
			GameObject.Find("plant_collider").GetComponent<BoxCollider>().enabled = false;

			// The bottle and fill bar are tweened away to the left while the basket slides to its
			// position; the bottle and basket move in local space.
			iTween.MoveTo(GameObject.Find("water_bottle"), iTween.Hash("x", -11, "easetype", iTween.EaseType.linear, "islocal", true));
			iTween.MoveTo(GameObject.Find("fill_bar_1"), iTween.Hash("x", -5.4, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(GameObject.Find("basket"), iTween.Hash("x", 0.54, "easetype", iTween.EaseType.linear, "islocal", true));

			// The scene build index picks the controller that holds the chosen plot, since each
			// scene from 3 to 8 uses its own type and field name. Any other index runs the steps
			// above but activates no crop.
			if (Application.loadedLevel == 3)
			{
				// In scene 3, grow_here_1, _2 and _3 select the flower, fruit and veg objects
				// respectively. The later scenes use the next three numbers in the same order.
				if (GameObject.Find("plot_scene").GetComponent<plot_scene>().button_name == "grow_here_1")
				{
					// Enabling the Animator starts the crop's animation, the added Drag makes it
					// draggable, and isTrigger lets it pass through colliders while still
					// reporting overlaps.
					GameObject.Find("flower").GetComponent<Animator>().enabled = true;
					GameObject.Find("flower").AddComponent<Drag>();
					GameObject.Find("flower").GetComponent<BoxCollider>().isTrigger = true;
				}
				else if (GameObject.Find("plot_scene").GetComponent<plot_scene>().button_name == "grow_here_2")
				{
					GameObject.Find("fruit").GetComponent<Animator>().enabled = true;
					GameObject.Find("fruit").AddComponent<Drag>();
					GameObject.Find("fruit").GetComponent<BoxCollider>().isTrigger = true;
				}
				else if (GameObject.Find("plot_scene").GetComponent<plot_scene>().button_name == "grow_here_3")
				{
					GameObject.Find("veg").GetComponent<Animator>().enabled = true;
					GameObject.Find("veg").AddComponent<Drag>();
					GameObject.Find("veg").GetComponent<BoxCollider>().isTrigger = true;
				}
			}
			else if (Application.loadedLevel == 4)
			{
				// Scene 4 maps grow_here_4, 5 and 6 to flower, fruit and veg.
				if (GameObject.Find("land_2").GetComponent<land_2>().button_name_2 == "grow_here_4")
				{
					GameObject.Find("flower").GetComponent<Animator>().enabled = true;
					GameObject.Find("flower").AddComponent<Drag>();
					GameObject.Find("flower").GetComponent<BoxCollider>().isTrigger = true;
				}
				else if (GameObject.Find("land_2").GetComponent<land_2>().button_name_2 == "grow_here_5")
				{
					GameObject.Find("fruit").GetComponent<Animator>().enabled = true;
					GameObject.Find("fruit").AddComponent<Drag>();
					GameObject.Find("fruit").GetComponent<BoxCollider>().isTrigger = true;
				}
				else if (GameObject.Find("land_2").GetComponent<land_2>().button_name_2 == "grow_here_6")
				{
					GameObject.Find("veg").GetComponent<Animator>().enabled = true;
					GameObject.Find("veg").AddComponent<Drag>();
					GameObject.Find("veg").GetComponent<BoxCollider>().isTrigger = true;
				}

			}
			
			else if (Application.loadedLevel == 5)
			{
				// Scene 5 uses grow_here_7 to 9, in the same flower, fruit, veg order.
				if (GameObject.Find("land_3").GetComponent<land_3>().button_name_3 == "grow_here_7")
				{
					GameObject.Find("flower").GetComponent<Animator>().enabled = true;
					GameObject.Find("flower").AddComponent<Drag>();
					GameObject.Find("flower").GetComponent<BoxCollider>().isTrigger = true;
				}
				else if (GameObject.Find("land_3").GetComponent<land_3>().button_name_3 == "grow_here_8")
				{
					GameObject.Find("fruit").GetComponent<Animator>().enabled = true;
					GameObject.Find("fruit").AddComponent<Drag>();
					GameObject.Find("fruit").GetComponent<BoxCollider>().isTrigger = true;
				}
				else if (GameObject.Find("land_3").GetComponent<land_3>().button_name_3 == "grow_here_9")
				{
					GameObject.Find("veg").GetComponent<Animator>().enabled = true;
					GameObject.Find("veg").AddComponent<Drag>();
					GameObject.Find("veg").GetComponent<BoxCollider>().isTrigger = true;
				}
			}

			else if (Application.loadedLevel == 6)
			{
				// Scene 6 uses grow_here_10 to 12; for example, grow_here_11 activates fruit.
				if (GameObject.Find("land_4").GetComponent<land_4>().button_name_4 == "grow_here_10")
				{
					GameObject.Find("flower").GetComponent<Animator>().enabled = true;
					GameObject.Find("flower").AddComponent<Drag>();
					GameObject.Find("flower").GetComponent<BoxCollider>().isTrigger = true;
				}
				else if (GameObject.Find("land_4").GetComponent<land_4>().button_name_4 == "grow_here_11")
				{
					GameObject.Find("fruit").GetComponent<Animator>().enabled = true;
					GameObject.Find("fruit").AddComponent<Drag>();
					GameObject.Find("fruit").GetComponent<BoxCollider>().isTrigger = true;
				}
				else if (GameObject.Find("land_4").GetComponent<land_4>().button_name_4 == "grow_here_12")
				{
					GameObject.Find("veg").GetComponent<Animator>().enabled = true;
					GameObject.Find("veg").AddComponent<Drag>();
					GameObject.Find("veg").GetComponent<BoxCollider>().isTrigger = true;
				}

			}

			else if (Application.loadedLevel == 7)
			{
				// Scene 7 uses grow_here_13 to 15.
				if (GameObject.Find("land_5").GetComponent<land_5>().button_name_5 == "grow_here_13")
				{
					GameObject.Find("flower").GetComponent<Animator>().enabled = true;
					GameObject.Find("flower").AddComponent<Drag>();
					GameObject.Find("flower").GetComponent<BoxCollider>().isTrigger = true;
				}
				else if (GameObject.Find("land_5").GetComponent<land_5>().button_name_5 == "grow_here_14")
				{
					GameObject.Find("fruit").GetComponent<Animator>().enabled = true;
					GameObject.Find("fruit").AddComponent<Drag>();
					GameObject.Find("fruit").GetComponent<BoxCollider>().isTrigger = true;
				}
				else if (GameObject.Find("land_5").GetComponent<land_5>().button_name_5 == "grow_here_15")
				{
					GameObject.Find("veg").GetComponent<Animator>().enabled = true;
					GameObject.Find("veg").AddComponent<Drag>();
					GameObject.Find("veg").GetComponent<BoxCollider>().isTrigger = true;
				}

			}

			else if (Application.loadedLevel == 8)
			{
				// Scene 8 uses grow_here_16 to 18. Across scenes, the first button number is 3 ×
				// (index − 3) + 1, which gives 16 here.
				if (GameObject.Find("land_6").GetComponent<land_6>().button_name_6== "grow_here_16")
				{
					GameObject.Find("flower").GetComponent<Animator>().enabled = true;
					GameObject.Find("flower").AddComponent<Drag>();
					GameObject.Find("flower").GetComponent<BoxCollider>().isTrigger = true;
				}
				else if (GameObject.Find("land_6").GetComponent<land_6>().button_name_6== "grow_here_17")
				{
					GameObject.Find("fruit").GetComponent<Animator>().enabled = true;
					GameObject.Find("fruit").AddComponent<Drag>();
					GameObject.Find("fruit").GetComponent<BoxCollider>().isTrigger = true;
				}
				else if (GameObject.Find("land_6").GetComponent<land_6>().button_name_6== "grow_here_18")
				{
					GameObject.Find("veg").GetComponent<Animator>().enabled = true;
					GameObject.Find("veg").AddComponent<Drag>();
					GameObject.Find("veg").GetComponent<BoxCollider>().isTrigger = true;
				}

			}
		}
	}
	/// <summary>
	/// Unity calls this on the object carrying the particle system when its particles hit a
	/// collider, passing the hit object. It fires only while the system's collision module sends
	/// collision messages.
	/// </summary>
	private void OnParticleCollision(GameObject other)
	{
		// Only hits on plant_collider count; this method ignores any other collider.
		if (other.transform.name == "plant_collider")
		{
			// Mirrors the mapping in Update. The scene index chooses the controller, and the
			// button name chooses plant_1, plant_2 or plant_3, the same slot as the flower, fruit
			// or veg that Update later activates.
			if (Application.loadedLevel == 3)
			{
				// If the stored button name matches none of the three, a hit changes nothing, so
				// the bar never fills in this scene.
				if (GameObject.Find("plot_scene").GetComponent<plot_scene>().button_name == "grow_here_1")
				{
					// Each hit adds 0.003 to every scale axis, so the 327 hits that fill the bar
					// from empty enlarge the plant by about 0.98 on each axis.
					Vector3 originalScale = GameObject.Find("plant_1").transform.localScale;
					GameObject.Find("plant_1").transform.localScale = new Vector3(originalScale.x + 0.003f, originalScale.y + 0.003f, originalScale.z + 0.003f);
					// All three plants share inner_bar_1, and its fill is the value Update polls
					// to end watering.
					GameObject.Find("inner_bar_1").GetComponent<Image>().fillAmount += 0.003f;
				}
				else if (GameObject.Find("plot_scene").GetComponent<plot_scene>().button_name == "grow_here_2")
				{
					Vector3 originalScale = GameObject.Find("plant_2").transform.localScale;
					GameObject.Find("plant_2").transform.localScale = new Vector3(originalScale.x + 0.003f, originalScale.y + 0.003f, originalScale.z + 0.003f);
					GameObject.Find("inner_bar_1").GetComponent<Image>().fillAmount += 0.003f;
				}
				else if (GameObject.Find("plot_scene").GetComponent<plot_scene>().button_name == "grow_here_3")
				{
					Vector3 originalScale = GameObject.Find("plant_3").transform.localScale;
					GameObject.Find("plant_3").transform.localScale = new Vector3(originalScale.x + 0.003f, originalScale.y + 0.003f, originalScale.z + 0.003f);
					GameObject.Find("inner_bar_1").GetComponent<Image>().fillAmount += 0.003f;
				}

			}
			else if (Application.loadedLevel == 4)
			{
				// Scene 4 uses the same three plants for grow_here_4 to 6.
				if (GameObject.Find("land_2").GetComponent<land_2>().button_name_2 == "grow_here_4")
				{
					Vector3 originalScale = GameObject.Find("plant_1").transform.localScale;
					GameObject.Find("plant_1").transform.localScale = new Vector3(originalScale.x + 0.003f, originalScale.y + 0.003f, originalScale.z + 0.003f);
					GameObject.Find("inner_bar_1").GetComponent<Image>().fillAmount += 0.003f;
				}
				else if (GameObject.Find("land_2").GetComponent<land_2>().button_name_2 == "grow_here_5")
				{
					Vector3 originalScale = GameObject.Find("plant_2").transform.localScale;
					GameObject.Find("plant_2").transform.localScale = new Vector3(originalScale.x + 0.003f, originalScale.y + 0.003f, originalScale.z + 0.003f);
					GameObject.Find("inner_bar_1").GetComponent<Image>().fillAmount += 0.003f;
				}
				else if (GameObject.Find("land_2").GetComponent<land_2>().button_name_2 == "grow_here_6")
				{
					Vector3 originalScale = GameObject.Find("plant_3").transform.localScale;
					GameObject.Find("plant_3").transform.localScale = new Vector3(originalScale.x + 0.003f, originalScale.y + 0.003f, originalScale.z + 0.003f);
					GameObject.Find("inner_bar_1").GetComponent<Image>().fillAmount += 0.003f;
				}
			}

			else if (Application.loadedLevel == 5)
			{
				// Scene 5 uses grow_here_7 to 9 for plant_1 to plant_3.
				if (GameObject.Find("land_3").GetComponent<land_3>().button_name_3 == "grow_here_7")
				{
					Vector3 originalScale = GameObject.Find("plant_1").transform.localScale;
					GameObject.Find("plant_1").transform.localScale = new Vector3(originalScale.x + 0.003f, originalScale.y + 0.003f, originalScale.z + 0.003f);
					GameObject.Find("inner_bar_1").GetComponent<Image>().fillAmount += 0.003f;
				}
				else if (GameObject.Find("land_3").GetComponent<land_3>().button_name_3 == "grow_here_8")
				{
					Vector3 originalScale = GameObject.Find("plant_2").transform.localScale;
					GameObject.Find("plant_2").transform.localScale = new Vector3(originalScale.x + 0.003f, originalScale.y + 0.003f, originalScale.z + 0.003f);
					GameObject.Find("inner_bar_1").GetComponent<Image>().fillAmount += 0.003f;
				}
				else if (GameObject.Find("land_3").GetComponent<land_3>().button_name_3 == "grow_here_9")
				{
					Vector3 originalScale = GameObject.Find("plant_3").transform.localScale;
					GameObject.Find("plant_3").transform.localScale = new Vector3(originalScale.x + 0.003f, originalScale.y + 0.003f, originalScale.z + 0.003f);
					GameObject.Find("inner_bar_1").GetComponent<Image>().fillAmount += 0.003f;
				}
			}

			else if (Application.loadedLevel == 6)
			{
				// Scene 6 uses grow_here_10 to 12; for example, grow_here_11 grows plant_2.
				if (GameObject.Find("land_4").GetComponent<land_4>().button_name_4 == "grow_here_10")
				{
					Vector3 originalScale = GameObject.Find("plant_1").transform.localScale;
					GameObject.Find("plant_1").transform.localScale = new Vector3(originalScale.x + 0.003f, originalScale.y + 0.003f, originalScale.z + 0.003f);
					GameObject.Find("inner_bar_1").GetComponent<Image>().fillAmount += 0.003f;
				}
				else if (GameObject.Find("land_4").GetComponent<land_4>().button_name_4 == "grow_here_11")
				{
					Vector3 originalScale = GameObject.Find("plant_2").transform.localScale;
					GameObject.Find("plant_2").transform.localScale = new Vector3(originalScale.x + 0.003f, originalScale.y + 0.003f, originalScale.z + 0.003f);
					GameObject.Find("inner_bar_1").GetComponent<Image>().fillAmount += 0.003f;
				}
				else if (GameObject.Find("land_4").GetComponent<land_4>().button_name_4 == "grow_here_12")
				{
					Vector3 originalScale = GameObject.Find("plant_3").transform.localScale;
					GameObject.Find("plant_3").transform.localScale = new Vector3(originalScale.x + 0.003f, originalScale.y + 0.003f, originalScale.z + 0.003f);
					GameObject.Find("inner_bar_1").GetComponent<Image>().fillAmount += 0.003f;
				}
			}

			else if (Application.loadedLevel == 7)
			{
				// Scene 7 uses grow_here_13 to 15.
				if (GameObject.Find("land_5").GetComponent<land_5>().button_name_5 == "grow_here_13")
				{
					Vector3 originalScale = GameObject.Find("plant_1").transform.localScale;
					GameObject.Find("plant_1").transform.localScale = new Vector3(originalScale.x + 0.003f, originalScale.y + 0.003f, originalScale.z + 0.003f);
					GameObject.Find("inner_bar_1").GetComponent<Image>().fillAmount += 0.003f;
				}
				else if (GameObject.Find("land_5").GetComponent<land_5>().button_name_5 == "grow_here_14")
				{
					Vector3 originalScale = GameObject.Find("plant_2").transform.localScale;
					GameObject.Find("plant_2").transform.localScale = new Vector3(originalScale.x + 0.003f, originalScale.y + 0.003f, originalScale.z + 0.003f);
					GameObject.Find("inner_bar_1").GetComponent<Image>().fillAmount += 0.003f;
				}
				else if (GameObject.Find("land_5").GetComponent<land_5>().button_name_5 == "grow_here_15")
				{
					Vector3 originalScale = GameObject.Find("plant_3").transform.localScale;
					GameObject.Find("plant_3").transform.localScale = new Vector3(originalScale.x + 0.003f, originalScale.y + 0.003f, originalScale.z + 0.003f);
					GameObject.Find("inner_bar_1").GetComponent<Image>().fillAmount += 0.003f;
				}
			}

			else if (Application.loadedLevel == 8)
			{
				// Scene 8 uses grow_here_16 to 18, read from land_6.
				if (GameObject.Find("land_6").GetComponent<land_6>().button_name_6 == "grow_here_16")
				{
					Vector3 originalScale = GameObject.Find("plant_1").transform.localScale;
					GameObject.Find("plant_1").transform.localScale = new Vector3(originalScale.x + 0.003f, originalScale.y + 0.003f, originalScale.z + 0.003f);
					GameObject.Find("inner_bar_1").GetComponent<Image>().fillAmount += 0.003f;
				}
				else if (GameObject.Find("land_6").GetComponent<land_6>().button_name_6 == "grow_here_17")
				{
					Vector3 originalScale = GameObject.Find("plant_2").transform.localScale;
					GameObject.Find("plant_2").transform.localScale = new Vector3(originalScale.x + 0.003f, originalScale.y + 0.003f, originalScale.z + 0.003f);
					GameObject.Find("inner_bar_1").GetComponent<Image>().fillAmount += 0.003f;
				}
				else if (GameObject.Find("land_6").GetComponent<land_6>().button_name_6 == "grow_here_18")
				{
					Vector3 originalScale = GameObject.Find("plant_3").transform.localScale;
					GameObject.Find("plant_3").transform.localScale = new Vector3(originalScale.x + 0.003f, originalScale.y + 0.003f, originalScale.z + 0.003f);
					GameObject.Find("inner_bar_1").GetComponent<Image>().fillAmount += 0.003f;
				}
			}
		}
	}
}
