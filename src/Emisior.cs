/*
 * Maps a slider's whole-number positions 1 to 7 onto a look sensitivity and publishes it in the
 * shared Sensitivity.Caption value, which HUDAnim applies to mouse look when aiming is off. Update
 * does this every frame, and Evaluando runs the same mapping once when called.
 */
using UnityEngine;
using UnityEngine.UI;

public class Emisior : MonoBehaviour {

    public Slider Sliders;

    public float Amount;


	void Start ()
    {

        
    }
	

	void Update ()
    {
        // Slider values are compared exactly, so only whole positions 1 to 7 change Caption. For
        // example, position 5 gives 1.5, while any other value leaves Caption as it was.
        if (Sliders.value == 1)
        {
            Amount = .40f;

            Sensitivity.Caption = Amount;
        }

        if(Sliders.value == 2)
        {
            Amount = .50f;

            Sensitivity.Caption = Amount;
        }

        if(Sliders.value == 3)
        {
            Amount = .75f;

            Sensitivity.Caption = Amount;
        }

        if(Sliders.value == 4)
        {
            Amount = 1f;

            Sensitivity.Caption = Amount;
        }

        if(Sliders.value == 5)
        {
            Amount = 1.5f;

            Sensitivity.Caption = Amount;
        }

        if(Sliders.value == 6)
        {
            Amount = 1.75f;

            Sensitivity.Caption = Amount;
        }

        if(Sliders.value == 7)
        {
            Amount = 2f;

            Sensitivity.Caption = Amount;
        }


        // Amount ends each frame equal to Caption, so it also reflects values set elsewhere.
        Amount = Sensitivity.Caption;

    }

    public void Evaluando()
    {
        if (Sliders.value == 1)
        {
            Amount = .40f;

            Sensitivity.Caption = Amount;
        }

        if (Sliders.value == 2)
        {
            Amount = .50f;

            Sensitivity.Caption = Amount;
        }

        if (Sliders.value == 3)
        {
            Amount = .75f;

            Sensitivity.Caption = Amount;
        }

        if (Sliders.value == 4)
        {
            Amount = 1f;

            Sensitivity.Caption = Amount;
        }

        if (Sliders.value == 5)
        {
            Amount = 1.5f;

            Sensitivity.Caption = Amount;
        }

        if (Sliders.value == 6)
        {
            Amount = 1.75f;

            Sensitivity.Caption = Amount;
        }

        if (Sliders.value == 7)
        {
            Amount = 2f;

            Sensitivity.Caption = Amount;
        }
    }
}
