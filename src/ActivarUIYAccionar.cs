/*
 * Shows a prompt UI while an object tagged Player is inside this trigger, and Aplicar then
 * completes the interaction: it hides the prompt, swaps the scene objects, plays Sonido and
 * advances the objective markers.
 */
using UnityEngine;

public class ActivarUIYAccionar : MonoBehaviour
{
    public GameObject UI;
    public GameObject ObjetoAModificar;
    public GameObject ObjetoAQuitar;
    public GameObject Trigger;
    public GameObject IndicadorAparecido;
    public GameObject ObjetivoActual;
    public GameObject ObjetivoSiguiente;
    public Collider ColisionTrigger;
    AudioSource Source;
    public AudioClip Sonido;
    void Awake()
    {
        // Aplicar plays through this cached AudioSource, so it needs one on the same GameObject.
        Source = GetComponent<AudioSource>();
    }
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void Aplicar()
    {
        UI.SetActive(false);
        ObjetoAModificar.SetActive(true);
        ObjetoAQuitar.SetActive(false);
        Trigger.SetActive(true);
        IndicadorAparecido.SetActive(true);
        Source.PlayOneShot(Sonido);
        // A disabled collider raises no trigger events, so the prompt cannot reappear after the
        // action.
        ColisionTrigger.enabled = false;
        ObjetivoActual.SetActive(false);
        ObjetivoSiguiente.SetActive(true);
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            UI.SetActive(true);
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            UI.SetActive(false);
        }
    }
}
