// A plain stand-in for the Unity engine: only the members that the scripts call.
global using Vector2 = System.Numerics.Vector2;
using System.Numerics;
using System.Reflection;

namespace UnityEngine;

public class GameObject {
    public string name;
    public bool activeSelf = true;
    public Transform transform = new();
    private List<MonoBehaviour> components = [];

    public GameObject(string name) {
        this.name = name;
    }

    public T AddComponent<T>() where T : MonoBehaviour, new() {
        T component = new T { gameObject = this };
        components.Add(component);
        // Awake is sent here even on an inactive object; Unity delays it until the object is first
        // activated.
        Send(component, "Awake");
        if (activeSelf)
            Send(component, "OnEnable");
        return component;
    }

    public T GetComponent<T>() where T : MonoBehaviour => components.OfType<T>().FirstOrDefault();

    public void SetActive(bool value) {
        if (activeSelf != value) {
            activeSelf = value;
            SendMessage(value ? "OnEnable" : "OnDisable");
        }
    }

    public void SendMessage(string methodName, object value = null) {
        foreach (MonoBehaviour component in components.ToArray())
            Send(component, methodName, value);
    }

    private static void Send(MonoBehaviour component, string methodName, object value = null) {
        MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        // A message with no receiver is skipped silently here; Unity's SendMessage by default logs
        // an error.
        method?.Invoke(component, method.GetParameters().Length == 0 ? null : [value]);
    }
}

public class MonoBehaviour {
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() where T : MonoBehaviour => gameObject.GetComponent<T>();
}

public class Transform {
    public Quaternion rotation = Quaternion.Identity;
    public Vector3 forward => Vector3.Transform(Vector3.UnitZ, rotation);
    public Vector3 right => Vector3.Transform(Vector3.UnitX, rotation);
    public Vector3 up => Vector3.Transform(Vector3.UnitY, rotation);

    // The old form: radians, about the axis through the object's own position.
    public void RotateAround(Vector3 axis, float angle) {
        rotation = Quaternion.CreateFromAxisAngle(Vector3.Normalize(axis), angle) * rotation;
    }
}

public static class Time {
    public static float deltaTime;
}
