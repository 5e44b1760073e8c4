// Stand-in for the Unity engine's built-in components and assets: camera, 2D colliders, sprites, textures,
// animator, audio, UI text and button, and the inspector attributes. Nothing is drawn or heard; each
// component's ToString tells the host what it would show.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		public static Camera main => Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c);

		float unitsPerPixel => 2 * orthographicSize / Screen.height;

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			var c = transform.position;
			return new Vector3(Screen.width / 2f + (p.x - c.x) / unitsPerPixel, Screen.height / 2f + (p.y - c.y) / unitsPerPixel, p.z - c.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 s)
		{
			var c = transform.position;
			return new Vector3(c.x + (s.x - Screen.width / 2f) * unitsPerPixel, c.y + (s.y - Screen.height / 2f) * unitsPerPixel, c.z + s.z);
		}

		public Ray ScreenPointToRay(Vector3 s) => new Ray { origin = ScreenToWorldPoint(new Vector3(s.x, s.y)), direction = new Vector3(0, 0, 1) };
		public override string ToString() => "camera";
	}

	public abstract class Collider2D : Behaviour
	{
		public abstract Bounds bounds { get; }
		public override string ToString() => "collider " + (enabled ? "on" : "off");
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);

		public override Bounds bounds => new Bounds { center = transform.position, size = size };
	}

	public static class Physics2D
	{
		public static Collider2D[] OverlapPointAll(Vector2 point) => Engine.objects.Where(o => o.activeInHierarchy)
			.SelectMany(o => o.GetComponents<Collider2D>()).Where(c => c.enabled && c.bounds.Contains(point))
			.OrderBy(c => c.transform.position.z).ToArray();
	}

	public enum TextureFormat { RGBA32 }

	public class Texture2D : Object
	{
		public readonly int width, height;
		readonly Color[] pixels;

		public Texture2D(int width, int height, TextureFormat format = TextureFormat.RGBA32, bool mipChain = true)
		{
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
		}

		public Color GetPixel(int x, int y) => pixels[y * width + x];
		public Color[] GetPixels() => GetPixels(0, 0, width, height);
		public void SetPixels(Color[] colors) => SetPixels(0, 0, width, height, colors);
		public void Apply() { }

		public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight)
		{
			var block = new Color[Check(x, y, blockWidth, blockHeight)];
			for (int j = 0; j < blockHeight; j++)
				Array.Copy(pixels, (y + j) * width + x, block, j * blockWidth, blockWidth);
			return block;
		}

		public void SetPixels(int x, int y, int blockWidth, int blockHeight, Color[] colors)
		{
			Check(x, y, blockWidth, blockHeight);
			for (int j = 0; j < blockHeight; j++)
				Array.Copy(colors, j * blockWidth, pixels, (y + j) * width + x, blockWidth);
		}

		int Check(int x, int y, int blockWidth, int blockHeight)
		{
			if (x < 0 || y < 0 || blockWidth < 0 || blockHeight < 0 || x + blockWidth > width || y + blockHeight > height)
				throw new ArgumentException("Texture block is out of bounds");
			return blockWidth * blockHeight;
		}
	}

	public class Sprite : Object
	{
		public Texture2D texture { get; private set; }
		public Rect rect { get; private set; }

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit) => new Sprite { texture = texture, rect = rect };
	}

	public class SpriteRenderer : Behaviour
	{
		public Sprite sprite;

		public override string ToString() => "sprite " + (enabled ? "on" : "off");
	}

	public class Animator : Behaviour
	{
		readonly SortedDictionary<string, int> ints = new SortedDictionary<string, int>();

		public void SetInteger(string name, int value) => ints[name] = value;
		public int GetInteger(string name) => ints.TryGetValue(name, out int value) ? value : 0;
		public override string ToString() => "animator " + (enabled ? "on" : "off") + string.Concat(ints.Select(p => $" {p.Key}={p.Value}"));
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
		public override string ToString() => isPlaying ? "audio playing" : "audio";
	}

	public class HideInInspector : Attribute { }
}

namespace UnityEngine.Serialization
{
	public class FormerlySerializedAsAttribute : Attribute
	{
		public FormerlySerializedAsAttribute(string oldName) { }
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;

		public override string ToString() => $"text \"{text}\"";
	}

	public class Button : Behaviour
	{
		public bool interactable = true;

		public override string ToString() => interactable ? "button" : "button not interactable";
	}
}
