/*
 * Builds each scene's objects in code and registers the builders under their build indexes: 0
 * main_scene, 1 selection_scene, 2 counter_scene, 3 to 8 the six plots, and 9 land_selection. Each
 * builder calls Begin first, which empties the held and lists tables that Game reads and adds the
 * camera. The builder then makes objects through the small helpers and wires the scripts' fields
 * and the buttons' listeners to script methods. Engine.LoadNow runs a builder with its building
 * flag set, so no Awake runs until the whole scene exists.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The ten scenes in build order, built in code in place of Unity's scene files: just the objects
/// that the scripts look up, in the start state that the code implies. Art is a placeholder
/// sprite named after its object.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// A scene's position in this array is its build index; Name maps Application.loadedLevel back
    /// through it.
    /// </summary>
    static readonly string[] names = { "main_scene", "selection_scene", "counter_scene", "plot_scene", "land_2", "land_3", "land_4", "land_5", "land_6", "land_selection" };

    /// <summary>
    /// The held UI controls of the scene (press and release actions) and its scroll lists.
    /// </summary>
    public static readonly Dictionary<GameObject, (Action down, Action up)> held = new Dictionary<GameObject, (Action, Action)>();
    /// <summary>
    /// Objects that Game drags sideways instead of clicking; both tables are keyed by the current
    /// scene's objects and are emptied in Begin.
    /// </summary>
    public static readonly HashSet<GameObject> lists = new HashSet<GameObject>();

    public static void Register()
    {
        Engine.AddScene(names[0], MainScene);
        Engine.AddScene(names[1], SelectionScene);
        Engine.AddScene(names[2], CounterScene);
        // Plot k goes to index k + 2: plot 1 is plot_scene at 3, and plot 6 is land_6 at 8.
        for (int land = 1; land <= 6; land++)
        {
            // A per-iteration copy: a for loop's variable is shared by all its iterations, so
            // without the copy each lambda would see 7 when its scene is built.
            int chosen = land;
            Engine.AddScene(names[land + 2], () => PlotScene(chosen));
        }
        Engine.AddScene(names[9], LandSelection);
    }

    public static string Name(int index)
    {
        return names[index];
    }

    /// <summary>
    /// x and y are local to the parent (world when the parent is null); z is always 0 and the scale
    /// is 1.
    /// </summary>
    static GameObject Make(string name, float x, float y, Transform parent = null, string tag = "Untagged")
    {
        GameObject made = new GameObject(name);
        made.transform.parent = parent;
        made.transform.localPosition = new Vector3(x, y, 0);
        made.transform.localScale = new Vector3(1, 1, 1);
        made.tag = tag;
        return made;
    }

    /// <summary>
    /// Setting shown to false only disables the renderer; the object stays active, so everything
    /// else on it still runs.
    /// </summary>
    static GameObject Sprite(string name, float x, float y, Transform parent = null, bool shown = true, string tag = "Untagged")
    {
        GameObject made = Make(name, x, y, parent, tag);
        SpriteRenderer renderer = made.AddComponent<SpriteRenderer>();
        renderer.sprite = new Sprite(name);
        renderer.enabled = shown;
        return made;
    }

    /// <summary>
    /// Reuses a BoxCollider already on the object, so a second call still leaves one box; the box
    /// is returned so callers can set its size.
    /// </summary>
    static BoxCollider Box(GameObject owner, bool trigger = false, bool on = true)
    {
        BoxCollider box = owner.GetComponent<BoxCollider>() ?? owner.AddComponent<BoxCollider>();
        box.isTrigger = trigger;
        box.enabled = on;
        return box;
    }

    /// <summary>
    /// A closed button has half alpha and a disabled Button, which Game.Press skips; click is null
    /// for held controls, whose actions go in held instead.
    /// </summary>
    static GameObject UiButton(string name, float x, float y, Transform parent, Action click, bool open = true, string tag = "Untagged")
    {
        GameObject made = Make(name, x, y, parent, tag);
        made.AddComponent<Image>().color = new Color(1, 1, 1, open ? 1 : 0.5f);
        Button button = made.AddComponent<Button>();
        button.enabled = open;
        if (click != null)
        {
            button.onClick.AddListener(click);
        }
        return made;
    }

    static Text Label(string name, float x, float y, Transform parent, string text = "")
    {
        Text label = Make(name, x, y, parent).AddComponent<Text>();
        label.text = text;
        return label;
    }

    /// <summary>
    /// A sprite with an enabled solid box and on_mousdown, so Game's down command takes the
    /// collider route and sends it OnMouseDown.
    /// </summary>
    static GameObject Clickable(string name, float x, float y, Transform parent)
    {
        GameObject made = Sprite(name, x, y, parent);
        Box(made);
        made.AddComponent<on_mousdown>();
        return made;
    }

    static void Sounds(params string[] sounds)
    {
        foreach (string sound in sounds)
        {
            Make(sound, 0, 0).AddComponent<AudioSource>();
        }
    }

    static void Particles(params string[] systems)
    {
        foreach (string system in systems)
        {
            // Particle systems start not playing, and Game's hit command sends nothing to one
            // until a script plays it.
            Make(system, 0, 0).AddComponent<ParticleSystem>();
        }
    }

    static void Begin()
    {
        held.Clear();
        lists.Clear();
        // The camera is made first in every scene, so it is the first active object with a Camera,
        // which Camera.main returns here. At z -10 it shows x from -7.5 to 7.5 and y from -5 to 5.
        GameObject camera = Make("Main Camera", 0, 0, null, "MainCamera");
        camera.transform.localPosition = new Vector3(0, 0, -10);
        camera.AddComponent<Camera>();
    }

    static void MainScene()
    {
        Begin();
        // The script is added before its buttons, whose listeners are bound to its methods.
        main_scene main = Make("main_scene", 0, 0).AddComponent<main_scene>();
        GameObject title = Sprite("text", 0, 2);
        title.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
        title.AddComponent<Animator>().enabled = false;
        UiButton("Button", 0, -7, null, main.scene_change);
        UiButton("rate", -5, -4, null, main.RateUs);
        UiButton("more", 5, -4, null, main.More);
        Particles("explode");
        Sounds("click_4 (1)");
    }

    static void SelectionScene()
    {
        Begin();
        selection_scene selection = Make("selection_scene", 0, 0).AddComponent<selection_scene>();
        GameObject list = Make("content", 0, 0);
        lists.Add(list);
        for (int level = 1; level <= 50; level++)
        {
            int chosen = level;
            // Fifty closed level buttons, 2.5 apart in the content list, so level 50 sits at x
            // 122.5; each has a solid box and the tag Button.
            Box(UiButton("Button_" + level, (level - 1) * 2.5f, 0, list.transform, () => selection.select_lvel(chosen), false, "Button"));
        }
        GameObject panel = Make("Panel_main", 0, 0);
        // A trigger of size 1 at the origin, covering x from -0.5 to 0.5: Button_1 overlaps it at
        // the start, and scrolling the list by -2.5 brings Button_2 over it, with each new overlap
        // sending OnTriggerEnter to both objects.
        Box(panel, true);
        panel.AddComponent<on_trigger>();
        Particles("magic_ring_05");
        Sounds("click_4 (1)");
    }

    /// <summary>
    /// Canvas_1 is a world canvas of 100 units to the metre, so the panels' local y targets in the
    /// scripts (30, 0, 3) land near the middle of the screen.
    /// </summary>
    static Transform TopBar()
    {
        GameObject canvas = Make("Canvas_1", 0, 0);
        canvas.AddComponent<Canvas>();
        // At scale 0.01, local units become hundredths of world units: the timer at local (-400,
        // 450) is at world (-4, 4.5), and timSaveWindow at y -6.25 and levelFailed at y -10 start
        // below the view's lower edge at -5.
        canvas.transform.localScale = new Vector3(0.01f, 0.01f, 0.01f);
        Text time = Label("timer", -400, 450, canvas.transform);
        time.gameObject.AddComponent<timer>().timerText = time;
        Text coin = Label("coins_text", 0, 450, canvas.transform);
        coin.gameObject.AddComponent<coins>().coin_text = coin;
        Text dollar = Label("dollar_text", 400, 450, canvas.transform);
        dollar.gameObject.AddComponent<dollar_text>().dollar_textbox = dollar;
        GameObject window = Make("timSaveWindow", 0, -625, canvas.transform);
        for (int extra = 1; extra <= 3; extra++)
        {
            // extraTime_1 to 3 sit at local x -200, 0 and 200, which is world -2, 0 and 2; their
            // boxes shrink to 0.01 units, which Game's down command ignores because it finds
            // objects by name.
            Clickable("extraTime_" + extra, (extra - 2) * 200, 0, window.transform);
        }
        Clickable("next_2", 0, -150, window.transform);
        GameObject failed = Make("levelFailed", 0, -1000, canvas.transform);
        Clickable("restart", -150, 0, failed.transform);
        Clickable("home", 150, 0, failed.transform);
        GameObject bar = Sprite("topBar", 0, 4.5f);
        // As a child of topBar, save_time ends up at world (6.5, 4.5).
        Clickable("save_time", 6.5f, 0, bar.transform);
        Particles("Hit_02");
        // Returned so CounterScene can put labels on the canvas; the plots discard it.
        return canvas.transform;
    }

    static void CounterScene()
    {
        Begin();
        counter_scene counter = Make("counter_scene", 0, 0).AddComponent<counter_scene>();
        Transform canvas = TopBar();
        string[] kinds = { "flower", "fruit", "vegetable" };
        string[] groups = { "", "_b", "_c", "_d", "_e", "_f" };
        GameObject items = Make("items", 0, 8);
        // Eighteen items are added group by group, so kind k (0 to 2) of group g is at index (g -
        // 1) * 3 + k: fruit_2 is at 4.
        for (int group = 1; group <= 6; group++)
        {
            foreach (string kind in kinds)
            {
                counter.unlocked_items.Add(Sprite(kind + "_" + group, 0, 0, items.transform));
            }
        }
        // The empty suffix gives flower, fruit and vegetable, and the others give flower_b up to
        // vegetable_f: 18 hidden sprites tagged counter_item at one spot.
        foreach (string group in groups)
        {
            foreach (string kind in kinds)
            {
                Sprite(kind + group, 1.5f, -1.6f, null, false, "counter_item");
            }
        }
        Sprite("select_1", 1.5f, -1.6f, null, true, "counter_item").GetComponent<SpriteRenderer>().sprite = null;
        Sprite("select_2", 3, -1.6f, null, true, "counter_item").GetComponent<SpriteRenderer>().sprite = null;
        // Each list holds nine packets in price order, so price_3 is at index 2 of packets.
        for (int price = 1; price <= 9; price++)
        {
            counter.packets.Add(Sprite("price_" + price, 1.5f, -1.2f, null, false));
            counter.packets_2.Add(Sprite("price_" + price + "_b", 1.5f, -1.2f, null, false));
            counter.packets_3.Add(Sprite("price_" + price + "_c", 3, -1.2f, null, false));
        }
        // Two objects share the name cart, each with a disabled solid box; Game's show command
        // prints the first active one.
        for (int character = 0; character < 2; character++)
        {
            GameObject cart = Sprite("cart", -9, -2.56f);
            cart.AddComponent<Animator>();
            Box(cart, false, false);
            cart.AddComponent<on_trigger>();
            counter.cart.Add(cart);
        }
        for (int order = 1; order <= 3; order++)
        {
            Sprite("sprite_" + order, -3.5f + order * 0.8f, 1).GetComponent<SpriteRenderer>().sprite = null;
        }
        UiButton("Button", 9, -4, null, counter.counter_to_plot);
        Sprite("belt", -9, -3.2f);
        GameObject calculator = Sprite("calculator", 6.5f, 0);
        for (int digit = 0; digit <= 9; digit++)
        {
            int typed = digit;
            // Keys in a three-wide grid local to the calculator: digit 5 sits at (0.6, -0.9) and 9
            // at (-0.6, 0.3); typed is a per-iteration copy for the lambda.
            UiButton("btn_" + digit, -0.6f + digit % 3 * 0.6f, -1.5f + digit / 3 * 0.6f, calculator.transform, () => counter.calculator_input(typed)).AddComponent<Animator>();
        }
        // The operator, total and cash keys start closed, with their animators off.
        UiButton("+", 0.6f, 1, calculator.transform, counter.symbol_pressed, false).AddComponent<Animator>().enabled = false;
        UiButton("btn_total", 0, 1, calculator.transform, counter.total, false).AddComponent<Animator>().enabled = false;
        UiButton("btn_cash", -0.6f, 1, calculator.transform, counter.enter_cash, false).AddComponent<Animator>().enabled = false;
        counter.input_text = Label("input_text", 0, 1.6f, calculator.transform);
        Sprite("enter_correct", 3.5f, 2, null, false);
        for (int note = 1; note <= 9; note++)
        {
            Sprite("one_" + note, 9, -3.6f);
        }
        Sprite("ten_1", 9, -3.6f);
        Sprite("twenty", 9, -3.6f);
        counter.cash_box = Sprite("cash_box", 2.6f, -1.35f);
        // The script gets the reference first, so it holds the cash box even though the box starts
        // inactive.
        counter.cash_box.SetActive(false);
        Sprite("matching", -2.26f, 1.8f, null, false);
        Sprite("not_matching", -2.26f, 1.8f, null, false);
        // Labels on the canvas, at world (-4, 3.5) and (-2, 3.5).
        counter.total_customer = Label("total_customer", -400, 350, canvas);
        counter.deal_customers = Label("deal_customers", -200, 350, canvas);
        // LeveCompleted starts at world y -10, below the view, like levelFailed.
        GameObject completed = Make("LeveCompleted", 0, -1000, canvas);
        Text earned = Label("earned_coins", 0, 100, completed.transform);
        earned.gameObject.AddComponent<earned_coins>().earned_dollar_text = earned;
        counter.total_customer_2 = Label("total_customer_2", 0, 0, completed.transform);
        counter.total_coins_2 = Label("total_coins_2", 0, -100, completed.transform);
        Clickable("next_1", 0, -200, completed.transform);
        Particles("Hit_02 (1)", "Line_003");
        Sounds("click_4 (1)", "conveyor belt (1)", "cash register machine (1)");
    }

    /// <summary>
    /// Plot k: its controller (plot_scene for plot 1, land_k after), its three slots on bg and the
    /// tools that slide in one after another at the middle of the screen.
    /// </summary>
    static void PlotScene(int land)
    {
        Begin();
        GameObject controller = Make(land == 1 ? "plot_scene" : "land_" + land, 0, 0);
        // The six controllers share no declared type, so plot is dynamic and pos, the seed fields
        // and the methods used below bind at run time; the cast to MonoBehaviour gives the nested
        // conditionals a common type.
        dynamic plot = land == 1 ? controller.AddComponent<plot_scene>()
            : land == 2 ? controller.AddComponent<land_2>()
            : land == 3 ? controller.AddComponent<land_3>()
            : land == 4 ? controller.AddComponent<land_4>()
            : land == 5 ? (MonoBehaviour)controller.AddComponent<land_5>()
            : controller.AddComponent<land_6>();
        TopBar();
        plot.pos = new[] { new Vector3(6, 0, 0), new Vector3(0, 0, 0), new Vector3(-6, 0, 0) };
        GameObject bg = Sprite("bg", 0, 0);
        string[] slots = { "flower", "fruit", "veg" };
        for (int slot = 0; slot < 3; slot++)
        {
            int chosen = slot;
            // Slot buttons are numbered across plots as land * 3 - 2 + slot, so plot 2 gets
            // grow_here_4 to grow_here_6; each listener passes its slot, 0 to 2.
            UiButton("grow_here_" + (land * 3 - 2 + slot), slot * 6 - 6, 1.5f, bg.transform, () => plot.camera_position_To(chosen));
            Sprite("plant_" + (slot + 1), slot * 6 - 6, -0.5f, bg.transform).transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
            // The grown plant of each slot, tagged ready_item, with a solid box and a disabled
            // Animator.
            GameObject grown = Sprite(slots[slot], slot * 6 - 6, -0.5f, bg.transform, true, "ready_item");
            grown.AddComponent<Animator>().enabled = false;
            Box(grown);
        }
        // The arrow buttons have no click listener; Game's down and up commands run their press
        // and release actions through this table.
        held[UiButton("right_btn", 6.8f, 0, null, null)] = (() => plot.right_pressed(), () => plot.on_release());
        held[UiButton("left_btn", -6.8f, 0, null, null)] = (() => plot.left_pressed(), () => plot.on_release());

        GameObject packet = Sprite("packet_1", 9, 2);
        packet.AddComponent<Drag>();
        GameObject fertilizer = Make("fertilizer_particle", 0, -0.6f, packet.transform);
        // Each particle child gets its own ParticleSystem, set as the script's ps.
        fertilizer.AddComponent<particle_trigger>().ps = fertilizer.AddComponent<ParticleSystem>();
        fertilizer.AddComponent<fixed_child>();
        Make("inner_bar", 0, 0, Sprite("fill_bar", -9, 0.5f).transform).AddComponent<Image>();
        GameObject pile = Make("fertilizers", 0, -1);
        for (int piece = 0; piece < 146; piece++)
        {
            // 146 trigger pieces in rows of 13 at 0.12 spacing, local to the pile at y -1: piece
            // 14 is at local (-0.6, -0.54), and the twelfth row holds only pieces 143 to 145.
            Box(Sprite("fertilizer (" + piece + ")", piece % 13 * 0.12f - 0.72f, piece / 13 * 0.12f - 0.66f, pile.transform, true, "fertilizer")).size = new Vector3(0.1f, 0.1f, 1);
        }
        GameObject brush = Sprite("brush_tool", 9, 2.5f);
        brush.AddComponent<Drag>();
        // The brush box is solid and 2 by 2, so its overlaps raise messages only with trigger
        // boxes.
        Box(brush).size = new Vector3(2, 2, 1);
        brush.AddComponent<on_trigger>();
        Particles("Steam");

        GameObject digger = Clickable("digging_tool", -9, 0.5f, null);
        digger.AddComponent<Animator>().enabled = false;
        // The hole sprites start at scale 0 and stay unseen until something scales them.
        Sprite("hole11", 0, -1).transform.localScale = new Vector3(0, 0, 0);
        Sprite("hole1", 0, -1).transform.localScale = new Vector3(0, 0, 0);
        Sprite("stone1", -0.4f, -1.2f, null, false);
        Sprite("stone11", 0.4f, -1.2f, null, false);
        for (int mud = 1; mud <= 3; mud++)
        {
            Sprite("mud_" + mud, mud - 2, -1.8f, null, false);
            Sprite("mud_" + mud + mud, mud - 2, -1.8f, null, false);
        }
        Box(Make("hole", 0, -1), true);
        GameObject[] seeds = new GameObject[3];
        for (int slot = 0; slot < 3; slot++)
        {
            // Seed packets are named per plot, for example flower_2_seed on plot 2. They start
            // inactive, so their scripts are not woken with the rest of the scene.
            seeds[slot] = Sprite(slots[slot] + "_" + land + "_seed", 9, 1.5f, null, true, "seed_packet");
            seeds[slot].AddComponent<Drag>();
            seeds[slot].AddComponent<on_trigger>();
            seeds[slot].SetActive(false);
        }
        plot.seed_packet_1 = seeds[0];
        plot.seed_packet_2 = seeds[1];
        plot.seed_packet_3 = seeds[2];
        Clickable("filling_tool", 9, 0.5f, null).AddComponent<Animator>().enabled = false;

        // Tools at x 9, -9 and -11 start outside the view, which ends at x 7.5 on either side.
        GameObject bottle = Sprite("water_bottle", -11, 1.5f);
        bottle.AddComponent<Drag>();
        GameObject water = Make("water_particle", 0, -0.6f, bottle.transform);
        water.AddComponent<water_particle_collision>().ps = water.AddComponent<ParticleSystem>();
        water.AddComponent<fixed_child>();
        Box(Make("plant_collider", 0, -0.5f), false, false);
        Make("inner_bar_1", 0, 0, Sprite("fill_bar_1", -9, 0.5f).transform).AddComponent<Image>();
        GameObject basket = Sprite("basket", 9, -3.5f);
        GameObject basket1 = Make("basket1", 0, 0, basket.transform);
        // basket1 is the basket's trigger, so solid boxes that reach it raise OnTriggerEnter on
        // its on_trigger.
        Box(basket1, true);
        basket1.AddComponent<on_trigger>();
        UiButton("counter_btn", -6, -4, null, () => plot.scene());
        Particles("Hit_02 (1)", "digging_particle", "digging_particle (1)", "seed_particle_1");
        Sounds("click_4 (1)", "dig (1)", "click_3 (1)", "spray (1)", "fertilizer falling (1)", "water shower (1)");
    }

    static void LandSelection()
    {
        Begin();
        land_selection selection = Make("land_selection", 0, 0).AddComponent<land_selection>();
        // This Canvas_1 has no top bar and keeps scale 1.
        Make("Canvas_1", 0, 0).AddComponent<Canvas>();
        GameObject list = Make("content", 0, 0);
        lists.Add(list);
        Button[] buttons = new Button[6];
        for (int land = 1; land <= 6; land++)
        {
            int chosen = land;
            GameObject button = UiButton("land_" + land + "_btn", (land - 1) * 3, 0, list.transform, () => selection.select_lvel(chosen), false, "land_buttons");
            button.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
            // The boxes take the 0.7 scale, so each is 0.7 units wide and the buttons sit 3 apart.
            Box(button);
            buttons[land - 1] = button.GetComponent<Button>();
        }
        selection.btn1 = buttons[0];
        selection.btn2 = buttons[1];
        selection.btn3 = buttons[2];
        selection.btn4 = buttons[3];
        selection.btn5 = buttons[4];
        selection.btn6 = buttons[5];
        GameObject panel = Make("Main_panel", 0, 0);
        // The same trigger panel as Panel_main in the selection scene.
        Box(panel, true);
        panel.AddComponent<on_trigger>();
        Particles("magic_ring_05");
        Sounds("click_4 (1)");
    }
}
