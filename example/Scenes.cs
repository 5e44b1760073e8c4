// Builds each scene in code, as its scene file would lay it out, with blank placeholder art.
// Positions are world units: screen pixel = 640 + 100 x, 360 + 100 y.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	public static readonly string[] Names = { "coloring", "basketball", "pool", "bathroom", "levelSelect" };

	public static void Build(string scene)
	{
		var camera = Make("Main Camera", 0, 0);
		camera.transform.position = new Vector3(0, 0, -10);
		camera.AddComponent<Camera>().orthographicSize = 3.6f;
		switch (scene)
		{
			case "coloring": Coloring(); break;
			case "basketball": Basketball(); break;
			case "pool": Pool(); break;
			case "bathroom": Bathroom(); break;
			case "levelSelect": LevelSelect(); break;
		}
	}

	static GameObject Make(string name, float x, float y, GameObject parent = null, bool active = true)
	{
		var o = new GameObject(name);
		if (parent) o.transform.parent = parent.transform;
		o.transform.localPosition = new Vector3(x, y);
		o.SetActive(active);
		return o;
	}

	static GameObject Tappable(string name, float x, float y, GameObject parent = null, float size = 0.8f)
	{
		var o = Make(name, x, y, parent);
		o.AddComponent<BoxCollider2D>().size = new Vector2(size, size);
		return o;
	}

	static Texture2D Paint(int size, Func<int, int, Color> pixel)
	{
		var texture = new Texture2D(size, size);
		texture.SetPixels(Enumerable.Range(0, size * size).Select(i => pixel(i % size, i / size)).ToArray());
		return texture;
	}

	static void Art(GameObject o, Texture2D texture, bool shown = true)
	{
		var renderer = o.AddComponent<SpriteRenderer>();
		renderer.sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f), 100);
		renderer.enabled = shown;
	}

	static void Art(GameObject o, bool shown = true) => Art(o, Paint(8, (x, y) => Color.white), shown);

	static void Coloring()
	{
		var drawing = Tappable("drawing", 0, 0, null, 2.56f);
		Art(drawing, Paint(256, (x, y) => x % 255 == 0 || y % 255 == 0 ? Color.black : Color.white));
		var coloring = drawing.AddComponent<newColoring>();
		coloring.workOn = newColoring.WORK_ON.DRAG;
		coloring.thisItemSelected = true;
		coloring.fillColor = Color.white;
		coloring.brushTexture = Paint(40, (x, y) => (x - 19.5f) * (x - 19.5f) + (y - 19.5f) * (y - 19.5f) <= 400 ? Color.white : Color.clear);
		var colors = new[] { Color.red, Color.green, Color.blue };
		for (int i = 0; i < 3; i++)
		{
			var swatch = Tappable("swatch" + i, 5, 2 - i);
			swatch.AddComponent<AudioSource>();
			swatch.AddComponent<colorSelect>().c = colors[i];
		}
		var dialog = Make("dialog", -5, 2);
		Tappable("close", 0, 0, dialog).AddComponent<dialogclose>().dialog = dialog;
		Tappable("quit", -5, -3).AddComponent<quit>();
	}

	static void Basketball()
	{
		var root = Make("basketball", 0, 0);
		root.AddComponent<Animator>();
		var balls = Make("balls", 0, 0, root);
		var netBalls = Make("netBalls", 0, 0, root, false);
		var hint = Make("ballHint", -5, -1.5f, root);
		var stars = Make("stars", 0, 2.5f, root, false);
		var done = Tappable("done", 0, -1, root);
		done.GetComponent<Collider2D>().enabled = false;
		done.AddComponent<Animator>().enabled = false;
		done.AddComponent<AudioSource>();
		done.AddComponent<BBChangeOther>().next = netBalls;
		for (int i = 0; i < 12; i++)
		{
			bool net = i >= 6;
			float x = -5 + 2 * (i % 6);
			var match = Tappable((net ? "net" : "match") + i % 6, x, 1.5f, net ? netBalls : balls);
			Art(match, !net);
			var ball = Tappable((net ? "netBall" : "ball") + i % 6, x, -2.5f, net ? netBalls : balls);
			Art(ball);
			ball.AddComponent<AudioSource>();
			var drag = ball.AddComponent<BBdragBall>();
			drag.matchBall = match;
			drag.hand = hint;
			drag.stars = stars;
			drag.done = done;
			drag.net = net;
		}
		var items = Make("items", 0, 0, root);
		for (int i = 0; i < 3; i++)
		{
			var item = Tappable("item" + i, -5 + 1.5f * i, 3, items);
			item.AddComponent<Animator>().enabled = false;
			item.AddComponent<AudioSource>();
			item.AddComponent<BBmatchBall>().hand = Make("hint", 0, -0.5f, item);
		}
		Make("AdMob", 0, 0).AddComponent<GoogleMobileAdsDemoScript>();
	}

	static void Pool()
	{
		var root = Make("pool", 0, 0);
		root.AddComponent<Animator>();
		root.AddComponent<StopMainAnim>();
		var states = root.AddComponent<SallAnimChange>();
		states.all = root;
		states.state = 1;
		var objects = Make("objects", 0, 0, root);
		var hint = Make("objectHint", -6, 2.3f, root);
		for (int i = 0; i < 6; i++)
		{
			var o = Tappable("object" + i, -5.5f + i, 3, objects);
			o.AddComponent<Animator>().enabled = false;
			o.AddComponent<AudioSource>();
			o.AddComponent<ColObj>().hand = hint;
		}
		var panel = Make("cleanPanel", 0, 0, root);
		var stars = Make("stars", 0, 2, root, false);
		var done = Make("done", 0, 0, root, false);
		done.AddComponent<LevelComplete>().completeCoins = 10;
		var items = Make("items", 0, 0, panel);
		var places = Make("places", 0, 0, panel);
		for (int i = 0; i < 5; i++)
		{
			var item = Tappable("item" + i, -5 + i, -3, items);
			var drag = item.AddComponent<SmatchObj>();
			drag.x = -5 + i;
			drag.y = -3;
			var place = Tappable("place" + i, -5 + i, -1, places).AddComponent<SplacedObj>();
			place.matched = item;
			place.stars = stars;
			place.done = done;
		}
		var tube = Make("vacuumTube", 5, -1.5f, root);
		tube.AddComponent<Animator>().enabled = false;
		var vacuum = Tappable("vacuum", 5, -3, root);
		vacuum.AddComponent<AudioSource>();
		vacuum.AddComponent<SvaccumClean>().other = tube;

		var view = Make("poolView", 0, 0, root);
		var umbrellaPanel = Make("umbrellaPanel", 0, 0, root, false);
		var toUmbrella = Tappable("toUmbrella", 5, 3, Make("buttons", 0, 0, view));
		toUmbrella.AddComponent<AudioSource>();
		toUmbrella.AddComponent<SnextOpen>().next = umbrellaPanel;
		var water = Make("water", 2, 0, view);
		water.AddComponent<Animator>();
		for (int i = 0; i < 6; i++) Make("water" + i, 0, 0, water, i != 2);
		water.transform.GetChild(5).gameObject.AddComponent<Animator>().enabled = false;
		water.AddComponent<SetPoolPrefs>();
		var spot = Make("umbrellaSpot", 2, 1, view);
		for (int i = 0; i < 3; i++) Make("umbrella" + i, 0, 0, spot);
		spot.AddComponent<PsetUmb>();

		var umbrellas = Make("umbrellas", 0, 1, umbrellaPanel);
		for (int i = 0; i < 3; i++)
		{
			Make("umbrella" + i, 0, 0, umbrellas, i == 0);
			var button = Make("umbrellaButton" + i, -2 + 2 * i, -2, umbrellaPanel);
			button.AddComponent<AudioSource>();
			var choose = button.AddComponent<SsetUmberella>();
			choose.all = umbrellas;
			choose.index = i;
		}
		var finish = Tappable("finish", 5, 3, Make("step", 0, 0, Make("steps", 0, 0, umbrellaPanel)));
		finish.AddComponent<AudioSource>();
		var last = finish.AddComponent<SnextOpen>();
		last.next = view;
		last.isLast = last.check = true;
	}

	static void Bathroom()
	{
		var root = Make("bathroom", 0, 0);
		root.AddComponent<Animator>().enabled = false;
		var pipe = Tappable("pipe", -3, -1, root, 1);
		Art(pipe);
		var drag = pipe.AddComponent<BmovePipe>();
		drag.x = -3;
		drag.y = -1;
		var remove = root.AddComponent<BAllremove>();
		remove.all = root;
		remove.pipe = pipe;
	}

	static void LevelSelect()
	{
		var coins = Make("coins", -5, 3).AddComponent<Text>();
		coins.gameObject.AddComponent<LevelSelectPrefs>();
		var level = Make("level2", 0, 0);
		level.AddComponent<Button>().interactable = false;
		var noCoins = Make("noCoins", 0, 0, null, false);
		var noCoinsClose = Make("noCoinsClose", 1, 1, noCoins);
		noCoinsClose.AddComponent<AudioSource>();
		noCoinsClose.AddComponent<LevelcloseDialouge>();
		var padlock = Make("lock", 0, 0, level);
		padlock.AddComponent<AudioSource>();
		var price = Make("price", 0, -0.5f, padlock).AddComponent<Text>();
		price.text = "30";
		var check = padlock.AddComponent<CheckCoins>();
		check.coins = price;
		check.mainText = coins;
		check.dialouge = noCoins;
		check.text = price.gameObject;
		check.image = Make("lockIcon", 0, 0, padlock);
		check.pref = "level2";
		var info = Make("info", 0, -2);
		var infoClose = Make("infoClose", 1, 1, info);
		infoClose.AddComponent<AudioSource>();
		infoClose.AddComponent<LevelCloseDialouge1>();
		for (int i = 1; i <= 5; i++) Make("page" + i, 0, 0, info, i > 3);
		Make("analytics", 0, 0).AddComponent<LogEvent>();
		Make("AppLovin", 0, 0).AddComponent<Lovin>();
	}
}
