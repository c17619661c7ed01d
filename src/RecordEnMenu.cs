/*
 * Shows total kills on a Text. Start displays the value saved under Record, then Update copies
 * ReceptorRecord.RecordReal, saves it under Record and logs it every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class RecordEnMenu : MonoBehaviour {

	public Text RT;

	public int Score;

	public string Key = "Record";

	void Awake () {
		
	}
	
	void Start ()
	{

		Score = ReceptorRecord.RecordReal;

		Score = PlayerPrefs.GetInt(Key);

		RT.text = "Total Kills: " + Score.ToString();
		
	}
	
	
	void Update () {

		Score = ReceptorRecord.RecordReal;


		RT.text = "Total Kills: " + Score.ToString();

		PlayerPrefs.SetInt(Key, Score);

		Debug.Log(Score);
	}
}
