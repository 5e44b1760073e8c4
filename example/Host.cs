// The host's part that Unity plays in a build: loads a scene, reads the player's moves from standard input,
// runs the frames, and prints what the scene shows at the start and at the end.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Host
{
	const float FrameTime = 1f / 30;
	static bool held;
	static Vector3 pointer;

	static void Main(string[] args)
	{
		if (args.Length != 1 || !Scenes.Names.Contains(args[0]))
		{
			Console.WriteLine("usage: dotnet run --project example -- " + string.Join("|", Scenes.Names) + " < moves.txt");
			return;
		}
		Load(args[0]);
		Dump();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) Play(line);
		Dump();
		foreach (var drawing in Engine.Objects.SelectMany(o => o.GetComponents<newColoring>()).ToArray())
			WritePicture(drawing.GetComponent<SpriteRenderer>().sprite.texture, drawing.name + ".ppm");
	}

	public static void Load(string scene)
	{
		Engine.loader = Scenes.Build;
		Engine.quit = held = false;
		Engine.LoadScene(scene);
	}

	// One line: one frame of 1/30 s, or S seconds of frames for "wait S".
	public static void Play(string line)
	{
		var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		int frames = 1;
		try
		{
			switch (w.FirstOrDefault())
			{
				case "down":
				case "move":
					pointer = new Vector3(Number(w[1]), Number(w[2]));
					held |= w[0] == "down";
					break;
				case "up":
					held = false;
					break;
				case "wait":
					frames = (int)Math.Round(Number(w[1]) / FrameTime);
					break;
				case "send":
					var target = GameObject.Find(w[1]);
					if (!target) Console.WriteLine("no active object " + w[1]);
					else target.SendMessage(w[2], w.Length > 3 ? w[3] : null);
					break;
				default:
					throw new FormatException();
			}
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
		{
			Console.WriteLine("can't read line: " + line + " (down X Y, move X Y, up, wait S, send OBJECT METHOD [ARG])");
			return;
		}
		for (int i = 0; i < frames && !Engine.quit; i++) Engine.Frame(held, pointer, FrameTime);
	}

	static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);

	public static void Dump()
	{
		Console.WriteLine("scene: " + SceneManager.GetActiveScene().name);
		Console.WriteLine("prefs: " + Engine.Prefs);
		foreach (var o in Engine.Objects.Where(o => !o.transform.parent)) Dump(o.transform, "");
	}

	static void Dump(Transform t, string indent)
	{
		var p = Camera.main ? Camera.main.WorldToScreenPoint(t.position) : t.position;
		var shows = t.gameObject.GetComponents<Behaviour>().Where(c => c is not MonoBehaviour);
		Console.WriteLine($"{indent}{t.name} {(t.gameObject.activeSelf ? "active" : "inactive")} ({p.x:0},{p.y:0}) {string.Join(", ", shows)}".TrimEnd());
		for (int i = 0; i < t.childCount; i++) Dump(t.GetChild(i), indent + "  ");
	}

	// What the screen would show: the texture over a white page, top row first.
	static void WritePicture(Texture2D texture, string path)
	{
		using var file = new BinaryWriter(File.Create(path));
		file.Write(System.Text.Encoding.ASCII.GetBytes($"P6 {texture.width} {texture.height} 255\n"));
		for (int y = texture.height - 1; y >= 0; y--)
			for (int x = 0; x < texture.width; x++)
			{
				var c = texture.GetPixel(x, y);
				foreach (float v in new[] { c.r, c.g, c.b }) file.Write((byte)Math.Round(255 * (v * c.a + 1 - c.a)));
			}
		Console.WriteLine("wrote " + path);
	}
}
