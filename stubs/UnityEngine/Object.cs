// Stands in for the Unity engine: objects, their components and the scripts on them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
    }

    public class GameObject : Object
    {
        private readonly List<Component> components = new List<Component>();

        /// <summary>
        /// As in the engine, a new object joins the scene being loaded, with its Transform.
        /// </summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform { get; }

        public GameObject gameObject => this;

        internal IEnumerable<Component> Components => components;

        /// <summary>
        /// Matches the name exactly against every object of the scene, unlike Unity, which skips
        /// inactive objects and reads a '/' in the name as a path.
        /// </summary>
        public static GameObject Find(string name)
        {
            return Engine.objects.Find(o => o.name == name);
        }

        /// <summary>
        /// Adds the components that the type requires first, as the engine does.
        /// </summary>
        public Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (GetComponent(required.requiredComponent) == null)
                {
                    AddComponent(required.requiredComponent);
                }
            }

            // Creates the component with no Awake or OnEnable call, unlike Unity, which calls them
            // as it adds a script to an active object.
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            return components.Find(type.IsInstanceOfType);
        }

        public T GetComponent<T>()
        {
            return GetComponent(typeof(T)) is T component ? component : default;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public Component GetComponent(Type type)
        {
            return gameObject.GetComponent(type);
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }

        public void Translate(float x, float y, float z)
        {
            position = new Vector3(position.x + x, position.y + y, position.z + z);
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public readonly Type requiredComponent;

        public RequireComponent(Type requiredComponent)
        {
            this.requiredComponent = requiredComponent;
        }
    }
}
