// A plain stand-in for the Unity engine: only the members that src/ and example/ call.
// The console stands in for the speaker; the clock moves only through Time.Pass.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z){ this.x = x; this.y = y; this.z = z; }
	}

	public struct Rect {
		public float width, height;
	}

	public class GameObject {
		public string name;
		public bool activeSelf = true;
		public Transform transform;
		List<Component> components = new List<Component>();

		// every object here is a UI object, so its transform is a RectTransform
		public GameObject(string name){
			this.name = name;
			transform = AddComponent<RectTransform>();
		}

		public T AddComponent<T>() where T : Component, new() {
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>(){
			return components.OfType<T>().FirstOrDefault();
		}

		public void SetActive(bool value){
			activeSelf = value;
		}
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>(){
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component {
		public Vector3 position;
	}

	public class RectTransform : Transform {
		public Rect rect;
	}

	public class MonoBehaviour : Component {
		// runs the routine up to its first yield, as Unity does; Time.Pass resumes it
		public void StartCoroutine(IEnumerator routine){
			Time.Resume(routine);
		}
	}

	public class CanvasGroup : Component {
		public float alpha = 1;
		public bool interactable = true;
		public bool blocksRaycasts = true;
	}

	public class Animator : Component {
		public string state;

		public void Play(string stateName){
			state = stateName;
		}
	}

	public class AudioSource : Component {
		public void Play(){
			Console.WriteLine("sound: " + gameObject.name + " plays");
		}

		public void Stop(){
			Console.WriteLine("sound: " + gameObject.name + " stops");
		}
	}

	public class Sprite { }

	public class WaitForSeconds {
		public float seconds;
		public WaitForSeconds(float seconds){ this.seconds = seconds; }
	}

	public static class Input {
		public static Vector3 mousePosition;
	}

	public static class Application {
		public static string loadedLevelName;
	}

	public static class Debug {
		public static void Log(object message){
			Console.WriteLine(message);
		}
	}

	public static class Time {
		public static float time;
		static List<(float at, IEnumerator routine)> waiting = new List<(float, IEnumerator)>();

		internal static void Resume(IEnumerator routine){
			if(routine.MoveNext()) waiting.Add((time + ((WaitForSeconds)routine.Current).seconds, routine));
		}

		// lets seconds pass, resuming the due routines in time order
		public static void Pass(float seconds){
			var end = time + seconds;
			while(waiting.Count > 0){
				var next = waiting.OrderBy(w => w.at).First();
				if(next.at > end) break;
				waiting.Remove(next);
				time = next.at;
				Resume(next.routine);
			}
			time = end;
		}
	}
}

namespace UnityEngine.UI {
	public class Image : Component {
		public Sprite sprite;
	}
}

namespace UnityEngine.Events {
	public class UnityEvent<T0> {
		event Action<T0> listeners;

		public void AddListener(Action<T0> call){
			listeners += call;
		}

		public void Invoke(T0 arg){
			listeners?.Invoke(arg);
		}
	}
}
