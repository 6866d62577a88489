// Stand-in for the engine (UnityEngine), written for this project from what its scripts call and
// from ../../../shared/ENGINE.md; it is not the engine's code. Objects, components and transforms.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		/// <summary>
		/// Every object has its own plain field here, so a component's name is separate from its
		/// GameObject's, unlike Unity, where a component's name is that of its GameObject.
		/// </summary>
		public string name;
		internal bool destroyed;

		static bool Gone(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		// A destroyed object compares equal to null, as the scripts expect.
		public static bool operator ==(Object a, Object b) { return Gone(a) || Gone(b) ? Gone(a) && Gone(b) : ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !Gone(o); }
		public override bool Equals(object o) { return o == null ? Gone(this) : o is Object other && this == other; }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static void Destroy(Object obj, float t = 0)
		{
			if (obj) Player.destroys.Add(new Player.Timer { target = obj, due = Time.now + t, frame = -1 });
		}

		/// <summary>Copies a GameObject (or a Transform's object) with copies of its components.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original is Component c ? c.gameObject : (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.SetActive(source.activeSelf);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			// Only the object's own components are copied, not its child objects, while Unity's
			// Instantiate copies the whole hierarchy below it.
			foreach (Component part in source.components)
				if (!(part is Transform) && !part.destroyed) copy.Attach(part.Copy());
			return original is Transform ? copy.transform : copy;
		}

		internal virtual void Kill() { destroyed = true; }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		bool active = true;

		public GameObject(string name = "GameObject")
		{
			this.name = name;
			Attach(new Transform());
			Player.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return (Transform)components[0]; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		/// <summary>
		/// Only the flag changes here; Unity also calls OnEnable or OnDisable on the object's
		/// behaviours.
		/// </summary>
		public void SetActive(bool value) { active = value; }

		public T AddComponent<T>() where T : Component, new() { return (T)Attach(new T()); }
		internal Component Attach(Component part) { part.gameObject = this; components.Add(part); return part; }
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public Component GetComponent(Type type) { return components.Find(c => !c.destroyed && type.IsInstanceOfType(c)); }

		public void SendMessage(string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver) { SendMessage(methodName, null, options); }
		// An inactive object receives no message.
		internal void SendMessage(string methodName, object arg, SendMessageOptions options)
		{
			if (!activeInHierarchy) return;
			bool received = false;
			foreach (Component part in components.ToArray())
				if (part is MonoBehaviour && !part.destroyed) received |= Player.Call(part, methodName, arg == null ? new object[0] : new[] { arg });
			if (!received && options == SendMessageOptions.RequireReceiver) Debug.Log("SendMessage " + methodName + " has no receiver!");
		}

		// Only active objects are found, as the engine does.
		public static GameObject FindWithTag(string tag) { GameObject[] found = FindGameObjectsWithTag(tag); return found.Length > 0 ? found[0] : null; }
		/// <summary>
		/// A tag that is not defined gives an empty array here (and null from FindWithTag), unlike
		/// Unity, which throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag) { return Player.objects.FindAll(o => o.tag == tag && o.activeInHierarchy).ToArray(); }

		internal override void Kill()
		{
			base.Kill();
			foreach (Component part in components) part.Kill();
			foreach (GameObject o in Player.objects.ToArray())
				if (!o.destroyed && ReferenceEquals(o.transform.parent, transform)) o.Kill();
			Player.objects.Remove(this);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public void SendMessage(string methodName, SendMessageOptions options) { gameObject.SendMessage(methodName, options); }

		/// <summary>The object first, then each parent; a method with one parameter gets arg, one with none ignores it.</summary>
		public void SendMessageUpwards(string methodName, object arg, SendMessageOptions options)
		{
			for (Transform t = transform; t != null; t = t.parent) t.gameObject.SendMessage(methodName, arg, options);
		}

		internal virtual Component Copy() { return (Component)MemberwiseClone(); }
	}

	public class Behaviour : Component
	{
		bool on = true;
		/// <summary>Setting it on a destroyed behaviour throws, as the engine does.</summary>
		public bool enabled { get { return on; } set { if (destroyed) throw new InvalidOperationException(GetType().Name + " has been destroyed"); on = value; } }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void Invoke(string methodName, float time) { Player.invokes.Add(new Player.Timer { target = this, method = methodName, due = Time.now + time, frame = Player.frame }); }
		public void CancelInvoke(string methodName) { Player.invokes.RemoveAll(t => ReferenceEquals(t.target, this) && t.method == methodName); }
		/// <summary>Runs to the first yield at once; the player loop resumes it when its wait is over.</summary>
		public void StartCoroutine(IEnumerator routine) { Player.Resume(this, routine); }
		public static void print(object message) { Debug.Log(message); }

		internal override Component Copy() { MonoBehaviour copy = (MonoBehaviour)base.Copy(); copy.started = false; return copy; }
	}

	public class Transform : Component
	{
		Transform up;
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

		/// <summary>Set by the host; the child keeps its place in the world.</summary>
		public Transform parent
		{
			get { return up; }
			set { Vector3 p = position; Quaternion r = rotation; up = value; position = p; rotation = r; }
		}
		public Vector3 position
		{
			get { return up == null ? localPosition : up.position + up.rotation * localPosition; }
			set { localPosition = up == null ? value : Quaternion.Inverse(up.rotation) * (value - up.position); }
		}
		public Quaternion rotation
		{
			get { return up == null ? localRotation : up.rotation * localRotation; }
			set { localRotation = up == null ? value : Quaternion.Inverse(up.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value.x, value.y, value.z); } }

		public void Rotate(float x, float y, float z) { localRotation *= Quaternion.Euler(x, y, z); }
		public void LookAt(Vector3 worldPosition) { rotation = Quaternion.LookRotation(worldPosition - position); }
		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }
		public Vector3 TransformDirection(float x, float y, float z) { return rotation * new Vector3(x, y, z); }
	}
}
