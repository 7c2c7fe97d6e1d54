// Stand-in for Unity's UnityEvent and the Input System's InputActionReference.
using System;

namespace UnityEngine.Events
{
    public class UnityEvent<T>
    {
        Action<T> listeners;
        public void AddListener(Action<T> listener) => listeners += listener;
        public void Invoke(T value) => listeners?.Invoke(value);
    }
}

namespace UnityEngine.InputSystem
{
    public class InputActionReference : ScriptableObject { }
}
