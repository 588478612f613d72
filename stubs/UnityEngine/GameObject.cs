// Stand-in for Unity's UnityEngine.GameObject: a new one joins the loaded scene with its own Transform.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal static readonly List<GameObject> loaded = new List<GameObject>();

        private readonly List<Component> components = new List<Component>();

        public Transform transform { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            loaded.Add(this);
        }

        /// <summary>
        /// Finds a root object by its path, "/Name".
        /// </summary>
        public static GameObject Find(string name)
        {
            return loaded.FirstOrDefault(obj => obj.transform.parent == null && "/" + obj.name == name);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            (component as MonoBehaviour)?.SendMessage("Awake");
            return component;
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }
    }
}
