// A plain stand-in for the Unity engine, which cannot be had here: only the members that the
// scripts under src/Features and examples/Host call. In a Unity project the real engine is used.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        private bool _destroyed;

        /// <summary>
        /// Here destruction takes effect at once, so the object compares equal to null right after
        /// the call. Unity delays destruction until after the current Update loop.
        /// </summary>
        public static void Destroy(Object obj)
        {
            obj._destroyed = true;

            if (obj is GameObject gameObject)
            {
                foreach (var component in gameObject.components)
                    component._destroyed = true;
            }
        }

        // As in the engine, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a._destroyed;
            bool bNull = ReferenceEquals(b, null) || b._destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public override bool Equals(object other) => other is Object obj && this == obj;

        public override int GetHashCode() => base.GetHashCode();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Camera : Component
    {
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            Call(component, "Awake");
            return component;
        }

        /// <summary>
        /// Here a name that no component has is skipped silently. Unity's SendMessage by default
        /// logs an error when nothing receives it.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (var component in components.ToArray())
            {
                if (this == null)
                    return;

                Call(component, methodName);
            }
        }

        private static void Call(Component component, string methodName)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

            for (var type = component.GetType(); type != null; type = type.BaseType)
            {
                var method = type.GetMethod(methodName, flags, Type.EmptyTypes);
                if (method != null)
                {
                    method.Invoke(component, null);
                    return;
                }
            }
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class DefaultExecutionOrder : Attribute
    {
        public int order { get; }

        public DefaultExecutionOrder(int order)
        {
            this.order = order;
        }
    }
}

namespace UnityEngine.Events
{
    // Only so that the namespace exists for MiniStateMachine.cs's using.
    public class UnityEvent
    {
    }
}
