// Stand-in for the Unity engine's immediate-mode GUI and rendering types: GUI, Graphics,
// GUIUtility, the GUI skin, textures, materials, renderers and the camera. Nothing is rendered;
// each texture drawn is recorded for the host, and a button takes a finger lifted inside it.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI
	{
		/// <summary>Scripts get input in the order of their depth, lowest first.</summary>
		public static int depth;
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static GUISkin skin = new GUISkin();
		public static bool enabled = true;
		internal static List<Vector2> lifts = new List<Vector2>();

		public static void DrawTexture(Rect position, Texture image) { Host.Draw(image, position); }
		public static void DrawTextureWithTexCoords(Rect position, Texture image, Rect texCoords) { Host.Draw(image, position, texCoords); }

		/// <summary>True in the frame a finger lifts inside it, for the first enabled button that takes that lift only.</summary>
		public static bool Button(Rect position, string text)
		{
			if (!enabled) return false;
			int i = lifts.FindIndex(position.Contains);
			if (i < 0) return false;
			lifts.RemoveAt(i);
			return true;
		}
	}

	public static class Graphics
	{
		public static void DrawTexture(Rect screenRect, Texture texture) { Host.Draw(texture, screenRect); }
		public static void DrawTexture(Rect screenRect, Texture texture, Rect sourceRect, int leftBorder, int rightBorder, int topBorder, int bottomBorder)
		{
			Host.Draw(texture, screenRect);
		}
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
		{
			GUI.matrix = new Matrix4x4 { angle = GUI.matrix.angle + angle, pivot = pivotPoint };
		}
	}

	public class GUISkin
	{
		public GUIStyle button = new GUIStyle();
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState(), focused = new GUIStyleState(), hover = new GUIStyleState(), active = new GUIStyleState();
	}

	public class GUIStyleState
	{
		public Texture2D background = new Texture2D(1, 1) { name = "button" };
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public enum TextureFormat { ARGB32 }

	/// <summary>A blank texture of a given size.</summary>
	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height) { }
		public void SetPixel(int x, int y, Color color) { }
		public void Apply() { }
	}

	public class Material : Object
	{
		public Dictionary<string, float> floats = new Dictionary<string, float>();
		public void SetFloat(string propertyName, float value) { floats[propertyName] = value; }
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Camera : Behaviour { }
}
