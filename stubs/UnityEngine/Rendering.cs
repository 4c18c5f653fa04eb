// Stand-in for Unity's renderers, camera, screen and immediate GUI: nothing is drawn, the state is kept.
namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
		public Color color { get; set; } = new Color(1, 1, 1, 1);
	}

	public class Sprite : Object { }

	public class Texture2D : Object { }

	/// <summary>An orthographic camera.</summary>
	public class Camera : Behaviour
	{
		public float orthographicSize { get; set; } = 5;

		public static Camera main
		{
			get
			{
				foreach (GameObject o in Host.objects)
					if (o.activeInHierarchy && o.tag == "MainCamera" && o.GetComponent<Camera>() is Camera c && c.enabled) return c;
				return null;
			}
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 at = transform.position;
			float aspect = (float)Screen.width / Screen.height;
			return new Vector3(at.x + (position.x / Screen.width * 2 - 1) * orthographicSize * aspect,
			                   at.y + (position.y / Screen.height * 2 - 1) * orthographicSize, at.z + position.z);
		}

		public Vector3 ScreenToViewportPoint(Vector3 position)
		{
			return new Vector3(position.x / Screen.width, position.y / Screen.height, position.z);
		}
	}

	public static class Screen
	{
		/// <summary>
		/// Unity's Screen.width and height are read-only and follow the window; here they stay at
		/// 800 by 480 until Host.SetScreen changes them.
		/// </summary>
		public static int width { get; internal set; } = 800;
		public static int height { get; internal set; } = 480;
		public static int sleepTimeout { get; set; }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class GUI
	{
		public static void Label(Rect position, string text, GUIStyle style) { Host.labels.Add(text); }
	}

	public class GUIStyle
	{
		public int fontSize { get; set; }
		public GUIStyleState normal { get; set; } = new GUIStyleState();
	}

	public class GUIStyleState
	{
		public Color textColor { get; set; }
	}
}
