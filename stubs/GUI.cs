// Stand-in for Unity's immediate-mode GUI (UnityEngine.GUI): nothing is rendered. Each control is
// recorded with its screen rect for the host, and the host's tap goes to the first button, toggle
// or slider drawn under it.
namespace UnityEngine
{
	public record Control(string Kind, string Style, Rect Rect, string Text);

	public static class GUI
	{
		public static GUISkin skin;
		public static Matrix4x4 matrix = Matrix4x4.identity;

		static Vector2 offset;
		static Rect? clip;

		public static void Box(Rect position, string text, GUIStyle style) => Draw("Box", position, text, style, false);

		public static void Label(Rect position, string text, GUIStyle style) => Draw("Label", position, text, style, false);

		public static bool Button(Rect position, string text, GUIStyle style) => Draw("Button", position, text, style, true) != null;

		public static bool Button(Rect position, string text) => Button(position, text, new GUIStyle { name = "button" });

		public static bool Toggle(Rect position, bool value, string text, GUIStyle style) => Draw("Toggle", position, text, style, true) != null ? !value : value;

		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
		{
			Vector2? tap = Draw("Slider", position, value.ToString("0.00"), new GUIStyle { name = "horizontalslider" }, true);
			return tap == null ? value : leftValue + tap.Value.x * (rightValue - leftValue);
		}

		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
		{
			clip = position;
			offset = new Vector2(position.x - scrollPosition.x, position.y - scrollPosition.y);
			return scrollPosition;
		}

		public static void EndScrollView()
		{
			clip = null;
			offset = Vector2.zero;
		}

		internal static void Reset()
		{
			matrix = Matrix4x4.identity;
			EndScrollView();
		}

		// Records the control; when it takes the tap, returns where, as fractions of its width and height.
		static Vector2? Draw(string kind, Rect r, string text, GUIStyle style, bool interactive)
		{
			r.x += offset.x;
			r.y += offset.y;
			if (clip is Rect c)
			{
				float left = System.Math.Max(r.x, c.x), top = System.Math.Max(r.y, c.y);
				r = new Rect(left, top, System.Math.Min(r.x + r.width, c.x + c.width) - left, System.Math.Min(r.y + r.height, c.y + c.height) - top);
				if (r.width <= 0 || r.height <= 0)
					return null;
			}
			Vector3 a = matrix.MultiplyPoint(new Vector3(r.x, r.y, 0)), b = matrix.MultiplyPoint(new Vector3(r.x + r.width, r.y + r.height, 0));
			Rect screen = new Rect(a.x, a.y, b.x - a.x, b.y - a.y);
			Player.Drawn.Add(new Control(kind, style?.name, screen, text));
			if (!interactive || Player.Tap is not Vector2 tap || !screen.Contains(tap))
				return null;
			Player.Tap = null;
			return new Vector2((tap.x - screen.x) / screen.width, (tap.y - screen.y) / screen.height);
		}
	}
}
