/*
 * Sets the light's shadows once in Awake from the quality level: Soft only at Fantastic, and None
 * at the other five levels.
 */
using UnityEngine;

public class SombraDeLuces : MonoBehaviour {

    public Light Luz;

	void Start ()
    {
		
	}


    void Awake()
    {
        // Unlike HDR, this never rechecks, so a quality change takes effect only after the object
        // wakes again, for example on a scene reload.
        if (QualitySettings.currentLevel == QualityLevel.Fantastic)
        {
            Luz.shadows = LightShadows.Soft;
        }

        if (QualitySettings.currentLevel == QualityLevel.Beautiful)
        {
            Luz.shadows = LightShadows.None;
        }

        if (QualitySettings.currentLevel == QualityLevel.Good)
        {
            Luz.shadows = LightShadows.None;
        }

        if (QualitySettings.currentLevel == QualityLevel.Simple)
        {
            Luz.shadows = LightShadows.None;
        }

        if (QualitySettings.currentLevel == QualityLevel.Fast)
        {
            Luz.shadows = LightShadows.None;
        }

        if (QualitySettings.currentLevel == QualityLevel.Fastest)
        {
            Luz.shadows = LightShadows.None;
        }
    }
}
