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
        public ButtonClickedEvent onClick { get; }

        public Button()
        {
            onClick = new ButtonClickedEvent { button = this };
        }

        public class ButtonClickedEvent
        {
            readonly List<Action> calls = new List<Action>();
            internal Button button;

            public void AddListener(Action call)
            {
                calls.Add(call);
            }

            /// <summary>
            /// As in Unity, a listener's exception is printed, the listeners after it are skipped and play goes on.
            /// </summary>
            public void Invoke()
            {
                try
                {
                    calls.ForEach(call => call());
                }
                catch (Exception e)
                {
                    Engine.Report(e.TargetSite.DeclaringType.Name + "." + e.TargetSite.Name + " clicked on " + button.gameObject.name, e);
                }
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
