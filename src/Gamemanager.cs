/*
 * Runs the level's dialogs and panels. Start fetches a Heyzap rewarded ad that MainMenu may show
 * later. The button handlers close one dialog and open the next. Update watches five target
 * objects and raises the win panel or the lose dialog. Pause, Resume and MainMenu set the time
 * scale.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Heyzap;

public class Gamemanager : MonoBehaviour {
    public GameObject loseDilogue;
    public GameObject youlosepanel;
    public GameObject destroy1;
    public GameObject destroy2;
    public GameObject destroy3;
    public GameObject destroy4;
    public GameObject destroy5;
    public GameObject ui;
    public GameObject Youwonpanel;
    public GameObject robersDilogue;
    public GameObject pausepanel;

    // Use this for initialization
    void Start()
    {
        HZIncentivizedAd.Fetch();
    }
    public void Paused()
    {
        pausepanel.SetActive(true);
        // Freezes scaled time and scaled waits until Resume or MainMenu sets it back to 1.
        Time.timeScale = 0;
    }

    public void RbersOK()
    {
        robersDilogue.SetActive(false);
        Youwonpanel.SetActive(true);
    }
    public void Traitorok()
    {
        loseDilogue.SetActive(false);
        youlosepanel.SetActive(true);
    }
    public void BecomeMafiaOK()
    {
        robersDilogue.SetActive(false);
        ui.SetActive(true);
    }
    public void MafialeaderOK()
    {
        robersDilogue.SetActive(false);
        ui.SetActive(true);
    }
    void Update()
    {
        // Checked every frame in this order, and the first inactive target decides. Only a missing
        // destroy2 shows the win panel. It never shows the lose dialog over the lose panel.
        if(!destroy1.activeInHierarchy)
        {
            // Once Traitorok has opened youlosepanel, this keeps the dialog hidden each frame.
            loseDilogue.SetActive(!youlosepanel.activeInHierarchy);
        }
        else if(!destroy2.activeInHierarchy)
        {
            Youwonpanel.SetActive(true);
        }
        else if (!destroy3.activeInHierarchy)
        {
            loseDilogue.SetActive(!youlosepanel.activeInHierarchy);
        }
        else if (!destroy4.activeInHierarchy)
        {
            loseDilogue.SetActive(!youlosepanel.activeInHierarchy);
        }
        else if (!destroy5.activeInHierarchy)
        {
            loseDilogue.SetActive(!youlosepanel.activeInHierarchy);
        }
    }
    
    public void MainMenu()
    {
        // Resetting it first means a menu exit from the pause panel doesn't start the next scene
        // frozen.
        Time.timeScale = 1;
        SceneManager.LoadScene("MainMenu");
        // LoadScene finishes at the end of the frame, so this check still runs here.
        if (HZIncentivizedAd.IsAvailable())
        {
            HZIncentivizedAd.Show();
        }
    }
    public void Resume()
    {
        Time.timeScale = 1;
        pausepanel.SetActive(false);
    }
}
