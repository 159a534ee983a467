// Stand-in for Unity's UI, scene manager and event system (Unity is not here): texts, images,
// buttons with the click action that a scene wires, scene loads by name or build index, and the
// selected object of a press.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Image : Behaviour
    {
        public float fillAmount;
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Button : Behaviour
    {
        public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();

        public class ButtonClickedEvent
        {
            readonly List<Action> calls = new List<Action>();

            public void AddListener(Action call)
            {
                calls.Add(call);
            }

            public void Invoke()
            {
                calls.ForEach(call => call());
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// A load takes effect at the end of the frame.
    /// </summary>
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            int index = Engine.SceneIndex(sceneName);
            if (index < 0)
            {
                Console.WriteLine("scene " + sceneName + " is not built");
                return;
            }
            Engine.Load(index);
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.Load(sceneBuildIndex);
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem
    {
        public static EventSystem current { get; } = new EventSystem();

        public GameObject currentSelectedGameObject { get; set; }
    }
}
