// A plain stand-in for the Unity engine, which these machines lack and which is not rebuilt: only the
// members that src/ calls, plus the few fields that example/Program.cs, playing the engine, sets or reads.
namespace UnityEngine
{
    /// <summary>
    /// Application.Quit in Unity closes the running player; this stub only raises the quit flag,
    /// which Program.cs checks to stop reading input and running frames.
    /// </summary>
    public class SerializeField : Attribute { }

    public enum KeyCode { Escape, Pause, Space }

    public enum CursorLockMode { None, Confined }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static bool operator ==(Vector3 a, Vector3 b) => a.x == b.x && a.y == b.y && a.z == b.z;
        public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b + a * -1) * Math.Clamp(t, 0, 1);
        public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
    }

    public struct Quaternion
    {
        /// <summary>
        /// Unlike Unity's Quaternion, which holds x, y, z and w, this stub keeps only Euler angles,
        /// and LookRotation fills in just the yaw around y from forward's x and z, so a tilted
        /// forward gives no pitch; for example, forward (1, 0, 1) gives 45.
        /// </summary>
        public Vector3 eulerAngles;

        public static Quaternion LookRotation(Vector3 forward) =>
            new Quaternion { eulerAngles = Vector3.up * ((MathF.Atan2(forward.x, forward.z) * 180 / MathF.PI + 360) % 360) };
    }

    public static class Mathf
    {
        public static float Abs(float f) => Math.Abs(f);
        public static float MoveTowardsAngle(float current, float target, float maxDelta) =>
            current + Math.Clamp(((target - current) % 360 + 540) % 360 - 180, -maxDelta, maxDelta);
    }

    public static class Time
    {
        public static float deltaTime, time, timeScale = 1;
    }

    public static class Input
    {
        public static List<string> held = new(), down = new();

        public static bool GetKeyDown(KeyCode key) => down.Contains(key.ToString());
        public static bool GetButtonDown(string buttonName) => down.Contains(buttonName);
        public static float GetAxisRaw(string axisName) =>
            axisName == "Horizontal" ? Held("D") - Held("A") : Held("W") - Held("S");
        private static int Held(string key) => held.Contains(key) ? 1 : 0;
    }

    public static class Cursor
    {
        public static bool visible = true;
        public static CursorLockMode lockState;
    }

    public static class Application
    {
        public static bool quit;
        public static void Quit() => quit = true;
    }

    public class GameObject
    {
        public static List<GameObject> scene = new();
        public string name, tag;
        public bool activeSelf = true;
        public Transform transform;
        public List<Component> components = new();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public static GameObject Find(string name) => scene.FirstOrDefault(o => o.activeSelf && o.name == name);
        public static GameObject FindGameObjectWithTag(string tag) => scene.FirstOrDefault(o => o.activeSelf && o.tag == tag);
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector3 position, eulerAngles;
    }

    public class MonoBehaviour : Component
    {
        public static List<(MonoBehaviour script, string method, float time)> invokes = new();
        public void Invoke(string methodName, float time) => invokes.Add((this, methodName, Time.time + time));
    }

    public class Animator : Component
    {
        public string state;
        public void CrossFade(string stateName, float transitionDuration) => state = stateName;
    }

    public class CharacterController : Component
    {
        public void Move(Vector3 motion)
        {
            var p = transform.position + motion;
            transform.position = new Vector3(p.x, Math.Max(p.y, 0), p.z); // the ground is y = 0
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string loading;
        public static void LoadScene(string sceneName) => loading = sceneName;
    }
}
