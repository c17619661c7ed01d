/*
 * Unlocks achievement badges from three shared totals: kills from ReceptorRecord, shots from
 * ReceptorDisparos and grenades from ReceptorGranadas. Awake hides all twelve badges. Update then
 * shows, every frame, each badge whose threshold is met and hides its matching lock object.
 * Nothing here hides a badge again or re-shows a lock, so unlocks only grow until the scene
 * reloads.
 */
using UnityEngine;
using UnityEngine.UI;

public class Logros : MonoBehaviour {

    public GameObject Slayer1;
    public GameObject Slayer2;
    public GameObject Slayer3;
    public GameObject Slayer4;
    public GameObject SLock1;
    public GameObject SLock2;
     public GameObject SLock3;
     public GameObject SLock4;

    public GameObject Mad1;
    public GameObject Mad2;
    public GameObject Mad3;
    public GameObject Mad4;
    public GameObject MLock1;
    public GameObject MLock2;
    public GameObject MLock3;
    public GameObject MLock4;

    public GameObject ILove1;
    public GameObject ILove2;
    public GameObject ILove3;
    public GameObject ILove4;
    public GameObject ILock1;
    public GameObject ILock2;
    public GameObject ILock3;
    public GameObject ILock4;

    public string Sparador = "separador";
    public string Separador2 = "Sperador2";
    /// <summary>
    /// Lock objects are left as the scene set them; only the badges are reset here.
    /// </summary>
    void Awake()
    {
        Slayer1.SetActive(false);
        Slayer2.SetActive(false);
        Slayer3.SetActive(false);
        Slayer4.SetActive(false);

        Mad1.SetActive(false);
        Mad2.SetActive(false);
        Mad3.SetActive(false);
        Mad4.SetActive(false);

        ILove1.SetActive(false);
        ILove2.SetActive(false);
        ILove3.SetActive(false);
        ILove4.SetActive(false);

    }

	void Start () {
		
	}
	

	void Update () {

        // Kill thresholds are 1500, 10000, 20000 and 50000, each checked on its own against the
        // same total. With 12000 kills, badges 1 and 2 show and badges 3 and 4 stay hidden.
        if (ReceptorRecord.RecordReal >= 1500)
        {
            Slayer1.SetActive(true);

            SLock1.SetActive(false);
        }

        if (ReceptorRecord.RecordReal >= 10000)
        {
            Slayer2.SetActive(true);

            SLock2.SetActive(false);
        }

        if (ReceptorRecord.RecordReal >= 20000)
        {
            Slayer3.SetActive(true);

            SLock3.SetActive(false);
        }

        if (ReceptorRecord.RecordReal >= 50000)
        {
            Slayer4.SetActive(true);

            SLock4.SetActive(false);
        }

        // Shot thresholds are 2500, 20000, 50000 and 100000.
        if (ReceptorDisparos.DisparosRealizadosReales >= 2500)
        {
            Mad1.SetActive(true);

            MLock1.SetActive(false);
        }

        if (ReceptorDisparos.DisparosRealizadosReales >= 20000)
        {
            Mad2.SetActive(true);

            MLock2.SetActive(false);
        }

        if (ReceptorDisparos.DisparosRealizadosReales >= 50000)
        {
            Mad3.SetActive(true);

            MLock3.SetActive(false);
        }

        if (ReceptorDisparos.DisparosRealizadosReales >= 100000)
        {
            Mad4.SetActive(true);

            MLock4.SetActive(false);
        }


        // Grenade thresholds are 100, 500, 1000 and 2000. Each tier is tested even when a lower
        // one failed.
        if (ReceptorGranadas.GranadasUsadasReales >= 100)
        {
            ILove1.SetActive(true);

            ILock1.SetActive(false);
        }

        if (ReceptorGranadas.GranadasUsadasReales >= 500)
        {
            ILove2.SetActive(true);

            ILock2.SetActive(false);
        }

        if (ReceptorGranadas.GranadasUsadasReales >= 1000)
        {
            ILove3.SetActive(true);

            ILock3.SetActive(false);
        }

        if (ReceptorGranadas.GranadasUsadasReales >= 2000)
        {
            ILove4.SetActive(true);

            ILock4.SetActive(false);
        }


    }
}
