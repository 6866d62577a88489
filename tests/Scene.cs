using System;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine's state is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene on the engine stand-in, a 1280x720 screen, and the
/// scripts' statics as a fresh game has them; it then makes objects, adds scripts and runs frames.
/// </summary>
public abstract class Scene
{
	protected readonly GUISkin skin = new GUISkin { customStyles = new GUIStyle[19] };
	/// <summary>The length of a frame: 50 frames a second unless a test sets another rate.</summary>
	protected static float step;

	protected Scene()
	{
		Player.Reset();
		step = 0.02f;
		Screen.width = 1280;
		Screen.height = 720;
		for (int i = 0; i < 19; i++) skin.customStyles[i] = new GUIStyle();
		foreach (Type t in typeof(Menu).Assembly.GetTypes())
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!f.IsLiteral && !f.IsInitOnly && !t.Name.Contains("<")) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
	}

	protected static GameObject Obj(float x = 0, float y = 0, float z = 0, string tag = "Untagged")
	{
		GameObject o = new GameObject { tag = tag };
		o.transform.position = new Vector3(x, y, z);
		return o;
	}

	protected static Transform At(float x, float y = 0, float z = 0) { return Obj(x, y, z).transform; }

	/// <summary>A character: the script with an Animator, a Rigidbody and an AudioSource beside it.</summary>
	protected static T Body<T>() where T : Component { return (T)Body(typeof(T)); }

	protected static Component Body(Type type)
	{
		GameObject o = Obj();
		o.AddComponent<Animator>();
		o.AddComponent<Rigidbody>();
		o.AddComponent<AudioSource>();
		return o.GetComponent(type) ?? (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(o, null);
	}

	/// <summary>
	/// Sets each empty inspector field as a scene would: a new object for a GameObject, a waypoint
	/// 2 units further along x for a Transform, a blank texture, the skin, a clip named after the
	/// field, and a new character holding any other component (a script among them, filled in turn).
	/// </summary>
	protected T Fill<T>(T script) where T : Component
	{
		float x = 0;
		foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			Type t = f.FieldType;
			object v = null;
			if (f.GetValue(script) != null) continue;
			if (t == typeof(GameObject)) v = Obj();
			else if (t == typeof(Transform)) v = At(x += 2);
			else if (typeof(Texture).IsAssignableFrom(t)) v = new Texture2D(8, 8) { name = f.Name };
			else if (t == typeof(GUISkin)) v = skin;
			else if (t == typeof(AudioClip)) v = new AudioClip(f.Name);
			else if (typeof(Component).IsAssignableFrom(t))
			{
				Component c = Body(t);
				v = c is MonoBehaviour ? Fill(c) : c;
			}
			if (v != null) f.SetValue(script, v);
		}
		return script;
	}

	protected static bool Anim(Component c, string name) { return c.GetComponent<Animator>().GetBool(name); }

	protected static void Frame() { Player.Step(step); }

	/// <summary>Runs frames until the condition holds, failing after the given seconds.</summary>
	protected static void RunUntil(Func<bool> done, float seconds = 30)
	{
		for (float t = 0; !done(); t += step)
		{
			Assert.True(t < seconds, "timed out");
			Frame();
		}
	}

	protected static void Run(float seconds) { for (int i = (int)Math.Round(seconds / step); i > 0; i--) Frame(); }

	protected static bool Played(AudioClip clip) { return AudioSource.played.Contains(clip); }

	/// <summary>The button drawn last frame with customStyles[style], or null.</summary>
	protected GUI.Drawn Button(int style) { return GUI.drawn.FindLast(d => d.kind == "Button" && d.style == skin.customStyles[style]); }

	/// <summary>Clicks the centre of that button, as a player would, runs the frame that takes it and one more.</summary>
	protected void Press(int style) { Click(Button(style)); }

	protected static void Click(GUI.Drawn button)
	{
		Assert.NotNull(button);
		Player.Click(button.rect.x + button.rect.width / 2, button.rect.y + button.rect.height / 2);
		Frame();
		Frame();
	}
}
