/*
 * Runs the shop counter. Each load of the scene picks a cart character and shows one to three
 * random orders drawn from the unlocked items. On return from picking, it reveals the chosen item
 * with a random price packet attached. Orders, prices, counters and flags live in
 * GameManager.Instance, so they outlast the reloads between this scene and land_selection. Levels
 * above 7 add a second order and levels above 15 a third. Once the orders are delivered, the
 * calculator slides in and the player types each price, adding them with + and total. A correct
 * answer lays out the matching notes, which the cash key moves into the register and adds to the
 * saved total.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

/// <summary>
/// One instance exists per load of the counter scene, and its instance fields start over on each
/// load. Anything that must last across trips to land_selection is kept in GameManager.Instance, in
/// PlayerPrefs or in the static character_entered.
/// </summary>
public class counter_scene : MonoBehaviour {



	/// <summary>
	/// price_packet, _2 and _3 hold the price packets for the first, second and third order.
	/// Their indexes in GameManager (price_index, _2 and _3) are what the calculator answers are
	/// checked against.
	/// </summary>
	GameObject order_item,price_packet,order_item_2,order_item_3,price_packet_2,price_packet_3,character;
	/// <summary>
	/// Guards the three-order hand-over in Update. calulator_count stays at 2 until the third price
	/// is entered, so without this flag Update would switch + off again on every frame after total
	/// has switched it back on. It starts false on each load of the scene.
	/// </summary>
	bool total_enabled=false;
	/// <summary>
	/// input_text is the calculator display. total_customer and deal_customers show the level's
	/// customer target and the number already served, and they are filled at the end of Start.
	/// </summary>
	public Text input_text,total_customer,deal_customers,total_customer_2,total_coins_2;

	/// <summary>
	/// symbol takes the name of whichever UI object was selected when symbol_pressed ran.
	/// </summary>
	string input_string,symbol;
	/// <summary>
	/// number is the last digit entered and then the running total. left_operand is captured when
	/// "+" is pressed.
	/// </summary>
	public int left_operand,number,expected_total;

	/// <summary>
	/// Register object that enter_cash switches on and hide_cash_box switches off three seconds
	/// later. A direct reference is needed because it is inactive between payments, and
	/// GameObject.Find returns only active objects.
	/// </summary>
	public GameObject cash_box;

	/// <summary>
	/// Order pool. order, order_2 and order_3 each draw an index below the noOfUnlockedItems
	/// preference, so the list needs at least that many entries. The name of the entry drawn
	/// becomes the stored order name that a delivered item_name must equal.
	/// </summary>
	public List<GameObject> unlocked_items = new List<GameObject>();
	/// <summary>
	/// Price packets for the first price, indexed by price_index. The index is drawn below
	/// noOfPackets, so the list needs at least that many entries. For the packet at index i, the
	/// calculator expects the player to type i + 1.
	/// </summary>
	public List<GameObject> packets = new List <GameObject>();
	/// <summary>
	/// Same layout, indexed by price_index_2. Update hangs the packet drawn from it on select_1
	/// when several orders are served.
	/// </summary>
	public List<GameObject> packets_2 = new List <GameObject>();
	/// <summary>
	/// Same layout, indexed by price_index_3. It is used only on three-order levels, where its
	/// packet hangs on select_2.
	/// </summary>
	public List<GameObject> packets_3= new List <GameObject>();
	/// <summary>
	/// Candidate characters. character_select draws index 0 or 1, so only the first two entries are
	/// ever chosen.
	/// </summary>
	public List<GameObject> cart = new List <GameObject>();
	/// <summary>
	/// Start order matters: character_select must run before the fresh-visit branch, because that
	/// branch reads character.
	/// </summary>
	void Start () {

		// Fixes the main camera at a 3:2 width-to-height ratio, whatever the shape of the screen.
		Camera.main.aspect = 1.5f;

		// The cart is re-rolled on every load, so the cart shown after a return trip can differ
		// from the one that drove in. The return branch below finds it through charcter_name,
		// which this call has just rewritten.
		character_select ();

		// After a failed round, the timer and customer count are reset from the level. Example:
		// level 5 gives 7 minutes 59 seconds and 6 customers. character_entered is cleared so the
		// cart drives in again.
		if (GameManager.Instance.failed == true) {
			// The flag is cleared first, so the timer and customer reset happens once per failure
			// and not on later loads.
			GameManager.Instance.failed = false;
			GameManager.Instance.minuteCount = GameManager.Instance.slctlevel+2;
			GameManager.Instance.secondsCount = 59;
			GameManager.Instance.customers_in_level = GameManager.Instance.slctlevel + 1;
			character_entered = 0;
		}

		// Orders are shown after a 0.1 s delay. order_2 and order_3 compare against
		// GameManager.order_index, which order has just set, so this one must run first.
		Invoke ("order", 0.1f);

		// Extra orders start only above level 7 and above level 15. These thresholds match the
		// lower bounds of the level bands that calculator_input, total and Update use for two and
		// three prices.
		if (GameManager.Instance.slctlevel > 7) {
			Invoke ("order_2", 0.1f);
		}
		if (GameManager.Instance.slctlevel > 15) {
			Invoke ("order_3", 0.1f);
		}


		// A default of 9 packets gives price indexes 0 to 8, so prices 1 to 9, each a single key
		// from btn_0 to btn_9. Sums then reach at most 18 with two orders and 27 with three, which
		// is the largest amount enter_cash and cash_counter lay out.
		if (!PlayerPrefs.HasKey ("noOfPackets")) {
			PlayerPrefs.SetInt ("noOfPackets", 9);
		}
		// Return from picking produce. A random price packet is chosen and attached to the item of
		// the one selected flag that is set. Prices for the first order use price_index.
		if (GameManager.Instance.move_back_to_counter == true) {

			// price_index + 1 is the price the player must type for this item on the calculator.
			GameManager.Instance.price_index = UnityEngine.Random.Range (0, PlayerPrefs.GetInt ("noOfPackets"));
			// packets must hold more entries than price_index, or this lookup throws. The packet
			// is then fetched again by name, so the renderer switched on belongs to the active
			// scene object that carries that name.
			price_packet = packets [GameManager.Instance.price_index];
			GameObject.Find (price_packet.name).GetComponent<SpriteRenderer> ().enabled = true;
			GameManager.Instance.move_back_to_counter = false;
			// Puts the returning cart at local x -2.26, where the drive-in tween ends, and stops
			// its animator. A return visit therefore starts with the cart already standing at the
			// counter.
			GameObject.Find (GameManager.Instance.charcter_name).transform.localPosition =new Vector3(-2.26f,-2.56f,0f);
				GameObject.Find (GameManager.Instance.charcter_name).GetComponent<Animator> ().Stop ();
			// Exactly one selection flag is expected. The chain takes the first flag that is true,
			// clears it, makes that counter item draggable with a trigger
			// collider, records its name in item_name, and parents the price packet under it so
			// they move together.
			if (GameManager.Instance.fruit_selected == true) {
				GameManager.Instance.fruit_selected = false;
				GameObject.Find ("fruit").GetComponent<SpriteRenderer> ().enabled = true; 
				// Drag is attached at runtime to the revealed item. Its trigger collider reports
				// overlaps without physically pushing against other colliders.
				GameObject.Find ("fruit").AddComponent<Drag> ();
				GameObject.Find ("fruit").GetComponent<BoxCollider> ().isTrigger = true;
				// item_name is what order, order_2 and order_3 compare with their stored order
				// names when they run 0.1 s later. Further down, Start also records it as
				// first_order or second_order.
				GameManager.Instance.item_name = "fruit_1";
				// Assigning transform.parent keeps the packet's current world position, and from
				// then on the packet moves with the item while it is dragged.
				GameObject.Find (price_packet.name).transform.parent = GameObject.Find("fruit").transform;
			} else if (GameManager.Instance.flower_selected == true) {
				GameManager.Instance.flower_selected = false;
				GameObject.Find ("flower").GetComponent<SpriteRenderer> ().enabled = true; 
				GameObject.Find ("flower").AddComponent<Drag> ();
				GameObject.Find ("flower").GetComponent<BoxCollider> ().isTrigger = true;
				GameManager.Instance.item_name = "flower_1";
				GameObject.Find (price_packet.name).transform.parent = GameObject.Find("flower").transform;
			} else if (GameManager.Instance.veg_selected == true) {
				GameManager.Instance.veg_selected = false;
				GameObject.Find ("vegetable").GetComponent<SpriteRenderer> ().enabled = true; 
				GameObject.Find ("vegetable").AddComponent<Drag> ();
				GameObject.Find ("vegetable").GetComponent<BoxCollider> ().isTrigger = true;
				GameManager.Instance.item_name = "vegetable_1";
				GameObject.Find (price_packet.name).transform.parent = GameObject.Find("vegetable").transform;
			} else if (GameManager.Instance.fruit_selected_2 == true) {
				GameManager.Instance.fruit_selected_2 = false;
				GameObject.Find ("fruit_b").GetComponent<SpriteRenderer> ().enabled = true; 
				GameObject.Find ("fruit_b").AddComponent<Drag> ();
				GameObject.Find ("fruit_b").GetComponent<BoxCollider> ().isTrigger = true;
				GameManager.Instance.item_name = "fruit_2";
				GameObject.Find (price_packet.name).transform.parent = GameObject.Find("fruit_b").transform;
			} else if (GameManager.Instance.flower_selected_2 == true) {
				GameManager.Instance.flower_selected_2 = false;
				GameObject.Find ("flower_b").GetComponent<SpriteRenderer> ().enabled = true; 
				GameObject.Find ("flower_b").AddComponent<Drag> ();
				GameObject.Find ("flower_b").GetComponent<BoxCollider> ().isTrigger = true;
				GameManager.Instance.item_name = "flower_2";
				GameObject.Find (price_packet.name).transform.parent = GameObject.Find("flower_b").transform;
			} else if (GameManager.Instance.veg_selected_2 == true) {
				GameManager.Instance.veg_selected_2 = false;
				GameObject.Find ("vegetable_b").GetComponent<SpriteRenderer> ().enabled = true; 
				GameObject.Find ("vegetable_b").AddComponent<Drag> ();
				GameObject.Find ("vegetable_b").GetComponent<BoxCollider> ().isTrigger = true;
				GameManager.Instance.item_name = "vegetable_2";
				GameObject.Find (price_packet.name).transform.parent = GameObject.Find("vegetable_b").transform;
			} else if (GameManager.Instance.fruit_selected_3 == true) {
				GameManager.Instance.fruit_selected_3 = false;
				GameObject.Find ("fruit_c").GetComponent<SpriteRenderer> ().enabled = true; 
				GameObject.Find ("fruit_c").AddComponent<Drag> ();
				GameObject.Find ("fruit_c").GetComponent<BoxCollider> ().isTrigger = true;
				GameManager.Instance.item_name = "fruit_3";
				GameObject.Find (price_packet.name).transform.parent = GameObject.Find("fruit_c").transform;
			} else if (GameManager.Instance.flower_selected_3 == true) {
				GameManager.Instance.flower_selected_3 = false;
				GameObject.Find ("flower_c").GetComponent<SpriteRenderer> ().enabled = true; 
				GameObject.Find ("flower_c").AddComponent<Drag> ();
				GameObject.Find ("flower_c").GetComponent<BoxCollider> ().isTrigger = true;
				GameManager.Instance.item_name = "flower_3";
				GameObject.Find (price_packet.name).transform.parent = GameObject.Find("flower_c").transform;
			} else if (GameManager.Instance.veg_selected_3 == true) {
				GameManager.Instance.veg_selected_3 = false;
				GameObject.Find ("vegetable_c").GetComponent<SpriteRenderer> ().enabled = true; 
				GameObject.Find ("vegetable_c").AddComponent<Drag> ();
				GameObject.Find ("vegetable_c").GetComponent<BoxCollider> ().isTrigger = true;
				GameManager.Instance.item_name = "vegetable_3";
				GameObject.Find (price_packet.name).transform.parent = GameObject.Find("vegetable_c").transform;
			} else if (GameManager.Instance.fruit_selected_4 == true) {
				GameManager.Instance.fruit_selected_4 = false;
				GameObject.Find ("fruit_d").GetComponent<SpriteRenderer> ().enabled = true; 
				GameObject.Find ("fruit_d").AddComponent<Drag> ();
				GameObject.Find ("fruit_d").GetComponent<BoxCollider> ().isTrigger = true;
				GameManager.Instance.item_name = "fruit_4";
				GameObject.Find (price_packet.name).transform.parent = GameObject.Find("fruit_d").transform;
			} else if (GameManager.Instance.flower_selected_4 == true) {
				GameManager.Instance.flower_selected_4 = false;
				GameObject.Find ("flower_d").GetComponent<SpriteRenderer> ().enabled = true; 
				GameObject.Find ("flower_d").AddComponent<Drag> ();
				GameObject.Find ("flower_d").GetComponent<BoxCollider> ().isTrigger = true;
				GameManager.Instance.item_name = "flower_4";
				GameObject.Find (price_packet.name).transform.parent = GameObject.Find("flower_d").transform;
			} else if (GameManager.Instance.veg_selected_4 == true) {
				GameManager.Instance.veg_selected_4 = false;
				GameObject.Find ("vegetable_d").GetComponent<SpriteRenderer> ().enabled = true; 
				GameObject.Find ("vegetable_d").AddComponent<Drag> ();
				GameObject.Find ("vegetable_d").GetComponent<BoxCollider> ().isTrigger = true;
				GameManager.Instance.item_name = "vegetable_4";
				GameObject.Find (price_packet.name).transform.parent = GameObject.Find("vegetable_d").transform;
			} else if (GameManager.Instance.fruit_selected_5 == true) {
				GameManager.Instance.fruit_selected_5 = false;
				GameObject.Find ("fruit_e").GetComponent<SpriteRenderer> ().enabled = true; 
				GameObject.Find ("fruit_e").AddComponent<Drag> ();
				GameObject.Find ("fruit_e").GetComponent<BoxCollider> ().isTrigger = true;
				GameManager.Instance.item_name = "fruit_5";
				GameObject.Find (price_packet.name).transform.parent = GameObject.Find("fruit_e").transform;
			} else if (GameManager.Instance.flower_selected_5 == true) {
				GameManager.Instance.flower_selected_5 = false;
				GameObject.Find ("flower_e").GetComponent<SpriteRenderer> ().enabled = true; 
				GameObject.Find ("flower_e").AddComponent<Drag> ();
				GameObject.Find ("flower_e").GetComponent<BoxCollider> ().isTrigger = true;
				GameManager.Instance.item_name = "flower_5";
				GameObject.Find (price_packet.name).transform.parent = GameObject.Find("flower_e").transform;
			} else if (GameManager.Instance.veg_selected_5 == true) {
				GameManager.Instance.veg_selected_5 = false;
				GameObject.Find ("vegetable_e").GetComponent<SpriteRenderer> ().enabled = true; 
				GameObject.Find ("vegetable_e").AddComponent<Drag> ();
				GameObject.Find ("vegetable_e").GetComponent<BoxCollider> ().isTrigger = true;
				GameManager.Instance.item_name = "vegetable_5";
				GameObject.Find (price_packet.name).transform.parent = GameObject.Find("vegetable_e").transform;
			}
				else if (GameManager.Instance.fruit_selected_6 == true) {
				GameManager.Instance.fruit_selected_6 = false;
				GameObject.Find ("fruit_f").GetComponent<SpriteRenderer> ().enabled = true; 
				GameObject.Find ("fruit_f").AddComponent<Drag> ();
				GameObject.Find ("fruit_f").GetComponent<BoxCollider> ().isTrigger = true;
				GameManager.Instance.item_name = "fruit_6";
				GameObject.Find (price_packet.name).transform.parent = GameObject.Find("fruit_f").transform;
			} else if (GameManager.Instance.flower_selected_6 == true) {
				GameManager.Instance.flower_selected_6 = false;
				GameObject.Find ("flower_f").GetComponent<SpriteRenderer> ().enabled = true; 
				GameObject.Find ("flower_f").AddComponent<Drag> ();
				GameObject.Find ("flower_f").GetComponent<BoxCollider> ().isTrigger = true;
				GameManager.Instance.item_name = "flower_6";
				GameObject.Find (price_packet.name).transform.parent = GameObject.Find("flower_f").transform;
			} else if (GameManager.Instance.veg_selected_6 == true) {
				GameManager.Instance.veg_selected_6 = false;
				GameObject.Find ("vegetable_f").GetComponent<SpriteRenderer> ().enabled = true; 
				GameObject.Find ("vegetable_f").AddComponent<Drag> ();
				GameObject.Find ("vegetable_f").GetComponent<BoxCollider> ().isTrigger = true;
				GameManager.Instance.item_name = "vegetable_6";
				GameObject.Find (price_packet.name).transform.parent = GameObject.Find("vegetable_f").transform;
			}
			// If no selection flag was set, no item is revealed, the packet stays shown but
			// unparented, and item_name keeps the value GameManager already held. The level band
			// then decides what happens next. Levels 8 to 50 send Button back and leave checkout
			// to Update. Any other level goes to checkout at once.
			if (GameManager.Instance.slctlevel > 7 && GameManager.Instance.slctlevel <= 15) {
				// Button bounces back to x 4 over 1 s. Checkout does not start here; Update starts
				// it once dual_counter reaches 2.
				iTween.MoveTo (GameObject.Find ("Button"), iTween.Hash ("x", 4, "easetype", iTween.EaseType.easeInOutBounce, "time", 1));


				// dual_counter counts orders already served. order increments it only after its
				// 0.1 s delay, so at this point it still reflects earlier deliveries. While it is
				// 0, the item just brought becomes first_order, overwritten on each return until
				// an order is counted. Update later copies the sprite of the object named
				// first_order onto select_1.
				if (GameManager.Instance.dual_counter == 0) {
					GameManager.Instance.first_order = GameManager.Instance.item_name;
				}

			} else if (GameManager.Instance.slctlevel > 15 && GameManager.Instance.slctlevel <= 50) {
				// Three-order levels up to 50 follow the same steps, but checkout waits for
				// dual_counter to reach 3.
				iTween.MoveTo (GameObject.Find ("Button"), iTween.Hash ("x", 4, "easetype", iTween.EaseType.easeInOutBounce, "time", 1));


				if (GameManager.Instance.dual_counter == 0) {
					GameManager.Instance.first_order = GameManager.Instance.item_name;
				}
				// With one order already counted, the item just brought becomes second_order,
				// whose sprite Update later places on select_2.
				if (GameManager.Instance.dual_counter == 1) {
					GameManager.Instance.second_order = GameManager.Instance.item_name;
				}
			} else {
					// Checkout for a single order: the belt slides to local x 0.2 over 4 s with
					// its sound, and the calculator bounces in to x 3.51. Update runs the same
					// sequence when the last of several orders is served.
					iTween.MoveTo (GameObject.Find ("belt"), iTween.Hash ("x", 0.2f, "time",4,"easetype",iTween.EaseType.linear,"islocal",true));
				GameObject.Find ("conveyor belt (1)").GetComponent<AudioSource> ().Play ();
					iTween.MoveTo (GameObject.Find ("calculator"), iTween.Hash ("x", 3.51f, "time", 2, "easetype", iTween.EaseType.easeInOutBounce));
				// iTween.Stop halts every tween still running on Button, including the one started
				// by order after its delay.
				iTween.Stop (GameObject.Find ("Button"));
			}

		} else {
			// First branch for a fresh visit rather than a return: Button moves to x 4, then the
			// cart either drives in or is simply placed.
			iTween.MoveTo (GameObject.Find ("Button"), iTween.Hash ("x", 4, "easetype", iTween.EaseType.easeInOutBounce,"time",1));
			// character_entered is static, so it survives scene reloads. The cart drives in only on
			// the first visit (character_entered 0). After that it is simply placed, which avoids
			// replaying the entrance after every trip.
			if (character_entered == 0) {
				character_entered = 1;
				// When the 2 s move ends, onComplete calls stop_anim on this object, which freezes
				// the cart's animation on arrival.
				iTween.MoveTo (GameObject.Find (character.name), iTween.Hash ("x", -2.26f, "time", 2, "easetype", iTween.EaseType.linear,"islocal",true,"onComplete","stop_anim","onCompleteTarget",this.gameObject));
			} else {
				GameObject.Find (GameManager.Instance.charcter_name).transform.localPosition =new Vector3(-2.26f,-2.56f,0f);
				GameObject.Find (GameManager.Instance.charcter_name).GetComponent<Animator> ().Stop ();
			}

		}
			// Shows the level's customer target and the count served so far, both read from
			// GameManager when the scene loads.
			total_customer.text = GameManager.Instance.customers_in_level.ToString ();
			deal_customers.text = GameManager.Instance.customers_served.ToString ();
	}



	public static int character_entered=0;
	/// <summary>
	/// Callback for the drive-in tween. It depends on character, which character_select set during
	/// Start of the same instance.
	/// </summary>
	public void stop_anim(){
		GameObject.Find (character.name).GetComponent<Animator> ().Stop ();
	}
	// Update is called once per frame
	void Update () {

			// Calculator hand-over, driven by calulator_count, the number of correct prices typed
			// in calculator_input. On two-order levels, the second hit locks +, unlocks total and
			// resets the count. On three-order levels, the second hit unlocks total once and
			// leaves the count at 2, so total performs a partial sum. The third hit then unlocks
			// total again and resets the count.
			if (GameManager.Instance.calulator_count == 2 &&GameManager.Instance.slctlevel > 7 && GameManager.Instance.slctlevel <16) {
				GameManager.Instance.calulator_count = 0;
				GameObject.Find ("+").GetComponent<Button> ().enabled = false;
				GameObject.Find ("+").GetComponent<Animator> ().enabled =false;
				GameObject.Find ("btn_total").GetComponent<Button> ().enabled = true;
				GameObject.Find ("btn_total").GetComponent<Animator> ().enabled =true;
			} else if (GameManager.Instance.calulator_count == 2 &&GameManager.Instance.slctlevel > 15 &&  GameManager.Instance.slctlevel<=50 && total_enabled==false) {
			total_enabled = true;
				GameObject.Find ("btn_total").GetComponent<Button> ().enabled = true;
				GameObject.Find ("btn_total").GetComponent<Animator> ().enabled =true;
				GameObject.Find ("+").GetComponent<Button> ().enabled = false;
				GameObject.Find ("+").GetComponent<Animator> ().enabled =false;
			} else if (GameManager.Instance.calulator_count == 3 && GameManager.Instance.slctlevel >15 && GameManager.Instance.slctlevel <=50) {
				// After the third price, the count returns to 0, so total takes its final-sum path
				// instead of the partial-sum one.
				GameManager.Instance.calulator_count = 0;
				GameObject.Find ("+").GetComponent<Button> ().enabled = false;
				GameObject.Find ("+").GetComponent<Animator> ().enabled =false;
				GameObject.Find ("btn_total").GetComponent<Button> ().enabled = true;
				GameObject.Find ("btn_total").GetComponent<Animator> ().enabled =true;
			}

			// Checkout trigger for two-order levels, polled every frame. Resetting dual_counter to
			// 0 inside the branch makes it fire once per completion.
			if (GameManager.Instance.slctlevel > 7 && GameManager.Instance.slctlevel <= 15) {
				if (GameManager.Instance.dual_counter == 2) {
					iTween.Stop (GameObject.Find ("Button"));
				iTween.MoveTo(GameObject.Find("belt"), iTween.Hash("x", 0.2f, "time", 4, "easetype", iTween.EaseType.linear, "islocal", true));
				GameObject.Find ("conveyor belt (1)").GetComponent<AudioSource> ().Play ();
				iTween.MoveTo(GameObject.Find("calculator"), iTween.Hash("x", 3.51f, "time", 2, "easetype", iTween.EaseType.easeInOutBounce));
					GameManager.Instance.dual_counter = 0;
					// The order icons are emptied. select_1 takes the sprite of the active object
					// named first_order, so the item served earlier reappears beside the one
					// revealed in Start as a second item to price.
					GameObject.Find("sprite_1").GetComponent<SpriteRenderer>().sprite = null;
					GameObject.Find("sprite_2").GetComponent<SpriteRenderer>().sprite = null;
					GameObject.Find("select_1").GetComponent<SpriteRenderer>().sprite = GameObject.Find(GameManager.Instance.first_order).GetComponent<SpriteRenderer>().sprite;	
					// select_1 is drawn on sorting layer layer_2 and made draggable with a trigger
					// collider, like the item revealed in Start.
					GameObject.Find("select_1").GetComponent<SpriteRenderer>().sortingLayerName="layer_2";
					GameObject.Find("select_1").AddComponent<Drag>();
					GameObject.Find("select_1").GetComponent<BoxCollider>().isTrigger=true;
					// price_index_2 + 1 is the second price the calculator accepts.
					GameManager.Instance.price_index_2 = UnityEngine.Random.Range(0,PlayerPrefs.GetInt("noOfPackets")); 
					// The packet hung on select_1 comes from packets_2, so the calculator's second
					// accepted price, price_index_2 + 1, belongs to select_1.
					price_packet_2 = packets_2[GameManager.Instance.price_index_2];
					GameObject.Find(price_packet_2.name).GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find(price_packet_2.name).transform.parent = GameObject.Find("select_1").transform;
					// Clearing all three order_record flags makes the next scene load roll fresh
					// orders in order, order_2 and order_3.
					GameManager.Instance.order_record = false;
					GameManager.Instance.order_record_2 = false;
					GameManager.Instance.order_record_3 = false;
				}
			} else if (GameManager.Instance.slctlevel > 15 && GameManager.Instance.dual_counter == 3) {
					iTween.Stop (GameObject.Find ("Button"));
					iTween.MoveTo(GameObject.Find("belt"), iTween.Hash("x", 0.2f, "time", 4, "easetype", iTween.EaseType.linear, "islocal", true));
					GameObject.Find ("conveyor belt (1)").GetComponent<AudioSource> ().Play ();
					iTween.MoveTo(GameObject.Find("calculator"), iTween.Hash("x", 3.51f, "time", 2, "easetype", iTween.EaseType.easeInOutBounce));
					GameManager.Instance.dual_counter = 0;
					// sprite_3 is emptied as well. Two earlier items are then restored:
					// first_order on select_1 with a packets_2 price, and second_order on select_2
					// with a packets_3 price.
					GameObject.Find("sprite_1").GetComponent<SpriteRenderer>().sprite = null;
					GameObject.Find("sprite_2").GetComponent<SpriteRenderer>().sprite = null;
					GameObject.Find("sprite_3").GetComponent<SpriteRenderer>().sprite = null;
					GameObject.Find("select_1").GetComponent<SpriteRenderer>().sprite = GameObject.Find(GameManager.Instance.first_order).GetComponent<SpriteRenderer>().sprite;	
					GameObject.Find("select_1").GetComponent<SpriteRenderer>().sortingLayerName="layer_2";
					GameObject.Find("select_1").AddComponent<Drag>();
					GameObject.Find("select_1").GetComponent<BoxCollider>().isTrigger=true;
					GameManager.Instance.price_index_2 = UnityEngine.Random.Range(0,PlayerPrefs.GetInt("noOfPackets")); 
					price_packet_2 = packets_2[GameManager.Instance.price_index_2];
					GameObject.Find(price_packet_2.name).GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find(price_packet_2.name).transform.parent = GameObject.Find("select_1").transform;
					// second_order must name an active object. Start set it during the visit when
					// dual_counter was 1.
					GameObject.Find("select_2").GetComponent<SpriteRenderer>().sprite = GameObject.Find(GameManager.Instance.second_order).GetComponent<SpriteRenderer>().sprite;	
					GameObject.Find("select_2").GetComponent<SpriteRenderer>().sortingLayerName="layer_2";
					GameObject.Find("select_2").AddComponent<Drag>();
					GameObject.Find("select_2").GetComponent<BoxCollider>().isTrigger=true;
					// price_index_3 + 1 is the third accepted price.
					GameManager.Instance.price_index_3 = UnityEngine.Random.Range(0,PlayerPrefs.GetInt("noOfPackets")); 
					// packets_3 must hold more entries than price_index_3. Once parented, this
					// packet follows select_2.
					price_packet_3 = packets_3[GameManager.Instance.price_index_3];
					GameObject.Find(price_packet_3.name).GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find(price_packet_3.name).transform.parent = GameObject.Find("select_2").transform;
					GameManager.Instance.order_record = false;
					GameManager.Instance.order_record_2 = false;
					GameManager.Instance.order_record_3 = false;

			}

				}

	/// <summary>
	/// Leaves the counter for the picking scene. Button slides off to x 6 at speed 100, a particle
	/// burst and a click sound play, and the scene change is deferred through hello.
	/// </summary>
	public void counter_to_plot () {

		// timer_paused is cleared before leaving.
		GameManager.Instance.timer_paused = false;
		iTween.MoveTo (GameObject.Find ("Button"), iTween.Hash ("x", 6, "easetype", iTween.EaseType.linear, "speed",100));
		// The 2 s delay gives the slide and the effects time to play before land_selection
		// replaces this scene.
		Invoke ("hello", 2f);
		GameObject.Find ("Hit_02 (1)").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("click_4 (1)").GetComponent<AudioSource>().Play ();



		}


	/// <summary>
	/// Called by name from counter_to_plot's Invoke, so the method name must match that string.
	/// </summary>
	public void hello(){
		SceneManager.LoadScene ("land_selection");
	}

	/// <summary>
	/// Chooses the cart character for this load and publishes its name so other code can find it by
	/// GameObject.Find.
	/// </summary>
	public void character_select(){
		// Random.Range with integer bounds excludes the upper bound, so the index is 0 or 1.
		GameManager.Instance.character_index = UnityEngine.Random.Range(0,2); 
		character = cart[GameManager.Instance.character_index];
		GameManager.Instance.charcter_name = character.name;
	}



	/// <summary>
	/// The first call of a round, when order_record is false, rolls order_index, shows that item on
	/// sprite_1 and stores its name. On levels above 7, later calls compare the delivered item_name
	/// with the stored name. A match clears that name, marks the order complete, adds one to
	/// dual_counter and empties sprite_1. A mismatch redraws the icon unless the order was already
	/// completed. On levels up to 7, later calls only redraw the icon.
	/// </summary>
	public void order (){
		
		if (GameManager.Instance.order_record==false) {
			GameManager.Instance.order_record = true;
			// noOfUnlockedItems gets no default here. PlayerPrefs.GetInt returns 0 for a missing
			// key, and Random.Range(0, 0) returns 0.
			GameManager.Instance.order_index = UnityEngine.Random.Range(0,PlayerPrefs.GetInt("noOfUnlockedItems"));
			order_item = unlocked_items[GameManager.Instance.order_index];	

			GameObject.Find("sprite_1").GetComponent<SpriteRenderer>().sprite=order_item.GetComponent<SpriteRenderer>().sprite;
			iTween.MoveTo (GameObject.Find ("Button"), iTween.Hash ("x", 4, "easetype", iTween.EaseType.easeInOutBounce, "time", 1));

			// The stored name is what a later delivery's item_name must equal for this order to
			// count.
			GameManager.Instance.random_item_name = order_item.name;


		} 	else if (GameManager.Instance.slctlevel > 7) {

			if (GameManager.Instance.item_name == GameManager.Instance.random_item_name) {
				// Clearing the stored name means later returns no longer match this order.
				GameManager.Instance.random_item_name = null;

					GameManager.Instance.first_order_complete = true;

					// dual_counter is shared by all three orders. Update starts checkout when it
					// reaches the number of orders on the level.
					GameManager.Instance.dual_counter ++;
					
					
					// The order icon is emptied, and Button returns to x 4 with the same bounce
					// used elsewhere.
					GameObject.Find ("sprite_1").GetComponent<SpriteRenderer> ().sprite = null;
					iTween.MoveTo (GameObject.Find ("Button"), iTween.Hash ("x", 4, "easetype", iTween.EaseType.easeInOutBounce, "time", 1));
			} else {
				// A wrong item leaves the order open and the same order_index is shown again. If
				// first_order_complete says it was already served, the slot stays empty instead.
				order_item = unlocked_items[GameManager.Instance.order_index];	
				if (GameManager.Instance.first_order_complete == false) {
					Debug.Log ("adfwf");
					GameObject.Find("sprite_1").GetComponent<SpriteRenderer>().sprite=order_item.GetComponent<SpriteRenderer>().sprite;}}


			} else {
				// Levels up to 7 only redraw the stored order here. No delivery check happens in
				// this method.
				order_item = unlocked_items[GameManager.Instance.order_index];	
				GameObject.Find("sprite_1").GetComponent<SpriteRenderer>().sprite=order_item.GetComponent<SpriteRenderer>().sprite;
		}


		}

		/// <summary>
		/// Second order on levels 8 and up. It follows the same pattern as order, using
		/// order_index_2, sprite_2 and random_item_name_2.
		/// </summary>
		public void order_2 (){
			
			// The roll and display mirror order, but the result must differ from the first order.
			if (GameManager.Instance.order_record_2==false) {
			GameManager.Instance.order_record_2 = true;
			GameManager.Instance.order_index_2 = UnityEngine.Random.Range(0,PlayerPrefs.GetInt("noOfUnlockedItems"));
				order_item_2 = unlocked_items[GameManager.Instance.order_index_2];	


				// If the roll equals order_index, the flag is reset and order_2 calls itself to
				// draw again. That loop can only end when noOfUnlockedItems is at least 2.
				if (GameManager.Instance.order_index == GameManager.Instance.order_index_2) {
					Debug.Log ("hello_2");
					GameManager.Instance.order_record_2 = false;
					order_2 ();
				} else {
					
					GameObject.Find ("sprite_2").GetComponent<SpriteRenderer> ().sprite = order_item_2.GetComponent<SpriteRenderer> ().sprite;
					iTween.MoveTo (GameObject.Find ("Button"), iTween.Hash ("x", 4, "easetype", iTween.EaseType.easeInOutBounce, "time", 1));

					// random_item_name_2 is set only when a roll is kept, so rejected draws leave
					// nothing behind.
					GameManager.Instance.random_item_name_2 = order_item_2.name;

				}
			} else if (GameManager.Instance.slctlevel > 7) {

				// Each running order method tests the same delivered item_name, each against its
				// own stored name.
				if (GameManager.Instance.item_name == GameManager.Instance.random_item_name_2) {
					GameManager.Instance.random_item_name_2 = null;

					GameManager.Instance.second_order_complete = true;
					// All orders share dual_counter, so the sequence in which they are served
					// makes no difference to checkout.
					GameManager.Instance.dual_counter ++;
					
					
					GameObject.Find ("sprite_2").GetComponent<SpriteRenderer> ().sprite = null;
					iTween.MoveTo (GameObject.Find ("Button"), iTween.Hash ("x", 4, "easetype", iTween.EaseType.easeInOutBounce, "time", 1));
				} else {
					order_item_2 = unlocked_items[GameManager.Instance.order_index_2];	
					// A wrong item redraws this order's icon unless second_order_complete shows it
					// was already served.
					if (GameManager.Instance.second_order_complete == false) {
						
						GameObject.Find("sprite_2").GetComponent<SpriteRenderer>().sprite=order_item_2.GetComponent<SpriteRenderer>().sprite;}}


			} else {
				order_item_2 = unlocked_items[GameManager.Instance.order_index_2];	
				GameObject.Find("sprite_2").GetComponent<SpriteRenderer>().sprite=order_item_2.GetComponent<SpriteRenderer>().sprite;
		
		}

		}



		/// <summary>
		/// Third order on levels 16 and up, using order_index_3, sprite_3 and random_item_name_3.
		/// </summary>
		public void order_3 (){
			
			// Same roll-and-show pattern as order, with its own flag and index.
			if (GameManager.Instance.order_record_3==false) {
				GameManager.Instance.order_record_3 = true;
				GameManager.Instance.order_index_3 = UnityEngine.Random.Range(0,PlayerPrefs.GetInt("noOfUnlockedItems"));
				order_item_3 = unlocked_items[GameManager.Instance.order_index_3];	


			// Draws again until the third index differs from the other two. Example: with indexes
			// 2 and 5 taken, a roll of 5 repeats and a roll of 4 is kept.
			if (GameManager.Instance.order_index == GameManager.Instance.order_index_2 || GameManager.Instance.order_index == GameManager.Instance.order_index_3 || GameManager.Instance.order_index_3 == GameManager.Instance.order_index_2) {
				Debug.Log ("hello_3");
				GameManager.Instance.order_record_3 = false;
				order_3 ();
			} else {
				
				GameObject.Find ("sprite_3").GetComponent<SpriteRenderer> ().sprite = order_item_3.GetComponent<SpriteRenderer> ().sprite;
				iTween.MoveTo (GameObject.Find ("Button"), iTween.Hash ("x", 4, "easetype", iTween.EaseType.easeInOutBounce, "time", 1));

				GameManager.Instance.random_item_name_3 = order_item_3.name;
			}
				
			}

			else if (GameManager.Instance.slctlevel > 7) {
				
				// A match here can raise dual_counter to 3, the value Update waits for on levels
				// above 15.
				if (GameManager.Instance.item_name == GameManager.Instance.random_item_name_3) {
					
					
					GameManager.Instance.random_item_name_3 = null;

					GameManager.Instance.third_order_complete = true;
					// Counted once, because random_item_name_3 is cleared just before.
					GameManager.Instance.dual_counter ++;
					
					GameObject.Find ("sprite_3").GetComponent<SpriteRenderer> ().sprite = null;
					iTween.MoveTo (GameObject.Find ("Button"), iTween.Hash ("x", 4, "easetype", iTween.EaseType.easeInOutBounce, "time", 1));
				} else {
					order_item_3 = unlocked_items[GameManager.Instance.order_index_3];	
					if (GameManager.Instance.third_order_complete == false) {
						
						GameObject.Find("sprite_3").GetComponent<SpriteRenderer>().sprite=order_item_3.GetComponent<SpriteRenderer>().sprite;}}


			} else {
				order_item_3 = unlocked_items[GameManager.Instance.order_index_3];	
				GameObject.Find("sprite_3").GetComponent<SpriteRenderer>().sprite=order_item_3.GetComponent<SpriteRenderer>().sprite;
			}

		}


		/// <summary>
		/// Handles a digit key. The enter_correct hint is hidden first and shown again only on a
		/// miss. The digit becomes number and the display, all ten digit keys lock, and the level
		/// band then decides how the digit is checked.
		/// </summary>
		public void calculator_input(int digit){
			
		GameObject.Find ("enter_correct").GetComponent<SpriteRenderer> ().enabled = false;
		// number holds only this digit. left_operand keeps the earlier value for total to add.
		number = digit;
		
		input_text.text = number.ToString ();

		// The keys are found as btn_0 to btn_9, so the scene needs an active object with a Button
		// and an Animator for each digit.
		for (int i = 0; i < 10; i++) {
			GameObject.Find ("btn_" + i).GetComponent<Button> ().enabled = false;
			GameObject.Find("btn_" + i).GetComponent<Animator>().enabled = false;
		}

			// One-order levels: the digit must equal the packet price, price_index + 1. Example:
			// price_index = 4 expects 5. On a match, the notes are laid out and the cash button is
			// enabled. Otherwise a hint shows and the digits unlock.
			if (GameManager.Instance.slctlevel < 8) {
				if (number == GameManager.Instance.price_index + 1){
			
					// cash_counter reads number, so it lays out the notes for this single price; a
					// 5, for example, puts five ones on the counter.
					cash_counter ();
					GameObject.Find("btn_cash").GetComponent<Animator>().enabled = true;
					GameObject.Find("btn_cash").GetComponent<Button>().enabled =true;
				}else 
					{
						GameObject.Find ("enter_correct").GetComponent<SpriteRenderer> ().enabled = true;
						// On a wrong digit, the display is cleared and every key unlocks for
						// another try. Digit 0 never matches, because every price is at least 1.
						input_text.text = null;
						for (int i = 0; i < 10; i++) {
			
							GameObject.Find ("btn_" + i).GetComponent<Button> ().enabled =true;
							GameObject.Find("btn_" + i).GetComponent<Animator>().enabled = true;
						}
					}

			} else if ((GameManager.Instance.slctlevel > 7) && (GameManager.Instance.slctlevel <16)) {
				// Two-order levels accept a digit equal to either price. Example: indexes 4 and 1
				// accept 5 or 2. A hit adds one to calulator_count and unlocks + for adding, and
				// the digits stay locked until + is pressed.
				if (number == GameManager.Instance.price_index + 1 || number == GameManager.Instance.price_index_2 + 1){

					GameManager.Instance.calulator_count = GameManager.Instance.calulator_count + 1;

					GameObject.Find ("+").GetComponent<Button> ().enabled = true;
					GameObject.Find ("+").GetComponent<Animator> ().enabled =true;
				}else 
				{
					// A miss shows the hint and unlocks the digits, and calulator_count stays as
					// it was.
					GameObject.Find ("enter_correct").GetComponent<SpriteRenderer> ().enabled = true;

					for (int i = 0; i < 10; i++) {

						GameObject.Find ("btn_" + i).GetComponent<Button> ().enabled =true;
						GameObject.Find("btn_" + i).GetComponent<Animator>().enabled = true;
					}
				}
		} else  if ((GameManager.Instance.slctlevel > 15) && (GameManager.Instance.slctlevel <=50)) {
			// Three-order levels accept any of the three prices in the same way, and Update swaps
			// + for total at counts 2 and 3.
			if (number == GameManager.Instance.price_index + 1 || number == GameManager.Instance.price_index_2 + 1 || number == GameManager.Instance.price_index_3 + 1){

				// Each hit adds one, whichever price it matched.
				GameManager.Instance.calulator_count = GameManager.Instance.calulator_count + 1;

				GameObject.Find ("+").GetComponent<Button> ().enabled = true;
				GameObject.Find ("+").GetComponent<Animator> ().enabled =true;
			}else 
			{
				GameObject.Find ("enter_correct").GetComponent<SpriteRenderer> ().enabled = true;

				for (int i = 0; i < 10; i++) {

					GameObject.Find ("btn_" + i).GetComponent<Button> ().enabled =true;
					GameObject.Find("btn_" + i).GetComponent<Animator>().enabled = true;
				}
			}

			}

		}
		/// <summary>
		/// Bound to the + key. It stores the current number as left_operand, locks +, and unlocks
		/// the digits for the next price. total adds left_operand to the digit typed afterwards, so
		/// + must be pressed between prices.
		/// </summary>
		public void symbol_pressed(){
			// The name of the selected UI object is used as the symbol, so pressing the key named
			// + shows + on the display.
			symbol = EventSystem.current.currentSelectedGameObject.name;
			input_text.text = symbol;
			// On three-order levels, number can already hold the partial sum from total, which
			// then becomes the left operand.
			left_operand = number;
			GameObject.Find ("+").GetComponent<Button> ().enabled = false;
			GameObject.Find ("+").GetComponent<Animator> ().enabled = false;
			for (int i = 0; i < 10; i++) {

				GameObject.Find ("btn_" + i).GetComponent<Button> ().enabled =true;
				GameObject.Find("btn_" + i).GetComponent<Animator>().enabled = true;
			}

		}








		/// <summary>
		/// Checks the sum typed so far. With prices being index + 1, the expected total for two
		/// orders is price_index + price_index_2 + 2. Example: indexes 2 and 5 give 3 + 6 = 9.
		/// </summary>
		public void total(){
		if (GameManager.Instance.slctlevel > 7 && GameManager.Instance.slctlevel <16) {
				
				// number is overwritten with the sum before the check, so after a miss it holds
				// the wrong sum until the next digit replaces it.
				number = left_operand + number;
		expected_total = GameManager.Instance.price_index + GameManager.Instance.price_index_2 + 2;
				// On a hit, + and total lock, cash_counter lays out the notes for the sum, and the
				// cash key unlocks. A sum of 9, for example, shows nine ones.
				if (number == expected_total) {
					input_text.text = number.ToString ();
					GameObject.Find ("+").GetComponent<Button> ().enabled = false;
					GameObject.Find ("+").GetComponent<Animator> ().enabled = false;
					GameObject.Find ("btn_total").GetComponent<Button> ().enabled = false;
					GameObject.Find ("btn_total").GetComponent<Animator> ().enabled =false;
					cash_counter ();
					GameObject.Find("btn_cash").GetComponent<Button>().enabled =true;
					GameObject.Find("btn_cash").GetComponent<Animator>().enabled = true;
				} else {
				
					GameObject.Find ("enter_correct").GetComponent<SpriteRenderer> ().enabled = true;
					input_text.text = null;
					for (int i = 0; i < 10; i++) {

						GameObject.Find ("btn_" + i).GetComponent<Button> ().enabled = true;
						GameObject.Find ("btn_" + i).GetComponent<Animator> ().enabled =true;
					}
				}
			} else if (GameManager.Instance.slctlevel > 15 && GameManager.Instance.slctlevel <=50) {
				// A count of 2 here means two of the three prices are in. The partial sum is
				// shown, total locks, and + unlocks for the third price. Example: 3 + 6 shows 9.
				if (GameManager.Instance.calulator_count == 2) {
						GameObject.Find ("+").GetComponent<Button> ().enabled = true;
						GameObject.Find ("+").GetComponent<Animator> ().enabled =true;
						GameObject.Find ("btn_total").GetComponent<Button> ().enabled = false;
						GameObject.Find ("btn_total").GetComponent<Animator> ().enabled =false;
						number = left_operand + number;
						input_text.text = number.ToString ();
				} else {
						number = left_operand + number;
						// Each of the three prices is its index + 1, hence the + 3. Example:
						// indexes 2, 5 and 1 give 3 + 6 + 2 = 11, which is compared with the typed
						// 9 + 2.
						expected_total = GameManager.Instance.price_index + GameManager.Instance.price_index_2 + GameManager.Instance.price_index_3+3;
						if (number == expected_total) {
							
							input_text.text = number.ToString ();
							GameObject.Find ("+").GetComponent<Button> ().enabled = false;
							GameObject.Find ("+").GetComponent<Animator> ().enabled = false;
							GameObject.Find ("btn_total").GetComponent<Button> ().enabled = false;
							GameObject.Find ("btn_total").GetComponent<Animator> ().enabled =false;
							cash_counter ();
							GameObject.Find("btn_cash").GetComponent<Button>().enabled =true;
							GameObject.Find("btn_cash").GetComponent<Animator>().enabled = true;
						} else {
							
							// A wrong final sum unlocks the digits but neither + nor total.
							GameObject.Find ("enter_correct").GetComponent<SpriteRenderer> ().enabled = true;
							input_text.text = null;
							for (int i = 0; i < 10; i++) {

								GameObject.Find ("btn_" + i).GetComponent<Button> ().enabled = true;
								GameObject.Find ("btn_" + i).GetComponent<Animator> ().enabled =true;
							}
						}
				}

			}

		}


		/// <summary>
		/// Pays out number, which holds the checked price or sum. The calculator slides off to x
		/// 6.5, the cart's collider switches on, the cash key locks, and the register opens with
		/// its sound. The notes for number then fly into it, and both the saved total_dollar
		/// preference and the round's dollar_earned grow by number.
		/// </summary>
		public void enter_cash(){
			iTween.MoveTo (GameObject.Find ("calculator"), iTween.Hash("x",6.5f, "easetype", iTween.EaseType.linear));
			// The cart is reached through the name stored by character_select for this load.
			GameObject.Find(GameManager.Instance.charcter_name).GetComponent<BoxCollider>().enabled=true;
			GameObject.Find("btn_cash").GetComponent<Animator>().enabled = false;
			GameObject.Find("btn_cash").GetComponent<Button>().enabled =false;
			// cash_box must be set in the Inspector; it is activated here and deactivated by
			// hide_cash_box.
			cash_box.SetActive (true);
			GameObject.Find ("cash register machine (1)").GetComponent<AudioSource>().Play ();
			// Each branch breaks number into notes. 1 to 9 use that many ones, 10 uses the ten, 11
			// to 19 use the ten plus ones, 20 uses the twenty, and 21 to 27 use the twenty plus
			// ones. Ones move to local (2.41, -1.34), the ten to (2.92, -1.36) and the twenty to
			// (3.4, -1.38).
			if (number == 1) {
				iTween.MoveTo(GameObject.Find("one_1"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				// In every branch, the saved total adds a literal equal to number, while
				// dollar_earned adds number itself.
				PlayerPrefs.SetInt("total_dollar",PlayerPrefs.GetInt("total_dollar")+1);
				GameManager.Instance.dollar_earned = GameManager.Instance.dollar_earned + number;
			} else if (number == 2) {
				// For 2, two ones move. Each further ones branch adds the next note, counting up
				// from one_1.
				iTween.MoveTo(GameObject.Find("one_1"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_2"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				PlayerPrefs.SetInt("total_dollar",PlayerPrefs.GetInt("total_dollar")+2);
				GameManager.Instance.dollar_earned = GameManager.Instance.dollar_earned + number;
			}

			else if (number == 3) {
				iTween.MoveTo(GameObject.Find("one_1"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_2"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_3"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				PlayerPrefs.SetInt("total_dollar",PlayerPrefs.GetInt("total_dollar")+3);
				GameManager.Instance.dollar_earned = GameManager.Instance.dollar_earned + number;
			}

			else if (number == 4) {
				iTween.MoveTo(GameObject.Find("one_1"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_2"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_3"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_4"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				PlayerPrefs.SetInt("total_dollar",PlayerPrefs.GetInt("total_dollar")+4);
				GameManager.Instance.dollar_earned = GameManager.Instance.dollar_earned + number;
			}

			else if (number == 5) {
				iTween.MoveTo(GameObject.Find("one_1"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_2"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_3"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_4"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_5"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				PlayerPrefs.SetInt("total_dollar",PlayerPrefs.GetInt("total_dollar")+5);
				GameManager.Instance.dollar_earned = GameManager.Instance.dollar_earned + number;
			}

			else if (number == 6) {
				iTween.MoveTo(GameObject.Find("one_1"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_2"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_3"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_4"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_5"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_6"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				PlayerPrefs.SetInt("total_dollar",PlayerPrefs.GetInt("total_dollar")+6);
				GameManager.Instance.dollar_earned = GameManager.Instance.dollar_earned + number;
			}

			else if (number == 7) {
				iTween.MoveTo(GameObject.Find("one_1"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_2"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_3"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_4"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_5"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_6"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_7"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				PlayerPrefs.SetInt("total_dollar",PlayerPrefs.GetInt("total_dollar")+7);
				GameManager.Instance.dollar_earned = GameManager.Instance.dollar_earned + number;
			}

			else if (number == 8) {
				iTween.MoveTo(GameObject.Find("one_1"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_2"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_3"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_4"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_5"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_6"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_7"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_8"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				PlayerPrefs.SetInt("total_dollar",PlayerPrefs.GetInt("total_dollar")+8);
				GameManager.Instance.dollar_earned = GameManager.Instance.dollar_earned + number;
			}

			else if (number == 9) {
				iTween.MoveTo(GameObject.Find("one_1"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_2"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_3"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_4"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_5"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_6"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_7"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_8"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_9"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				PlayerPrefs.SetInt("total_dollar",PlayerPrefs.GetInt("total_dollar")+9);
				GameManager.Instance.dollar_earned = GameManager.Instance.dollar_earned + number;
			}

			else if (number == 10) {
				// 10 is paid with the ten alone.
				iTween.MoveTo(GameObject.Find("ten_1"),iTween.Hash("position",new Vector3(2.92f,-1.36f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				PlayerPrefs.SetInt("total_dollar",PlayerPrefs.GetInt("total_dollar")+10);
				GameManager.Instance.dollar_earned = GameManager.Instance.dollar_earned + number;
			}

			else if (number == 11) {
				iTween.MoveTo(GameObject.Find("one_1"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				// 11 is the ten plus one_1.
				iTween.MoveTo(GameObject.Find("ten_1"),iTween.Hash("position",new Vector3(2.92f,-1.36f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				PlayerPrefs.SetInt("total_dollar",PlayerPrefs.GetInt("total_dollar")+11);
				GameManager.Instance.dollar_earned = GameManager.Instance.dollar_earned + number;
			}

			else if (number == 12) {
				// 12 moves ten_1, one_1 and one_2, and 12 is added to both totals.
				iTween.MoveTo(GameObject.Find("one_1"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("ten_1"),iTween.Hash("position",new Vector3(2.92f,-1.36f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_2"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				PlayerPrefs.SetInt("total_dollar",PlayerPrefs.GetInt("total_dollar")+12);
				GameManager.Instance.dollar_earned = GameManager.Instance.dollar_earned + number;
			}

			else if (number == 13) {
				iTween.MoveTo(GameObject.Find("one_1"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("ten_1"),iTween.Hash("position",new Vector3(2.92f,-1.36f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_2"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_3"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				PlayerPrefs.SetInt("total_dollar",PlayerPrefs.GetInt("total_dollar")+13);
				GameManager.Instance.dollar_earned = GameManager.Instance.dollar_earned + number;
			}

			else if (number == 14) {
				iTween.MoveTo(GameObject.Find("ten_1"),iTween.Hash("position",new Vector3(2.92f,-1.36f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_1"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_2"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_3"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_4"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				PlayerPrefs.SetInt("total_dollar",PlayerPrefs.GetInt("total_dollar")+14);
				GameManager.Instance.dollar_earned = GameManager.Instance.dollar_earned + number;
			}

			else if (number == 15) {
				// 15 is the ten plus one_1 to one_5.
				iTween.MoveTo(GameObject.Find("ten_1"),iTween.Hash("position",new Vector3(2.92f,-1.36f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_1"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_2"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_3"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_4"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_5"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				PlayerPrefs.SetInt("total_dollar",PlayerPrefs.GetInt("total_dollar")+15);
				GameManager.Instance.dollar_earned = GameManager.Instance.dollar_earned + number;
			}

			else if (number == 16) {
				iTween.MoveTo(GameObject.Find("ten_1"),iTween.Hash("position",new Vector3(2.92f,-1.36f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_1"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_2"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_3"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_4"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_5"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_6"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				PlayerPrefs.SetInt("total_dollar",PlayerPrefs.GetInt("total_dollar")+16);
				GameManager.Instance.dollar_earned = GameManager.Instance.dollar_earned + number;
			}

			else if (number == 17) {
				iTween.MoveTo(GameObject.Find("ten_1"),iTween.Hash("position",new Vector3(2.92f,-1.36f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_1"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_2"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_3"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_4"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_5"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_6"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_7"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				PlayerPrefs.SetInt("total_dollar",PlayerPrefs.GetInt("total_dollar")+17);
				GameManager.Instance.dollar_earned = GameManager.Instance.dollar_earned + number;
			}

			else if (number == 18) {
				iTween.MoveTo(GameObject.Find("ten_1"),iTween.Hash("position",new Vector3(2.92f,-1.36f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_1"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_2"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_3"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_4"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_5"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_6"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_7"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_8"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				PlayerPrefs.SetInt("total_dollar",PlayerPrefs.GetInt("total_dollar")+18);
				GameManager.Instance.dollar_earned = GameManager.Instance.dollar_earned + number;
			}

			else if (number == 19) {
				iTween.MoveTo(GameObject.Find("ten_1"),iTween.Hash("position",new Vector3(2.92f,-1.36f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_1"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_2"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_3"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_4"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_5"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_6"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_7"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_8"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_9"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				PlayerPrefs.SetInt("total_dollar",PlayerPrefs.GetInt("total_dollar")+19);
				GameManager.Instance.dollar_earned = GameManager.Instance.dollar_earned + number;
			}

			else if (number == 20) {
				// 20 uses the single twenty note.
				iTween.MoveTo(GameObject.Find("twenty"),iTween.Hash("position",new Vector3(3.4f,-1.38f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				PlayerPrefs.SetInt("total_dollar",PlayerPrefs.GetInt("total_dollar")+20);
				GameManager.Instance.dollar_earned = GameManager.Instance.dollar_earned + number;
			}

			else if (number == 21) {
				// 21 is the twenty plus one_1.
				iTween.MoveTo(GameObject.Find("one_1"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("twenty"),iTween.Hash("position",new Vector3(3.4f,-1.38f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				PlayerPrefs.SetInt("total_dollar",PlayerPrefs.GetInt("total_dollar")+21);
				GameManager.Instance.dollar_earned = GameManager.Instance.dollar_earned + number;
			}

			else if (number == 22) {
				iTween.MoveTo(GameObject.Find("one_1"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("twenty"),iTween.Hash("position",new Vector3(3.4f,-1.38f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_2"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				PlayerPrefs.SetInt("total_dollar",PlayerPrefs.GetInt("total_dollar")+22);
				GameManager.Instance.dollar_earned = GameManager.Instance.dollar_earned + number;
			}

			else if (number == 23) {
				iTween.MoveTo(GameObject.Find("one_1"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("twenty"),iTween.Hash("position",new Vector3(3.4f,-1.38f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_2"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_3"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				PlayerPrefs.SetInt("total_dollar",PlayerPrefs.GetInt("total_dollar")+23);
				GameManager.Instance.dollar_earned = GameManager.Instance.dollar_earned + number;
			}

			else if (number == 24) {
				// 24 is the twenty plus one_1 to one_4.
				iTween.MoveTo(GameObject.Find("twenty"),iTween.Hash("position",new Vector3(3.4f,-1.38f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_1"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_2"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_3"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_4"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				PlayerPrefs.SetInt("total_dollar",PlayerPrefs.GetInt("total_dollar")+24);
				GameManager.Instance.dollar_earned = GameManager.Instance.dollar_earned + number;
			}

			else if (number == 25) {
				iTween.MoveTo(GameObject.Find("twenty"),iTween.Hash("position",new Vector3(3.4f,-1.38f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_1"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_2"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_3"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_4"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_5"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				PlayerPrefs.SetInt("total_dollar",PlayerPrefs.GetInt("total_dollar")+25);
				GameManager.Instance.dollar_earned = GameManager.Instance.dollar_earned + number;
			}

			else if (number == 26) {
				iTween.MoveTo(GameObject.Find("twenty"),iTween.Hash("position",new Vector3(3.4f,-1.38f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_1"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_2"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_3"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_4"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_5"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_6"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				PlayerPrefs.SetInt("total_dollar",PlayerPrefs.GetInt("total_dollar")+26);
				GameManager.Instance.dollar_earned = GameManager.Instance.dollar_earned + number;
			}

			else if (number == 27) {
				// 27 is the twenty plus seven ones, the largest sum three prices from 1 to 9 can
				// reach.
				iTween.MoveTo(GameObject.Find("twenty"),iTween.Hash("position",new Vector3(3.4f,-1.38f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_1"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_2"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_3"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_4"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_5"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_6"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_7"),iTween.Hash("position",new Vector3(2.41f,-1.34f,0f), "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				PlayerPrefs.SetInt("total_dollar",PlayerPrefs.GetInt("total_dollar")+27);
				GameManager.Instance.dollar_earned = GameManager.Instance.dollar_earned + number;
			}
		// Scheduled after the whole chain, so the register still closes 3 s later when number
		// matched no branch and nothing was paid.
		Invoke ("hide_cash_box", 3f);

		}



		/// <summary>
		/// Lays out on the counter the notes that enter_cash later moves into the register, using
		/// the same breakdown of number. Each note slides along local x only and keeps its y. The
		/// ones form a row from -2.05 upward in steps of roughly 0.45. It runs as soon as a price
		/// or sum is confirmed, before the cash key unlocks.
		/// </summary>
		public void cash_counter(){
			if (number == 1) {
				// 1 places one_1 at x -2.05, the first slot of the ones row.
				iTween.MoveTo(GameObject.Find("one_1"),iTween.Hash("x",-2.05f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
			}
			else if (number == 2) {
				iTween.MoveTo(GameObject.Find("one_1"),iTween.Hash("x",-2.05f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_2"),iTween.Hash("x",-1.58f,"easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
			}

			else if (number == 3) {
				iTween.MoveTo(GameObject.Find("one_1"),iTween.Hash("x",-2.05f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_2"),iTween.Hash("x",-1.58f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_3"),iTween.Hash("x",-1.14f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
			}

			else if (number == 4) {
				iTween.MoveTo(GameObject.Find("one_1"),iTween.Hash("x",-2.05f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_2"),iTween.Hash("x",-1.58f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_3"),iTween.Hash("x",-1.14f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_4"),iTween.Hash("x",-0.67f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
			}

			else if (number == 5) {
				iTween.MoveTo(GameObject.Find("one_1"),iTween.Hash("x",-2.05f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_2"),iTween.Hash("x",-1.58f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_3"),iTween.Hash("x",-1.14f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_4"),iTween.Hash("x",-0.67f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_5"),iTween.Hash("x",-0.2f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
			}

			else if (number == 6) {
				iTween.MoveTo(GameObject.Find("one_1"),iTween.Hash("x",-2.05f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_2"),iTween.Hash("x",-1.58f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_3"),iTween.Hash("x",-1.14f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_4"),iTween.Hash("x",-0.67f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_5"),iTween.Hash("x",-0.2f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_6"),iTween.Hash("x",0.26f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
			}

			else if (number == 7) {
				iTween.MoveTo(GameObject.Find("one_1"),iTween.Hash("x",-2.05f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_2"),iTween.Hash("x",-1.58f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_3"),iTween.Hash("x",-1.14f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_4"),iTween.Hash("x",-0.67f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_5"),iTween.Hash("x",-0.2f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_6"),iTween.Hash("x",0.28f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_7"),iTween.Hash("x",0.68f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
			}

			else if (number == 8) {
				iTween.MoveTo(GameObject.Find("one_1"),iTween.Hash("x",-2.05f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_2"),iTween.Hash("x",-1.58f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_3"),iTween.Hash("x",-1.14f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_4"),iTween.Hash("x",-0.67f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_5"),iTween.Hash("x",-0.2f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_6"),iTween.Hash("x",0.28f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_7"),iTween.Hash("x",0.68f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_8"),iTween.Hash("x",1.12f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
			}

			else if (number == 9) {
				iTween.MoveTo(GameObject.Find("one_1"),iTween.Hash("x",-2.05f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_2"),iTween.Hash("x",-1.58f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_3"),iTween.Hash("x",-1.14f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_4"),iTween.Hash("x",-0.67f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_5"),iTween.Hash("x",-0.2f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_6"),iTween.Hash("x",0.28f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_7"),iTween.Hash("x",0.68f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_8"),iTween.Hash("x",1.12f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_9"),iTween.Hash("x",1.55f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
			}

			else if (number == 10) {
				// 10 places the ten alone at x -1.58.
				iTween.MoveTo(GameObject.Find("ten_1"),iTween.Hash("x",-1.58f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
			}

			else if (number == 11) {
				iTween.MoveTo(GameObject.Find("one_1"),iTween.Hash("x",-2.05f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("ten_1"),iTween.Hash("x",-1.58f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
			}

			else if (number == 12) {
				iTween.MoveTo(GameObject.Find("one_1"),iTween.Hash("x",-2.05f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				// From 12 on, the ten sits at x -2.38, left of one_1 at -2.05.
				iTween.MoveTo(GameObject.Find("ten_1"),iTween.Hash("x",-2.38f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_2"),iTween.Hash("x",-1.58f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));

			}

			else if (number == 13) {
				iTween.MoveTo(GameObject.Find("one_1"),iTween.Hash("x",-2.05f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("ten_1"),iTween.Hash("x",-2.38f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_2"),iTween.Hash("x",-1.58f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_3"),iTween.Hash("x",-1.14f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
			}

			else if (number == 14) {
				iTween.MoveTo(GameObject.Find("ten_1"),iTween.Hash("x",-2.38f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_1"),iTween.Hash("x",-2.05f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_2"),iTween.Hash("x",-1.58f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_3"),iTween.Hash("x",-1.14f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_4"),iTween.Hash("x",-0.67f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
			}
				

			else if (number == 15) {
				iTween.MoveTo(GameObject.Find("ten_1"),iTween.Hash("x",-2.38f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_1"),iTween.Hash("x",-2.05f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_2"),iTween.Hash("x",-1.58f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_3"),iTween.Hash("x",-1.14f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_4"),iTween.Hash("x",-0.67f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_5"),iTween.Hash("x",-0.2f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
			}
				

			else if (number == 16) {
				iTween.MoveTo(GameObject.Find("ten_1"),iTween.Hash("x",-2.38f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_1"),iTween.Hash("x",-2.05f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_2"),iTween.Hash("x",-1.58f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_3"),iTween.Hash("x",-1.14f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_4"),iTween.Hash("x",-0.67f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_5"),iTween.Hash("x",-0.2f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_6"),iTween.Hash("x",0.26f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
			}
				

			else if (number == 17) {
				iTween.MoveTo(GameObject.Find("ten_1"),iTween.Hash("x",-2.38f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_1"),iTween.Hash("x",-2.05f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_2"),iTween.Hash("x",-1.58f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_3"),iTween.Hash("x",-1.14f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_4"),iTween.Hash("x",-0.67f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_5"),iTween.Hash("x",-0.2f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_6"),iTween.Hash("x",0.28f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_7"),iTween.Hash("x",0.68f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
			}

			else if (number == 18) {
				iTween.MoveTo(GameObject.Find("ten_1"),iTween.Hash("x",-2.38f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_1"),iTween.Hash("x",-2.05f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_2"),iTween.Hash("x",-1.58f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_3"),iTween.Hash("x",-1.14f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_4"),iTween.Hash("x",-0.67f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_5"),iTween.Hash("x",-0.2f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_6"),iTween.Hash("x",0.28f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_7"),iTween.Hash("x",0.68f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_8"),iTween.Hash("x",1.12f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
			}

			else if (number == 19) {
				iTween.MoveTo(GameObject.Find("ten_1"),iTween.Hash("x",-2.38f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_1"),iTween.Hash("x",-2.05f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_2"),iTween.Hash("x",-1.58f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_3"),iTween.Hash("x",-1.14f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_4"),iTween.Hash("x",-0.67f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_5"),iTween.Hash("x",-0.2f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_6"),iTween.Hash("x",0.28f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_7"),iTween.Hash("x",0.68f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_8"),iTween.Hash("x",1.12f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_9"),iTween.Hash("x",1.55f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
			}

			else if (number == 20) {
				// 20 to 27 put the twenty at x -2.38, with any ones to its right.
				iTween.MoveTo(GameObject.Find("twenty"),iTween.Hash("x",-2.38f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
			}
				
			else if (number == 21) {
				iTween.MoveTo(GameObject.Find("one_1"),iTween.Hash("x",-2.05f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("twenty"),iTween.Hash("x",-2.38f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
			}
				

			else if (number == 22) {
				iTween.MoveTo(GameObject.Find("one_1"),iTween.Hash("x",-2.05f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("twenty"),iTween.Hash("x",-2.38f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_2"),iTween.Hash("x",-1.58f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
			}
				

			else if (number == 23) {
				iTween.MoveTo(GameObject.Find("one_1"),iTween.Hash("x",-2.05f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("twenty"),iTween.Hash("x",-2.38f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_2"),iTween.Hash("x",-1.58f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_3"),iTween.Hash("x",-1.14f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
			}
				

			else if (number == 24) {
				iTween.MoveTo(GameObject.Find("twenty"),iTween.Hash("x",-2.38f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_1"),iTween.Hash("x",-2.05f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_2"),iTween.Hash("x",-1.58f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_3"),iTween.Hash("x",-1.14f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_4"),iTween.Hash("x",-0.67f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
			}
				

			else if (number == 25) {
				iTween.MoveTo(GameObject.Find("twenty"),iTween.Hash("x",-2.38f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_1"),iTween.Hash("x",-2.05f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_2"),iTween.Hash("x",-1.58f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_3"),iTween.Hash("x",-1.14f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_4"),iTween.Hash("x",-0.67f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_5"),iTween.Hash("x",-0.2f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
			}
				

			else if (number == 26) {
				iTween.MoveTo(GameObject.Find("twenty"),iTween.Hash("x",-2.38f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_1"),iTween.Hash("x",-2.05f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_2"),iTween.Hash("x",-1.58f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_3"),iTween.Hash("x",-1.14f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_4"),iTween.Hash("x",-0.67f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_5"),iTween.Hash("x",-0.2f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_6"),iTween.Hash("x",0.26f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
			}
				

			else if (number == 27) {
				// 27 is the twenty plus one_1 to one_7, the longest row this method lays out.
				iTween.MoveTo(GameObject.Find("twenty"),iTween.Hash("x",-2.38f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_1"),iTween.Hash("x",-2.05f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_2"),iTween.Hash("x",-1.58f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_3"),iTween.Hash("x",-1.14f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_4"),iTween.Hash("x",-0.67f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_5"),iTween.Hash("x",-0.2f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_6"),iTween.Hash("x",0.28f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
				iTween.MoveTo(GameObject.Find("one_7"),iTween.Hash("x",0.68f, "easetype", iTween.EaseType.easeInOutBounce,"islocal",true));
			}
				
			
		}

		/// <summary>
		/// Runs 3 s after enter_cash. It plays the Line_003 particles, closes the register and
		/// deactivates all eleven notes, used or not. GameObject.Find returns only active objects,
		/// so after this call the notes cannot be found by name and stay hidden until the scene is
		/// loaded again.
		/// </summary>
		public void hide_cash_box(){
			GameObject.Find ("Line_003").GetComponent<ParticleSystem> ().Play ();
			cash_box.SetActive (false);
				GameObject.Find ("one_1").SetActive (false);
				GameObject.Find ("one_2").SetActive (false);
				GameObject.Find ("one_3").SetActive (false);
				GameObject.Find ("one_4").SetActive (false);
				GameObject.Find ("one_5").SetActive (false);
				GameObject.Find ("one_6").SetActive (false);
				GameObject.Find ("one_7").SetActive (false);
				GameObject.Find ("one_8").SetActive (false);
				GameObject.Find ("one_9").SetActive (false);
				GameObject.Find ("ten_1").SetActive (false);
				GameObject.Find ("twenty").SetActive (false);

		}

}
