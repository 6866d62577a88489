// Stand-in for the engine (UnityEngine), written for this project: the host side. Player.Step
// runs one frame the way the engine drives the scripts; the host gives keys and clicks here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Player
	{
		internal class Timer
		{
			public Object target;
			public string method;
			public IEnumerator routine;
			public double due;
			public int frame;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Timer> invokes = new List<Timer>(), routines = new List<Timer>(), destroys = new List<Timer>();
		internal static int frame;

		/// <summary>Runs one frame of dt seconds.</summary>
		public static void Step(float dt)
		{
			frame++;
			Time.deltaTime = dt * Time.timeScale;
			Time.now += Time.deltaTime;
			foreach (MonoBehaviour b in Behaviours())
				if (!b.started && b.enabled && !b.destroyed && b.gameObject.activeInHierarchy) { b.started = true; Call(b, "Start", new object[0]); }
			if (Time.timeScale != 0)
			{
				Each("FixedUpdate");
				Physics.Step(Time.deltaTime);
			}
			Each("Update");
			foreach (Timer t in Due(invokes)) Call((Component)t.target, t.method, new object[0]);
			foreach (Timer t in Due(routines)) Resume((MonoBehaviour)t.target, t.routine);
			GUI.drawn.Clear();
			Each("OnGUI");
			foreach (Timer t in Due(destroys)) if (t.target) t.target.Kill();
			Input.down.Clear();
			Input.up.Clear();
			GUI.click = null;
		}

		/// <summary>A click at screen point (x, y), seen by the GUI buttons of the next frame.</summary>
		public static void Click(float x, float y) { GUI.click = new Vector3(x, y, 0); }
		public static void KeyDown(KeyCode key) { Input.down.Add(key); }
		public static void KeyUp(KeyCode key) { Input.up.Add(key); }

		/// <summary>Empties the scene, time, input, GUI, audio, level and prefs records.</summary>
		public static void Reset()
		{
			foreach (GameObject o in objects.ToArray()) o.Kill();
			objects.Clear();
			invokes.Clear();
			routines.Clear();
			destroys.Clear();
			Physics.Reset();
			frame = 0;
			Time.now = 0;
			Time.deltaTime = 0;
			Time.timeScale = 1;
			Input.down.Clear();
			Input.up.Clear();
			Input.buttons.Clear();
			Input.axes.Clear();
			Input.acceleration = Vector3.zero;
			GUI.drawn.Clear();
			GUI.click = null;
			GUI.skin = null;
			GUI.depth = 0;
			AudioSource.played.Clear();
			AudioListener.volume = 1;
			Application.Reset();
			Handheld.indicatorStarted = false;
			PlayerPrefs.Reset();
		}

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> found = new List<MonoBehaviour>();
			foreach (GameObject o in objects.ToArray())
				foreach (Component c in o.components) if (c is MonoBehaviour b) found.Add(b);
			return found;
		}

		static void Each(string method)
		{
			foreach (MonoBehaviour b in Behaviours())
				if (b.started && b.enabled && !b.destroyed && b.gameObject.activeInHierarchy) Call(b, method, new object[0]);
		}

		// Due timers in order, each dropped before it runs; a timer cancelled meanwhile is skipped.
		static IEnumerable<Timer> Due(List<Timer> timers)
		{
			List<Timer> due = timers.FindAll(t => t.due <= Time.now + 1e-6 && t.frame < frame);
			due.Sort((a, b) => a.due.CompareTo(b.due));
			foreach (Timer t in due)
				if (timers.Remove(t) && !t.target.destroyed) yield return t;
		}

		internal static void Resume(MonoBehaviour owner, IEnumerator routine)
		{
			if (!routine.MoveNext()) return;
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			routines.Add(new Timer { target = owner, routine = routine, due = Time.now + (wait == null ? 0 : wait.seconds), frame = frame });
		}

		/// <summary>
		/// Calls a method found by name, public or private, as the engine does; a method with no
		/// parameters also takes a call that carries a value, and ignores the value.
		/// </summary>
		internal static bool Call(Component target, string name, object[] args)
		{
			for (Type t = target.GetType(); t != typeof(MonoBehaviour) && t != null; t = t.BaseType)
			{
				MethodInfo m = t.GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
				if (m == null || m.GetParameters().Length != args.Length && m.GetParameters().Length != 0) continue;
				try
				{
					if (m.Invoke(target, m.GetParameters().Length == 0 ? new object[0] : args) is IEnumerator routine) ((MonoBehaviour)target).StartCoroutine(routine);
				}
				catch (TargetInvocationException e)
				{
					ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				}
				return true;
			}
			return false;
		}
	}
}
