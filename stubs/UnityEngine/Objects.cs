// Stand-in for Unity's object model: scene objects, their components and scripts, and the assets
// (textures, sprites, sounds) that Resources.Load hands out as blank placeholders.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>The name and the full type name, as Unity prints an object.</summary>
        public override string ToString() => name + " (" + GetType().FullName + ")";

        /// <summary>Clones a GameObject, with fresh copies of its components, into the scene.</summary>
        public static Object Instantiate(Object original)
        {
            var source = (GameObject)original;
            var copy = new GameObject(source.name) { tag = source.tag };
            copy.transform.position = source.transform.position;
            copy.SetActive(source.activeSelf);
            foreach (var component in source.components)
                if (!(component is Transform))
                    copy.Attach((Component)component.MemberwiseClone());
            return copy;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        /// <summary>A new object stands in the scene being played.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Player.scene.Add(this);
        }

        public T AddComponent<T>() where T : Component, new() => (T)Attach(new T());

        internal Component Attach(Component component)
        {
            component.gameObject = this;
            component.name = name;
            if (component is MonoBehaviour script)
                script.started = false;
            components.Add(component);
            return component;
        }

        public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

        public void SetActive(bool value) => activeSelf = value;

        public static GameObject FindGameObjectWithTag(string tag) => Player.scene.Find(o => o.activeSelf && o.tag == tag);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public Component GetComponent(Type type) => gameObject.GetComponent(type);

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    /// <summary>A script: the player calls its message methods (Start, Update, OnGUI, OnMouse...) by name.</summary>
    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine) => Player.StartCoroutine(this, routine);
    }

    public class Texture : Object
    {
        public int width, height;
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    public class Sprite : Object { }

    public class AudioClip : Object { }

    /// <summary>The pictures and sounds are not in the project: every path gives a blank placeholder.</summary>
    public static class Resources
    {
        public static Object Load(string path) => Load(path, path.StartsWith("Sounds/") ? typeof(AudioClip) : typeof(Texture2D));

        public static Object Load(string path, Type type)
        {
            var asset = type == typeof(Texture2D) ? new Texture2D(1, 1) : (Object)Activator.CreateInstance(type);
            asset.name = path.Substring(path.LastIndexOf('/') + 1);
            return asset;
        }
    }

    /// <summary>Plays by reporting the clip's name and the volume on the screen.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;

        public void Play() => Player.PlaySound(clip, volume);

        public void PlayOneShot(AudioClip clip) => Player.PlaySound(clip, volume);
    }

    public class GUIText : Behaviour
    {
        public string text = "";
    }

    /// <summary>A picture placed in screen fractions by its object's position.</summary>
    public class GUITexture : Behaviour
    {
        public Texture texture;
    }

    public class SpriteRenderer : Behaviour
    {
        public Sprite sprite;
    }

    public class Canvas : Behaviour { }

    public class Collider2D : Behaviour { }

    public class Collision2D { }

    /// <summary>The main camera: orthographic, size 5, at z = -10.</summary>
    public class Camera : Behaviour
    {
        public static Camera main { get; } = new Camera();

        public Vector3 ScreenToWorldPoint(Vector3 p) => new Vector3(
            (p.x / Screen.width * 2 - 1) * 5 * Screen.width / Screen.height, (p.y / Screen.height * 2 - 1) * 5, p.z - 10);

        internal Vector3 WorldToScreenPoint(Vector3 p) => new Vector3(
            (p.x * Screen.height / (5f * Screen.width) + 1) / 2 * Screen.width, (p.y / 5 + 1) / 2 * Screen.height, p.z + 10);
    }

    public class GUIStyle
    {
        public string name = "";
    }

    public class GUISkin : Object { }
}
