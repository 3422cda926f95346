/*
 * Shows the starTex entry indexed by the saved integer stored under the parent object's name, once
 * at start.
 */
using UnityEngine;

[System.Serializable]

public class level_Stars : MonoBehaviour {

	public string levelName;
	public Texture [] starTex;

	void Start () {
		
		levelName = transform.parent.name;
		int stars = PlayerPrefs.GetInt(levelName, 0);
		GetComponent<Renderer>().material.mainTexture = starTex[stars]; 

	}
	void Update () {
		
	}
}
