/*
 * Drives main menu buttons: each button object sets one or more flags in the inspector, and
 * OnClick runs every branch whose flag is set. Most branches hide all objects with one tag and
 * show the objects in menuOn, which switches between menu pages. Choosing a map resets the time
 * scale and starts Loading, which waits briefly and then loads that map's scene.
 */
using UnityEngine;
using System.Collections;

public class menuButtons : MonoBehaviour {
	public GameObject[] menuOn, menuOFF;
	public bool play;
    public bool socialVK, socialFace, socialTwiter;
	public bool sound, music;
	public bool about;
	public bool backAbout;
    public bool BackOptions, BackScores, BackHelp, BackChooseMap;
    public bool moon, neptune, mars;
    public bool options;
	public bool exit;
    public bool loadUI;
    public bool aysNo, aysYes;

	void Start(){

	}
	/// <summary>
	/// Checks moon, mars and neptune in that order; each set flag waits 0.4 s of scaled time before
	/// its LoadLevel call.
	/// </summary>
	IEnumerator Loading(){
		if(moon){
			yield return new WaitForSeconds(.4f);
			Application.LoadLevel("test_Cosmo");
		}
		if(mars){
			yield return new WaitForSeconds(.4f);
			Application.LoadLevel("mars");
		}
        if (neptune) {
            yield return new WaitForSeconds(.4f);
            Application.LoadLevel("neptune");
        }
	}
	void Update(){
		
	}
	 /// <summary>
	 /// NGUI sends OnClick to a clicked widget's object. The flags are not exclusive, so one button
	 /// can run several branches in this order.
	 /// </summary>
	 void OnClick(){
		if(play){
			// Every object with this tag is hidden, not only this button's page.
			GameObject[] menuUI = GameObject.FindGameObjectsWithTag("mainMenuUI");
			foreach(GameObject m in menuUI){
				NGUITools.SetActive(m,false);
			}
			foreach(GameObject mo in menuOn){
				NGUITools.SetActive(mo,true);
			}
		}
        if (about)
        {
            GameObject[] menuUI = GameObject.FindGameObjectsWithTag("mainMenuUI");
            foreach (GameObject m in menuUI)
            {
                NGUITools.SetActive(m, false);
            }
            foreach (GameObject mo in menuOn)
            {
                NGUITools.SetActive(mo, true);
            }
        }
		if(backAbout){
			GameObject[] aboutUI = GameObject.FindGameObjectsWithTag("aboutUI");
			foreach(GameObject m in aboutUI){
				NGUITools.SetActive(m,false);
			}
			foreach(GameObject mo in menuOn){
				NGUITools.SetActive(mo,true);
			}
		}
		// Application.Quit has no effect when running in the editor.
		if(exit){
			Application.Quit();
		}
        // Only hides the confirmation objects; menuOn is not shown here.
        if (aysNo) {
            GameObject[] areyousure = GameObject.FindGameObjectsWithTag("areyousureUI");
            foreach (GameObject ays in areyousure) {
                NGUITools.SetActive(ays, false);
            }
        }
        if (aysYes) {
            Application.Quit();
        }
        // Opens an external page in the system browser.
        if (socialFace) {
            Application.OpenURL("https://www.facebook.com/ExampleStudio");
        }
        if (socialTwiter) {
            Application.OpenURL("https://www.twitter.com/ExampleStudio");
        }
        if (socialVK) {
            Application.OpenURL("https://www.vk.com/examplestudio");
        }
        if (options) {
            GameObject[] menuUI = GameObject.FindGameObjectsWithTag("mainMenuUI");
            foreach (GameObject m in menuUI) {
                NGUITools.SetActive(m, false);
            }
            foreach (GameObject mo in menuOn) {
                NGUITools.SetActive(mo, true);
            }
        }
        if (BackOptions) {
            GameObject[] settingsUI = GameObject.FindGameObjectsWithTag("settingsUI");
            foreach (GameObject m in settingsUI) {
                NGUITools.SetActive(m, false);
            }
            foreach (GameObject mo in menuOn) {
                NGUITools.SetActive(mo, true);
            }
        }
        if (BackScores) {
            GameObject[] scoresUI = GameObject.FindGameObjectsWithTag("scoresUI");
            foreach (GameObject m in scoresUI) {
                NGUITools.SetActive(m, false);
            }
            foreach (GameObject mo in menuOn) {
                NGUITools.SetActive(mo, true);
            }
        }
        if (BackHelp) {
            GameObject[] helpUI = GameObject.FindGameObjectsWithTag("helpUI");
            foreach (GameObject m in helpUI) {
                NGUITools.SetActive(m, false);
            }
            foreach (GameObject mo in menuOn) {
                NGUITools.SetActive(mo, true);
            }
        }
        if (BackChooseMap) {
            GameObject[] shooseMapUI = GameObject.FindGameObjectsWithTag("shooseMapUI");
            foreach (GameObject m in shooseMapUI) {
                NGUITools.SetActive(m, false);
            }
            foreach (GameObject mo in menuOn) {
                NGUITools.SetActive(mo, true);
            }
        }
        if (moon) {
            foreach (GameObject mo in menuOn) {
                NGUITools.SetActive(mo, true);
            }
            // WaitForSeconds in Loading counts scaled time, so a time scale of 0 left over from a
            // pause would keep the level from ever loading.
            Time.timeScale = 1;
            StartCoroutine("Loading");
        }
        // Same steps as the moon branch; Loading picks the scene from whichever flag is set.
        if (mars || neptune) {
            foreach (GameObject mo in menuOn) {
                NGUITools.SetActive(mo, true);
            }
            Time.timeScale = 1;
            StartCoroutine("Loading");
        }
        if (loadUI) {
        }
    }
}
