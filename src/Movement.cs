/*
 * Tracks player health, set to 900 in Start, and shows it as five heart objects that switch off as
 * health falls past fixed thresholds. Each physics step spent touching a zombie-tagged object
 * costs one point when the script manager's Button reports onfight_btn as 0. Once health goes
 * negative the player is deactivated and storescript's GameOverON is called. PlayerReset restores
 * the health and all five hearts.
 */
using UnityEngine;

public class Movement : MonoBehaviour
{
    private float movementspeed;

    public GameObject Sript_Manager;
    public Animator anim;

    public int Player_Health;

    public Button Button_scriptmanager;
    
    public GameObject heart1, heart2, heart3, heart4,heart5;

    // Start is called before the first frame update


    AudioSource Audio_Source;

    public void Start()
    {
        Player_Health = 900;

        Audio_Source = GetComponent<AudioSource>();
        Sript_Manager = GameObject.Find("script_manager");

        // Hearts are found by exact name, and Find returns only active objects, so h1 to h5 must
        // be active when this runs.
        heart1 = GameObject.Find("h1");

        heart2 = GameObject.Find("h2");

        heart3 = GameObject.Find("h3");

        heart4 = GameObject.Find("h4");

        heart5 = GameObject.Find("h5");


        heart1.gameObject.SetActive(true);

        heart2.gameObject.SetActive(true);

        heart3.gameObject.SetActive(true);

        heart4.gameObject.SetActive(true);

        heart5.gameObject.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {

        storescript ScriptManager = Sript_Manager.GetComponent<storescript>();

        // Thresholds step by 120: at 300 health hearts 1 and 2 are off and three remain; at 480 or
        // above all five stay lit.
        if (Player_Health < 480)
        {
            heart1.gameObject.SetActive(false);
        }
        if (Player_Health < 360)
        {
            heart2.gameObject.SetActive(false);
        }
        if (Player_Health < 240)
        {
            heart3.gameObject.SetActive(false);
        }

        if (Player_Health < 120)
        {
            heart4.gameObject.SetActive(false);
        }
        // Health must drop below zero, so exactly 0 still leaves heart5 lit and the game running.
        if (Player_Health < 0)
        {
            heart5.gameObject.SetActive(false);

            // An inactive player gets no Update or collision callbacks until PlayerReset sets it
            // active again.
            this.gameObject.SetActive(false);

            ScriptManager.GameOverON();


            
            



        }

    }

    private void Distroy()
    {
        Destroy(this.gameObject);
       
    }



    /// <summary>
    /// Fires on every physics step while contact lasts, so damage grows with contact time: 900
    /// points last about 18 seconds at a 0.02 s fixed step.
    /// </summary>
    private void OnCollisionStay2D(Collision2D collision)
    {
        // This local hides the public Button_scriptmanager field and is fetched from the script
        // manager on each call.
        Button Button_scriptmanager = Sript_Manager.GetComponent<Button>();

        if (collision.gameObject.tag.Equals("zombie"))
        {
            Debug.Log("Player collides with zombie");

            if (Button_scriptmanager.onfight_btn == 0)
            {
                Player_Health--;
            }

        }
    }

    /// <summary>
    /// Sets health back to 900 and reactivates the player and all five hearts.
    /// </summary>
    public void PlayerReset()
    {

        Player_Health = 900;

        this.gameObject.SetActive(true);

        heart1.gameObject.SetActive(true);

        heart2.gameObject.SetActive(true);

        heart3.gameObject.SetActive(true);

        heart4.gameObject.SetActive(true);

        heart5.gameObject.SetActive(true);


    }


}
