// Does Unity's part for Level 5: lays out its scene, calls Start, and acts on typed lines as the
// event system and player loop would, printing what a player would see.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Program {
	public static List<GameObject> scene;
	public static Level5 level;

	static GameObject Make(string name, float x, float y, float w, float h){
		var obj = new GameObject(name);
		obj.transform.position = new Vector3(x, y, 0);
		((RectTransform)obj.transform).rect = new Rect { width = w, height = h };
		scene.Add(obj);
		return obj;
	}

	// an arrow, or with swipe the bucket or a bag
	static Transform Part(string name, float x, float y, float alpha, bool swipe = false){
		var obj = Make(name, x, y, 80, 80);
		obj.AddComponent<CanvasGroup>().alpha = alpha;
		obj.AddComponent<AudioSource>();
		if(swipe) obj.AddComponent<SwipeObject>();
		return obj.transform;
	}

	static Animator Animated(string name, float x, float y, float w, float h){
		return Make(name, x, y, w, h).AddComponent<Animator>();
	}

	// the scene as Unity's editor lays it out, then Start
	public static void Load(){
		scene = new List<GameObject>();
		Application.loadedLevelName = "Level5";
		level = new GameObject("Level5").AddComponent<Level5>();
		level.Arrow1 = Part("Arrow1", 60, 140, 1);
		level.Arrow2 = Part("Arrow2", 410, 210, 0);
		level.Arrow3 = Part("Arrow3", 60, 390, 0);
		level.Arrow4 = Part("Arrow4", 610, 370, 0);
		level.Arrows = new[] { Part("Arrows0", 610, 520, 0) };
		level.Bucket = Part("bucket", 60, 50, 1, true);
		level.chick_ani = Animated("chick", 400, 100, 100, 100);
		level.chickHit = level.chick_ani.transform;
		level.water = Make("water", 520, 50, 40, 20);
		level.water_ani = Animated("saucer", 510, 40, 60, 20);
		level.bags = new[] { Part("bag1", 60, 300, 1, true), Part("bag2", 60, 450, 1, true) };
		level.bagPos = new Vector3[2];
		level.hit = new[] { Make("feeder1", 600, 300, 100, 60).transform, Make("feeder2", 600, 450, 100, 60).transform };
		level.feed_anim = new[] { Animated("pile1", 610, 320, 80, 30), Animated("pile2", 610, 470, 80, 30) };
		level.feed_obj = level.feed_anim.Select(a => a.gameObject).ToArray();
		level.hen_ani = new[] { Animated("hen1", 720, 300, 80, 100), Animated("hen2", 720, 450, 80, 100) };
		level.popup = Make("popup", 300, 250, 200, 100);
		foreach(var obj in level.feed_obj.Append(level.popup)) obj.SetActive(false);
		foreach(var bag in level.bags) bag.GetComponent<CanvasGroup>().blocksRaycasts = false;
		level.OnEndEvent = new EndEvent();
		level.OnEndEvent.AddListener(popup => popup.SetActive(true));
		level.Start();
	}

	// one typed line, as the event system and player loop act on the player
	public static void Do(string line){
		var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		var n = w.Skip(1).Select(s => float.TryParse(s, out var f) ? f : float.NaN).ToArray();
		var obj = scene.FirstOrDefault(o => w.Length == 3 && o.name == w[0] && o.GetComponent<SwipeObject>() != null);
		if(w.Length == 2 && w[0] == "wait" && n[0] >= 0) Time.Pass(n[0]);
		else if(obj != null && !float.IsNaN(n[0] + n[1])) DragTo(obj, n[0], n[1]);
		else Console.WriteLine("type: bucket X Y, bag1 X Y, bag2 X Y or wait S");
	}

	// the scene's event triggers: begin drag, drag, end drag
	static void DragTo(GameObject obj, float x, float y){
		if(!obj.GetComponent<CanvasGroup>().blocksRaycasts){
			Console.WriteLine(obj.name + " can't be dragged now");
			return;
		}
		var bucket = obj.transform == level.Bucket;
		obj.GetComponent<SwipeObject>().StartDrag();
		if(bucket) level.BucketDrag(); else level.bagDrag();
		Input.mousePosition = new Vector3(x, y, 0);
		obj.GetComponent<SwipeObject>().OnDrag();
		if(bucket) level.BucketDrop(); else level.bagDrop();
	}

	// each object that is active and shown; (drag) where it takes a drag
	static void Show(){
		var shown = scene.Where(o => o.activeSelf && (o.GetComponent<CanvasGroup>()?.alpha ?? 1) > 0).Select(o =>
			$"{o.name} {o.transform.position.x},{o.transform.position.y}"
			+ (o.GetComponent<Animator>()?.state is string s ? " " + s : "")
			+ (o.GetComponent<SwipeObject>() != null && o.GetComponent<CanvasGroup>().blocksRaycasts ? " (drag)" : ""));
		Console.WriteLine($"[{Time.time:0.##}s] " + string.Join("; ", shown));
	}

	public static void Main(){
		Load();
		Show();
		string line;
		while((line = Console.ReadLine()) != null){
			Do(line);
			Show();
		}
	}
}
