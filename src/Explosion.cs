/*
 * Plays a timed explosion cutscene. After the animation clip's length, it plays the sound and
 * turns on the explosion objects, switches cameras and then steps through two panels before
 * showing the button. ok and ok1 let the player jump ahead.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class Explosion : MonoBehaviour {
    public GameObject firstpanel;
    public GameObject secondpanel;
    public GameObject btn;
    public GameObject[] exploed;
    public GameObject cam1;
    public GameObject cam2;
    public AnimationClip animation;
    public AudioSource aud;

    // Use this for initialization
    void Start () {
        // WaitForSeconds counts scaled time, so a time scale left at 0 by a paused scene would
        // stall every wait here.
        Time.timeScale = 1;
        StartCoroutine(ExplosionOn());

    }
    void Update()
    {
    }
    IEnumerator ExplosionOn()
    {
        yield return new WaitForSeconds(animation.length);
        aud.Play();
        yield return new WaitForSeconds(0.1f);
        // exploed needs at least two entries.
        exploed[0].SetActive(true);
        yield return new WaitForSeconds(0.8f);
        cam1.SetActive(false);
        cam2.SetActive(true);
        firstpanel.SetActive(true);
        exploed[1].SetActive(true);
        StartCoroutine(SwitchPanels());
    }
    IEnumerator SwitchPanels()
    {
        // Starts counting once the first panel opens.
        yield return new WaitForSeconds(11f);
        firstpanel.SetActive(false);
        secondpanel.SetActive(true);
        yield return new WaitForSeconds(13f);
        secondpanel.SetActive(false);
        btn.SetActive(true);
    }
    public void ok()
    {
        firstpanel.SetActive(false);
        secondpanel.SetActive(true);
    }
    public void ok1()
    {
        firstpanel.SetActive(false);
        secondpanel.SetActive(false);
        btn.SetActive(true);
    }
}
