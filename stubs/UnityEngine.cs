// Stand-in for the Unity engine: only the members the actions and InputNavigator use, plus what a host
// needs to drive them (the folder behind persistentDataPath, the keys pressed this frame, the selectable
// below a field). The host calls a MonoBehaviour's Start and Update itself, as the engine does each frame.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using StbImageWriteSharp;

namespace UnityEngine
{
    public static class Application
    {
        private static string dataPath = Path.Combine(Path.GetTempPath(), "playmaker-actions");

        /// <summary>The last URL handed to the device's browser.</summary>
        public static string openedUrl;

        /// <summary>A writable folder on this machine, made if missing; a host may point it elsewhere.</summary>
        public static string persistentDataPath
        {
            get { Directory.CreateDirectory(dataPath); return dataPath; }
            set { dataPath = value; }
        }

        public static void OpenURL(string url)
        {
            openedUrl = url;
            Console.WriteLine("browser opens " + url);
        }
    }

    public class Texture { }

    public class Texture2D : Texture
    {
        private readonly int width, height;
        private readonly byte[] rgba;

        /// <summary>A blank (transparent) texture.</summary>
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
            rgba = new byte[width * height * 4];
        }

        public byte[] EncodeToPNG()
        {
            var png = new MemoryStream();
            new ImageWriter().WritePng(rgba, width, height, ColorComponents.RedGreenBlueAlpha, png);
            return png.ToArray();
        }
    }

    public class GameObject
    {
        private readonly List<Component> components = new List<Component>();

        public GameObject(string name) { this.name = name; }

        public string name { get; }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>The first component that is a T, of a derived class too; null if none.</summary>
        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class MonoBehaviour : Component { }

    public enum KeyCode { Tab }

    public static class Input
    {
        /// <summary>The keys the host marks as pressed this frame.</summary>
        public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

        public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour
    {
        public static EventSystem current { get; set; }

        public GameObject firstSelectedGameObject { get; set; }

        public GameObject currentSelectedGameObject { get; private set; }

        public void SetSelectedGameObject(GameObject selected, BaseEventData pointer) { currentSelectedGameObject = selected; }
    }

    public class BaseEventData
    {
        public BaseEventData(EventSystem eventSystem) { }
    }

    public class PointerEventData : BaseEventData
    {
        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.EventSystems;

    public class Selectable : MonoBehaviour
    {
        /// <summary>The selectable the host set below this one.</summary>
        public Selectable selectOnDown;

        public Selectable FindSelectableOnDown() { return selectOnDown; }
    }

    public class InputField : Selectable
    {
        /// <summary>Whether the field took the caret.</summary>
        public bool isFocused { get; private set; }

        public void OnPointerClick(PointerEventData eventData) { isFocused = true; }
    }
}
