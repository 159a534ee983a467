/*
 * Holds shared game state as public fields that any script can read or write through one lazily
 * created instance. It is a plain class rather than a component, so it is never attached to an
 * object, and the static field keeps it alive across scene loads. Fields start at their type
 * defaults, zero, false or null, except secondsCount, which starts at 60.
 */
using UnityEngine;

public class GameManager
{
    private static GameManager instance;

    public bool order_record;
    public bool order_record_2;
    public bool order_record_3;
    /// <summary>
    /// Written by Drag when the mouse goes down and read on release to put the dragged object back.
    /// </summary>
    public Vector3 drag_start_position;
    public int order_index;
    public int price_index;
    public int order_index_2;
    public int order_index_3;
    public int price_index_2;
    public int price_index_3;
    public int character_index;
    public bool particle_check;
    public bool character_control;
    public string charcter_name;
    public int dig_count;
    public int fill_count;
    public bool flower_selected;
    public bool fruit_selected;
    public bool veg_selected;

    public bool flower_selected_2;
    public bool fruit_selected_2;
    public bool veg_selected_2;

    public bool flower_selected_3;
    public bool fruit_selected_3;
    public bool veg_selected_3;


    public bool flower_selected_4;
    public bool fruit_selected_4;
    public bool veg_selected_4;


    public bool flower_selected_5;
    public bool fruit_selected_5;
    public bool veg_selected_5;


    public bool flower_selected_6;
    public bool fruit_selected_6;
    public bool veg_selected_6;



    public bool move_back_to_counter;

    public string item_name;
    public string random_item_name;
    public string random_item_name_2;
    public string random_item_name_3;
    public float secondsCount = 60f;
    public float minuteCount;
    public int num;
    public bool timer_paused;
    public int customer_count;
    public int customers_in_level;
    public int customers_served;
    public int slctlevel;
    public int slctlevel2;
    public int dual_counter;
    public bool first_order_complete;
    public bool second_order_complete;
    public bool third_order_complete;
    public bool failed;
    public string first_order;
    public string second_order;
    public bool first_extra;
    public bool second_extra;
    public bool third_extra;
    public int calulator_count;
    public int items_in_trolly_count;
    public int dollar_earned;
    /// <summary>
    /// Being private, the constructor leaves Instance as the only way to get the object.
    /// </summary>
    private GameManager() { }


    public static GameManager Instance
    {
        get
        {
            // The first read of Instance creates the object; later reads return the same one, with
            // no locking around creation.
            if (instance == null)
            {
                instance = new GameManager();
            }
            return instance;
        }

    }


}
