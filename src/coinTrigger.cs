/*
 * When a collider tagged "Player" enters this trigger, it plays both passenger animations and the
 * stop sound, freezes all five bus rigidbodies and hides the pick-stop object. Nine seconds later,
 * unfreeze releases the buses and hides the passengers. Both PasengerHandle components stay
 * disabled from Start until the trigger fires, and Update then enables them.
 */
using UnityEngine;

public class coinTrigger : MonoBehaviour
{
    public int score;
    public GameObject stopIn;
    public GameObject truckstartCube;
    public GameObject humans;
    public GameObject humans1;
    public GameObject pickStop;
    public GameObject bus1;
    public GameObject bus2;
    public GameObject bus3;
    public GameObject bus4;
    public GameObject bus5;
    public PasengerHandle passengerHandle;
    public PasengerHandle passengerHandle1;

    float timer;
    public float speed = 1;

    bool goFrwd = false;

    void Awake( )
    {
        // Awake runs before Start, so the audio object is found before Start pauses it, and any
        // Inspector value for stopIn is replaced.
        stopIn = GameObject.Find("stopaudio");
    }


    void Start()
    {
        passengerHandle.enabled=false;
        passengerHandle1.enabled=false;
        score =0;
        timer = 2f;
        goFrwd = false;
        stopIn.GetComponent<AudioSource>().Pause();
    }
    void Update()
    {
        if (goFrwd == true)
        {
            // Nothing in this class resets goFrwd after the trigger, so both handlers are
            // re-enabled every frame from then on.
            passengerHandle.enabled = true;
            passengerHandle1.enabled = true;
        }
    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player")
        {
            goFrwd = true;
            humans1.GetComponent<Animation>().Play();
            stopIn.GetComponent<AudioSource>().Play();
            humans.GetComponent<Animation>().Play();
            // FreezeAll locks both position and rotation of each bus until unfreeze runs.
            bus1.transform.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
            bus2.transform.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
            bus3.transform.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
            bus4.transform.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
            bus5.transform.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
            pickStop.SetActive(false);
            // Invoke finds the method by its name string, so renaming unfreeze silently breaks
            // this delay.
            Invoke("unfreeze",9.0f);
        }
    }
    public void unfreeze()
    {
        // None clears every constraint, including any a bus had before it was frozen.
        bus1.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
        bus2.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
        bus3.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
        bus4.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
        bus5.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
        humans.SetActive(false);
        humans1.SetActive(false);
    }
}
