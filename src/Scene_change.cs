/*
 * Menu button handlers: two load scenes by name and two show or hide the about page, which Start
 * hides when the scene loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Scene_change : MonoBehaviour
{
    public GameObject ABOUT_PAGE;



    // Start is called before the first frame update
    private void Start()
    {

        ABOUT_PAGE.SetActive(false);

    }

    public void gamescene()
    {
        // Loading by name needs the scene to be listed in the build settings.
        SceneManager.LoadScene("Scene02");
    }


    public void menuescene()
    {
        SceneManager.LoadScene("Scene01");
    }

    public void OpenAbout()
    {
        ABOUT_PAGE.SetActive(true);
    }

    public void CloseAbout()
    {
        ABOUT_PAGE.SetActive(false);
    }



}
