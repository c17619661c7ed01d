/*
 * UI actions: Ultra, High, Medium and Low select quality levels 5, 4, 3 and 0 by index in the
 * project's quality list, and Quits closes the application.
 */
using UnityEngine;

public class Graficos : MonoBehaviour {

	void Start () {
		
		
	}
	

	void Update () {
		
	}

    public void Ultra()
    {
        QualitySettings.SetQualityLevel(5);
    }

    public void High()
    {
        QualitySettings.SetQualityLevel(4);
    }

    public void Medium()
    {
        QualitySettings.SetQualityLevel(3);
    }

    public void Low()
    {
        QualitySettings.SetQualityLevel(0);
    }

    public void Quits()
    {
        Application.Quit();
    }
}
