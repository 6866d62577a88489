// Stand-in for the engine (UnityEngine), written for this project: immediate-mode GUI calls are
// recorded for the frame instead of drawn; a button is pressed by the host's pending click.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width, height;
	}

	/// <summary>A blank placeholder of the given size.</summary>
	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class GUIStyle
	{
		public int fontSize;
		public float fixedWidth, fixedHeight;
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles = new GUIStyle[0];
		public GUIStyle horizontalSlider = new GUIStyle(), horizontalSliderThumb = new GUIStyle();
	}

	public static class GUI
	{
		/// <summary>One GUI call of the frame.</summary>
		public class Drawn
		{
			public string kind, text;
			public Rect rect;
			public Texture texture;
			public GUIStyle style;
			public override string ToString() { return kind + " " + rect + (texture != null ? " " + texture.name : "") + (string.IsNullOrEmpty(text) ? "" : " \"" + text + "\""); }
		}

		public static GUISkin skin;
		public static int depth;
		/// <summary>What OnGUI drew this frame, in call order.</summary>
		public static readonly List<Drawn> drawn = new List<Drawn>();
		internal static Vector3? click;

		public static void DrawTexture(Rect position, Texture image) { Record("DrawTexture", position, null, image, null); }
		public static void Label(Rect position, string text, GUIStyle style) { Record("Label", position, text, null, style); }
		public static bool Button(Rect position, string text) { return Button(position, text, null); }
		public static bool Button(Rect position, string text, GUIStyle style) { return Press(Record("Button", position, text, null, style)); }
		public static bool Button(Rect position, Texture image, GUIStyle style) { return Press(Record("Button", position, null, image, style)); }

		static Drawn Record(string kind, Rect rect, string text, Texture texture, GUIStyle style)
		{
			Drawn d = new Drawn { kind = kind, rect = rect, text = text, texture = texture, style = style };
			drawn.Add(d);
			return d;
		}

		// The first button under the click takes it.
		static bool Press(Drawn button)
		{
			if (!click.HasValue || !button.rect.Contains(click.Value)) return false;
			click = null;
			return true;
		}
	}
}
