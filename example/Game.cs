/*
 * Plays the game from typed commands in place of a player: the constructor builds scene 0, and Run
 * splits each line into words and dispatches on the first. Down, To and Up share held and pointer
 * across calls, so a drag is a down, any number of to commands, then an up. A held object is
 * routed, in this order, to press and release actions in Scenes.held, to sideways scrolling for
 * Scenes.lists, or to mouse messages on an object with an enabled collider. Press, down, to, up
 * and click each end with a frame, so scripts react before the next line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The host's part, which Unity plays in the real game: it registers the scenes in build order,
/// starts main_scene and turns each typed command into the player's input and frames.
/// </summary>
public class Game
{
    /// <summary>
    /// Object taken by the last down and kept until up; null when down found nothing to route, and
    /// then To and Up only run a frame.
    /// </summary>
    GameObject held;
    Vector3 pointer;

    /// <summary>
    /// Reset must come before Register, because it empties the scene list that Register fills;
    /// LoadNow(0) then builds main_scene and wakes its scripts, and the frame runs their Start and
    /// first Update.
    /// </summary>
    public Game(string prefsPath)
    {
        PlayerPrefs.Open(prefsPath);
        Engine.Reset();
        Scenes.Register();
        Engine.LoadNow(0);
        Engine.Frame();
    }

    /// <summary>
    /// Runs one command line; false once the player quits.
    /// </summary>
    public bool Run(string line)
    {
        // A double-quoted run becomes one word without its quotes, so names with spaces work:
        // press "click_4 (1)" gives the words press and click_4 (1).
        List<string> words = Regex.Matches(line, "\"([^\"]*)\"|(\\S+)").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value).ToList();
        if (words.Count == 0)
        {
            return true;
        }
        // Null when the command stands alone, which show takes as a request for the scene
        // overview.
        string name = words.Count > 1 ? words[1] : null;
        switch (words[0])
        {
            case "press":
                Press(name);
                break;
            case "down":
                Down(name);
                break;
            case "to":
                To(float.Parse(words[1]), float.Parse(words[2]));
                break;
            case "up":
                Up();
                break;
            case "click":
                Down(name);
                Up();
                break;
            case "hit":
                Hit(name, words[2], int.Parse(words[3]));
                break;
            case "wait":
                // Runs the seconds divided by the frame time, rounded, as frames: wait 1 runs 50.
                Engine.Wait(float.Parse(words[1]));
                break;
            case "show":
                Show(name);
                break;
            case "quit":
                return false;
            default:
                Console.WriteLine("unknown command " + words[0]);
                break;
        }
        return true;
    }

    void Press(string name)
    {
        GameObject target = GameObject.Find(name);
        Button button = target?.GetComponent<Button>();
        if (button != null && button.enabled)
        {
            // Selected before the listeners run, so any listener that reads
            // currentSelectedGameObject sees this button.
            EventSystem.current.currentSelectedGameObject = target;
            button.onClick.Invoke();
        }
        Engine.Frame();
    }

    void Down(string name)
    {
        held = GameObject.Find(name);
        if (held == null)
        {
            Console.WriteLine("no " + name + " to hold");
        }
        else if (Scenes.held.ContainsKey(held))
        {
            Scenes.held[held].down();
        }
        else if (Scenes.lists.Contains(held))
        {
            // A list's drag starts from its own position, so the first to moves it by the target x
            // minus its x: a list at 0 followed by to -5 0 ends at -5.
            pointer = held.transform.position;
        }
        else if (held.GetComponent<Collider>()?.enabled == true)
        {
            // The pointer is placed on the object's screen point before OnMouseDown, so handlers
            // that read Input.mousePosition see it there; with the camera at (0, 0, -10), world
            // (0, 0) maps to screen (540, 360).
            Input.mousePosition = Camera.main.WorldToScreenPoint(held.transform.position);
            Engine.SendMessage(held, "OnMouseDown");
        }
        else
        {
            held = null;
        }
        Engine.Frame();
    }

    void To(float x, float y)
    {
        if (held != null && Scenes.lists.Contains(held))
        {
            // Only x moves the list and y is stored but never applied: with pointer x at -5, to -8
            // 0 moves the list by -3.
            held.transform.position += new Vector3(x - pointer.x, 0, 0);
            pointer = new Vector3(x, y, 0);
        }
        else if (held != null && !Scenes.held.ContainsKey(held))
        {
            // x and y are world units here, turned into the screen point that OnMouseDrag handlers
            // read.
            Input.mousePosition = Camera.main.WorldToScreenPoint(new Vector3(x, y, 0));
            Engine.SendMessage(held, "OnMouseDrag");
        }
        Engine.Frame();
    }

    void Up()
    {
        if (held != null && Scenes.held.ContainsKey(held))
        {
            Scenes.held[held].up();
        }
        else if (held != null && !Scenes.lists.Contains(held))
        {
            Engine.SendMessage(held, "OnMouseUp");
        }
        held = null;
        Engine.Frame();
    }

    void Hit(string system, string target, int count)
    {
        for (int i = 0; i < count; i++)
        {
            // Both objects are looked up again each round, so the loop ends as soon as a handler
            // removes either one, stops the system or disables the target's collider.
            GameObject particles = GameObject.Find(system), reached = GameObject.Find(target);
            if (particles == null || !particles.GetComponent<ParticleSystem>().isPlaying || reached?.GetComponent<Collider>()?.enabled != true)
            {
                return;
            }
            Engine.SendMessage(particles, "OnParticleCollision", reached);
            Engine.Frame();
        }
    }

    void Show(string name)
    {
        if (name == null)
        {
            Console.WriteLine("scene " + Scenes.Name(Application.loadedLevel));
            foreach (GameObject shown in Engine.Objects.Where(o => o.activeInHierarchy && o.GetComponent<Text>() != null))
            {
                Console.WriteLine("  " + shown.name + ": " + shown.GetComponent<Text>().text);
            }
            return;
        }
        // Searches every object, inactive ones included; ordering by not active puts active
        // matches first, so among objects with the same name an active one wins.
        GameObject target = Engine.Objects.Where(o => o.name == name).OrderBy(o => !o.activeInHierarchy).FirstOrDefault();
        if (target == null)
        {
            Console.WriteLine("no " + name);
            return;
        }
        Transform transform = target.transform;
        Console.WriteLine(name + ": active " + target.activeInHierarchy + ", position " + transform.position + ", scale " + transform.localScale
            + ", rotation z " + Vector3.Number(transform.rotation.eulerAngles.z) + ", parent " + (transform.parent?.name ?? "none") + ", tag " + target.tag);
        if (transform.childCount > 0)
        {
            Console.WriteLine("  children " + string.Join(", ", Enumerable.Range(0, transform.childCount).Select(i => transform.GetChild(i).name)));
        }
        foreach (Component component in target.GetComponents<Component>().Where(c => !(c is Transform)))
        {
            Console.WriteLine("  " + component.GetType().Name + State(component));
        }
    }

    /// <summary>
    /// The cases run from specific to general: SpriteRenderer, Animator and AudioSource are
    /// Behaviours and must come before the Behaviour case. Any component that matches no case
    /// prints only its type name.
    /// </summary>
    static string State(Component component)
    {
        switch (component)
        {
            case SpriteRenderer renderer:
                return ": enabled " + renderer.enabled + ", sprite " + (renderer.sprite?.name ?? "none") + ", alpha " + Vector3.Number(renderer.color.a);
            case Text text:
                return ": text " + text.text;
            case Image image:
                return ": enabled " + image.enabled + ", fill " + Vector3.Number(image.fillAmount) + ", alpha " + Vector3.Number(image.color.a);
            case Animator animator:
                return ": enabled " + animator.enabled + ", playing " + animator.isPlaying;
            case AudioSource audio:
                return ": playing " + audio.isPlaying;
            case ParticleSystem particles:
                return ": playing " + particles.isPlaying;
            case Collider collider:
                return ": enabled " + collider.enabled + ", trigger " + collider.isTrigger;
            case Behaviour behaviour:
                return ": enabled " + behaviour.enabled;
        }
        return "";
    }
}
