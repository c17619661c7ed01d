/*
 * Reads device and graphics details from SystemInfo once, in Start, and writes each as a labelled
 * line to one of 18 Text fields, also logging it. All fields must be assigned: the first empty one
 * throws, and every later label stays unset. Nothing refreshes the values afterwards.
 */
using UnityEngine;
using UnityEngine.UI;

public class SistemaDeDispositivo : MonoBehaviour 
{
	public Text Sistema;
	public Text Modelo;
	public Text TipoDeDispositivo;
	public Text Nombre;
	public Text Vendor;
	public Text Version;
	public Text RAM;
	public Text ROM;
	public Text Procesador;
	public Text Nucleos;
	public Text Frecuencia;
	public Text Shader;
	public Text Sombras;
	public Text Efectos;
	public Text Acelerometro;
	public Text Giroscopio;
	public Text TexturaMaxima;
	public Text HDR;
	// Use this for initialization
	void Start () 
	{
		string Linea = "Operating System: " + SystemInfo.operatingSystem.ToString ();
		Sistema.text = Linea; 
		Debug.Log (Linea);

		Linea = "Device Model: " + SystemInfo.deviceModel.ToString ();
		Modelo.text = Linea; 
		Debug.Log (Linea);

		Linea = "Name: " + SystemInfo.deviceName.ToString ();
		Nombre.text = Linea; 
		Debug.Log (Linea);

		Linea = "Device Type: " + SystemInfo.deviceType.ToString ();
		TipoDeDispositivo.text = Linea;
		Debug.Log (Linea);

		Linea = "Vendor: " + SystemInfo.graphicsDeviceVendor.ToString ();
		Vendor.text = Linea;
		Debug.Log (Linea);

		Linea = "Graphics Device Version: " + SystemInfo.graphicsDeviceVersion.ToString ();
		Version.text = Linea; 
		Debug.Log (Linea);

		// The field named RAM receives graphics memory here, in megabytes.
		Linea = "Memory Dedicated to Video: " + SystemInfo.graphicsMemorySize.ToString ();
		RAM.text = Linea; 
		Debug.Log (Linea);

		// The field named ROM receives system memory, which SystemInfo reports in megabytes.
		Linea = "Usable RAM: " + SystemInfo.systemMemorySize.ToString ();
		ROM.text = Linea; 
		Debug.Log (Linea);

		Linea = "Processor: " + SystemInfo.processorType.ToString ();
		Procesador.text = Linea; 
		Debug.Log (Linea);

		Linea = "Cores: " + SystemInfo.processorCount.ToString ();
		Nucleos.text = Linea; 
		Debug.Log (Linea);
		
		// SystemInfo reports processor frequency in MHz, and the value is shown unconverted.
		Linea = "Frequency: " + SystemInfo.processorFrequency.ToString ();
		Frecuencia.text = Linea; 
		Debug.Log (Linea);

		// Boolean results print as True or False.
		Linea = "Support Shadows: " + SystemInfo.supportsShadows.ToString ();
		Sombras.text = Linea; 
		Debug.Log (Linea);

		Linea = "Support Image Effects: " + SystemInfo.supportsImageEffects.ToString ();
		Efectos.text = Linea; 
		Debug.Log (Linea);

		Linea = "Accelerometer: " + SystemInfo.supportsAccelerometer.ToString ();
		Acelerometro.text = Linea; 
		Debug.Log (Linea);

		Linea = "Gyroscope: " + SystemInfo.supportsGyroscope.ToString ();
		Giroscopio.text = Linea; 
		Debug.Log (Linea);

		Linea = "Shader Level: " + SystemInfo.graphicsShaderLevel.ToString ();
		Shader.text = Linea; 
		Debug.Log (Linea);

		Linea = "Texture Size Supported: " + SystemInfo.maxTextureSize.ToString ();
		TexturaMaxima.text = Linea; 
		Debug.Log (Linea);

		// HDR counts as supported when the platform can create render textures in its default HDR
		// format.
		Linea = "Support HDR: " + SystemInfo.SupportsRenderTextureFormat (RenderTextureFormat.DefaultHDR).ToString ();
		this.HDR.text = Linea; 
		Debug.Log (Linea);
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
