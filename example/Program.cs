using System;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Water;

// Plays the engine's part for scene 0: builds it, runs its frames, reports the collision, loads it again.
public static class Program
{
	// Builds scene 0, sends Start to each object: the two cars and the water.
	public static GameObject[] LoadScene ()
	{
		var car = Car ("car", "Car");
		var car1 = Car ("car1", "Car 1");
		car1.transform.position = new Vector3 (0, 0, 100);
		car1.transform.Rotate (0, 180, 0);
		car.GetComponent<PayoffSelector> ().otherCar = car1;
		car1.GetComponent<PayoffSelector> ().otherCar = car;

		var water = new GameObject ();
		var mat = new Material ();
		mat.SetVector ("WaveSpeed", new Vector4 (1, 3, -1, 0));
		mat.SetFloat ("_WaveScale", 0.25f);
		water.AddComponent<Renderer> ().sharedMaterial = mat;
		water.AddComponent<WaterBasic> ();

		var scene = new[] { car, car1, water };
		foreach (var o in scene)
			o.SendMessage ("Start");
		return scene;
	}

	static GameObject Car (string tag, string carName)
	{
		var car = new GameObject { tag = tag };
		car.AddComponent<PayoffSelector> ().mainCar = car;
		var ui = car.AddComponent<UITextBehaviour> ();
		ui.carName = carName;
		ui.score = car.AddComponent<Text> ();
		return car;
	}

	// Runs 0.02 s frames until a car asks for a level: collisions first, as the engine's physics, then Update.
	public static void Play (GameObject[] scene)
	{
		Application.levelToLoad = -1;
		while (Application.levelToLoad < 0) {
			Time.deltaTime = 0.02f;
			Time.time += 0.02f;
			// Within 15 units the cars' colliders touch.
			if (Vector3.Distance (scene [0].transform.position, scene [1].transform.position) < 15f) {
				var collision = new Collision { contacts = new ContactPoint[1] };
				scene [0].SendMessage ("OnCollisionEnter", collision);
				scene [1].SendMessage ("OnCollisionEnter", collision);
			}
			foreach (var o in scene)
				o.SendMessage ("Update");
		}
	}

	static void Main (string[] args)
	{
		int rounds = args.Length > 0 ? int.Parse (args [0]) : 3;
		for (int round = 1; round <= rounds; round++) {
			var scene = LoadScene ();
			Play (scene);
			var offset = scene [2].GetComponent<Renderer> ().sharedMaterial.GetVector ("_WaveOffset");
			Console.WriteLine ("Round " + round + ": " + scene [0].GetComponent<Text> ().text + ", " + scene [1].GetComponent<Text> ().text
				+ ", _WaveOffset (" + offset.x + ", " + offset.y + ", " + offset.z + ", " + offset.w + ")");
		}
	}
}
