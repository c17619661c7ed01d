using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fills the device info screen once at start and logs each line. Every Text field must be
/// assigned.
/// </summary>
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
		string Os = "Operating System: " + SystemInfo.operatingSystem.ToString ();
		Sistema.text = Os; 
		Debug.Log (Os);

		Os = "Device Model: " + SystemInfo.deviceModel.ToString ();
		Modelo.text = Os; 
		Debug.Log (Os);

		Os = "Name: " + SystemInfo.deviceName.ToString ();
		Nombre.text = Os; 
		Debug.Log (Os);

		// deviceType is an enum, so it prints a name such as Handheld or Desktop.
		Os = "Device Type: " + SystemInfo.deviceType.ToString ();
		TipoDeDispositivo.text = Os;
		Debug.Log (Os);

		Os = "Vendor: " + SystemInfo.graphicsDeviceVendor.ToString ();
		Vendor.text = Os;
		Debug.Log (Os);

		Os = "Graphics Device Version: " + SystemInfo.graphicsDeviceVersion.ToString ();
		Version.text = Os; 
		Debug.Log (Os);

		// graphicsMemorySize and systemMemorySize are in megabytes: 2048 means 2 GB.
		Os = "Memory Dedicated to Video: " + SystemInfo.graphicsMemorySize.ToString ();
		RAM.text = Os; 
		Debug.Log (Os);

		Os = "Usable RAM: " + SystemInfo.systemMemorySize.ToString ();
		ROM.text = Os; 
		Debug.Log (Os);

		Os = "Processor: " + SystemInfo.processorType.ToString ();
		Procesador.text = Os; 
		Debug.Log (Os);

		Os = "Cores: " + SystemInfo.processorCount.ToString ();
		Nucleos.text = Os; 
		Debug.Log (Os);
		
		// In MHz. Reads 0 where the platform does not report it.
		Os = "Frequency: " + SystemInfo.processorFrequency.ToString ();
		Frecuencia.text = Os; 
		Debug.Log (Os);

		Os = "Support Shadows: " + SystemInfo.supportsShadows.ToString ();
		Sombras.text = Os; 
		Debug.Log (Os);

		Os = "Support Image Effects: " + SystemInfo.supportsImageEffects.ToString ();
		Efectos.text = Os; 
		Debug.Log (Os);

		Os = "Accelerometer: " + SystemInfo.supportsAccelerometer.ToString ();
		Acelerometro.text = Os; 
		Debug.Log (Os);

		Os = "Gyroscope: " + SystemInfo.supportsGyroscope.ToString ();
		Giroscopio.text = Os; 
		Debug.Log (Os);

		// Shader model times ten: 30 means model 3.0.
		Os = "Shader Level: " + SystemInfo.graphicsShaderLevel.ToString ();
		Shader.text = Os; 
		Debug.Log (Os);

		// The largest texture side in pixels, such as 4096.
		Os = "Texture Size Supported: " + SystemInfo.maxTextureSize.ToString ();
		TexturaMaxima.text = Os; 
		Debug.Log (Os);

		Os = "Support HDR: " + SystemInfo.SupportsRenderTextureFormat (RenderTextureFormat.DefaultHDR).ToString ();
		this.HDR.text = Os; 
		Debug.Log (Os);
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
