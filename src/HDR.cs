/*
 * Sets a reflection probe's intensity from the current quality level, once in Awake and again
 * every frame in Update. A quality change made while the scene runs, for example through Graficos,
 * is therefore picked up on the next frame.
 */
using UnityEngine;

public class HDR : MonoBehaviour {

    public ReflectionProbe Hdr;

    public float IntensidadFantastica = 1f;

    public float SinIntensidad;
	
	void Awake ()
    {
        // The four upper levels use IntensidadFantastica, 1 by default. Fast and Fastest use
        // SinIntensidad, which is 0 unless set in the Inspector.
        if (QualitySettings.currentLevel == QualityLevel.Fantastic)
        {
            Hdr.intensity = IntensidadFantastica;
        }

        if (QualitySettings.currentLevel == QualityLevel.Beautiful)
        {
            Hdr.intensity = IntensidadFantastica;
        }

        if (QualitySettings.currentLevel == QualityLevel.Good)
        {
            Hdr.intensity = IntensidadFantastica;
        }

        if (QualitySettings.currentLevel == QualityLevel.Simple)
        {
            Hdr.intensity = IntensidadFantastica;
        }

        if (QualitySettings.currentLevel == QualityLevel.Fast)
        {
            Hdr.intensity = SinIntensidad;
        }

        if (QualitySettings.currentLevel == QualityLevel.Fastest)
        {
            Hdr.intensity = SinIntensidad;
        }
    }
	
	void Start () {
		

	}
	
	
	void Update () {

        // This is the same mapping as in Awake. Both blocks must change together, or the value set
        // at load and the value set per frame will differ.
        if(QualitySettings.currentLevel == QualityLevel.Fantastic)
        {
            Hdr.intensity = IntensidadFantastica;
        }

        if (QualitySettings.currentLevel == QualityLevel.Beautiful)
        {
            Hdr.intensity = IntensidadFantastica;
        }

        if (QualitySettings.currentLevel == QualityLevel.Good)
        {
            Hdr.intensity = IntensidadFantastica;
        }

        if (QualitySettings.currentLevel == QualityLevel.Simple)
        {
            Hdr.intensity = IntensidadFantastica;
        }

        if (QualitySettings.currentLevel == QualityLevel.Fast)
        {
            Hdr.intensity = SinIntensidad;
        }

        if (QualitySettings.currentLevel == QualityLevel.Fastest)
        {
            Hdr.intensity = SinIntensidad;
        }
    }
}
