// Stand-in for the Unity engine, which is not rebuilt here: no physics, rendering or sound.
using System.Reflection;
namespace UnityEngine
{
	public class GameObject
	{
		static List<GameObject> all = new();
		List<Component> parts = new();
		public string name, tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform;
		public GameObject(string name, params Type[] types)
		{
			this.name = name;
			all.Add(this);
			transform = AddComponent<Transform>();
			foreach (var type in types) AddComponent(type);
		}
		public static GameObject Find(string name) => all.LastOrDefault(g => g.activeSelf && g.name == name);
		public T GetComponent<T>() => parts.OfType<T>().FirstOrDefault();
		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		Component AddComponent(Type type)
		{
			var part = (Component)Activator.CreateInstance(type);
			part.gameObject = this;
			parts.Add(part);
			Call(part, "Awake");
			return part;
		}
		public void SetActive(bool value) => activeSelf = value;
		/// <summary>
		/// Here every component is tried, and a method name no component declares is skipped
		/// silently, unlike Unity, whose SendMessage tries only scripts and by default logs an
		/// error when nothing receives the message.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (var part in parts) Call(part, methodName, value);
		}
		static void Call(object target, string methodName, params object[] args) =>
			target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(target, args);
		public static void Frame(float deltaTime)
		{
			List<MonoBehaviour> Scripts() => all.Where(g => g.activeSelf).SelectMany(g => g.parts).OfType<MonoBehaviour>().Where(m => m.enabled).ToList();
			foreach (var script in Scripts().Where(m => !m.started))
			{
				script.started = true;
				Call(script, "Start");
			}
			MonoBehaviour.time += deltaTime;
			foreach (var due in MonoBehaviour.invokes.Where(i => i.at <= MonoBehaviour.time).OrderBy(i => i.at).ToList())
			{
				MonoBehaviour.invokes.Remove(due);
				Call(due.script, due.methodName);
			}
			foreach (var script in Scripts()) Call(script, "Update");
		}
	}
	public class Component
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}
	public class Transform : Component { }
	public class Collider : Component { }
	public class Rigidbody : Component
	{
		public RigidbodyConstraints constraints;
	}
	public class Behaviour : Component
	{
		public bool enabled = true;
	}
	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
		public void Pause() => isPlaying = false;
	}
	public class Animation : Behaviour
	{
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
	}
	public class MonoBehaviour : Behaviour
	{
		internal static float time;
		internal static List<(float at, MonoBehaviour script, string methodName)> invokes = new();
		internal bool started;
		public void Invoke(string methodName, float time) => invokes.Add((MonoBehaviour.time + time, this, methodName));
	}
	/// <summary>
	/// Flags here run from 1 to 32 with FreezeAll at 63, unlike Unity, where FreezePositionX is 2,
	/// FreezeAll is 126 and FreezePosition and FreezeRotation also exist.
	/// </summary>
	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0,
		FreezePositionX = 1,
		FreezePositionY = 2,
		FreezePositionZ = 4,
		FreezeRotationX = 8,
		FreezeRotationY = 16,
		FreezeRotationZ = 32,
		FreezeAll = 63
	}
}
