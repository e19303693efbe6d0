/*
 * Drives one zombie. Each frame it pushes its Rigidbody2D toward the player's whole-unit x
 * position and records which way it faces. While it touches the player in fight mode with the two
 * facing each other, it loses one health point per physics step and updates its fill bar. When
 * health goes negative, or the explosion or kill-all flag is set, Distroy removes it, counts the
 * kill and adds Zombie_Coin_Rate to the store balance. The objects it uses are found by name in
 * Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class Zombies : MonoBehaviour
{
    public Animator m_Animator;

    public GameObject Script_Manager;

    public bool Direction_Right, Direction_Left,
                Anim_Right, Anim_Left;
    public Rigidbody2D rigi;
    public int Zombie_Coin_Rate;

    public float speed;
    public float Zombiehealth;

    public GameObject sword_power;

    public int PlayerkickCount;

    public float stoppingDistance;



    public GameObject Button_zombiekillled;

    public GameObject _zombie_Counter;
    public GameObject _Player_Pos;


    public float X_pos_Zombies;

    public int x_pos_Zombie_INT;

    public GameObject Store_Page_ON_OFF;
    public GameObject Game_OVER_ON_OFF;


    public int spawnRight, spawnLeft;

    public ParticleSystem system;

    public GameObject explosion_obj;
    public GameObject ExpAnimator;

    public float StartHealth;

    public Image FILL;


    void Start()
    {

        // Objects are looked up by exact name. Find returns null when the object is missing or
        // inactive, and the GetComponent call on the player then throws.
        sword_power = GameObject.Find("sword1");

        // The explosion button object, whose progress_Done flag Update reads each frame.
        explosion_obj = GameObject.Find("ExPLOSION_Button_BLG");



        // Emission is on but the system is stopped, so blood shows only when a hit calls Play.
        system.enableEmission = true;

        // Stop main particle system 
        system.Stop();

        m_Animator = GetComponent<Animator>();


     

        // Button_zombiekillled, Script_Manager, _zombie_Counter and Store_Page_ON_OFF all refer to
        // the same script_manager object.
        Button_zombiekillled = GameObject.Find("script_manager");


        Script_Manager = GameObject.Find("script_manager");

        _zombie_Counter = GameObject.Find("script_manager");

        _Player_Pos = GameObject.Find("player");
        player_animation_script playerposition = _Player_Pos.GetComponent<player_animation_script>();

        Store_Page_ON_OFF = GameObject.Find("script_manager");


        // Despite its name this holds the player, whose Movement component Update fetches.
        Game_OVER_ON_OFF = GameObject.Find("player");

        // Overrides the Inspector value; 20 is the force added per frame while chasing.
        speed = 20f;

        

        // Snapshots the Inspector health as the full value, so the bar starts at 1; a starting
        // health of 0 makes this 0/0, which is NaN.
        StartHealth = Zombiehealth;

        FILL.fillAmount = Zombiehealth / StartHealth;

    }


    public void Update()
    {
        // Fetched again every frame from the explosion button object.
        explosion_btn e = explosion_obj.GetComponent<explosion_btn>();

        // While progress_Done or the kill-all button's Kill_All_Zombies stays true, every frame
        // starts another explosionON. Each ends in Distroy one second later.
        if (e.progress_Done == true || Button_zombiekillled.GetComponent<Button>().Kill_All_Zombies == true)
        {
            StartCoroutine(explosionON());
        }
        else
        {
            ExpAnimator.gameObject.SetActive(false);
        }



        Movement _GAMEOVERScreen = Game_OVER_ON_OFF.GetComponent<Movement>();


        // find storescript
        Store_Page_ON_OFF = GameObject.Find("script_manager");
        storescript storeonoff = Store_Page_ON_OFF.GetComponent<storescript>();

        player_animation_script playerposition = _Player_Pos.GetComponent<player_animation_script>();



      
        // The integer is taken before the float is refreshed, so it trails by one frame and
        // truncates toward zero: x = -2.7 gives -2.
        x_pos_Zombie_INT = (int)X_pos_Zombies;
        X_pos_Zombies = gameObject.transform.position.x;



        // Compared in whole units: when both truncate to the same integer neither force is added
        // and the zombie keeps its current motion.
        if (playerposition.x_pos_Player_INT < x_pos_Zombie_INT)
        {
            Direction_Left = true;
            Direction_Right = false;

            rigi.AddForce(Vector3.left * speed);

        }

        if (playerposition.x_pos_Player_INT > x_pos_Zombie_INT)
        {
            rigi.AddForce(Vector3.right * speed);

            Direction_Left = false;
            Direction_Right = true;
        }

        // Once the store reports game over, each zombie destroys itself on its next frame.
        if (storeonoff.GAME_OVER_ON_OFF == true)
        {
          
            Destroy(gameObject);

        }
    }

    public void FixedUpdate()
    {
        // Removes zombies that have fallen far below the play area.
        if (transform.position.y < -100)
        {
            Destroy(gameObject);
        }
    }


    public void Distroy()
    {
        storescript store_script = Button_zombiekillled.GetComponent<storescript>();

        Button button = Button_zombiekillled.GetComponent<Button>();

        // Destroy takes effect after the current frame, so the counter and coin lines below still
        // run.
        Destroy(gameObject);

        button.ZombieCounter();


        
        store_script.GAMEBALANCE_INT = store_script.GAMEBALANCE_INT + Zombie_Coin_Rate;

        // The balance text is shown with a leading space.
        store_script.GAMEBALANCE_text.text = " " + store_script.GAMEBALANCE_INT;
    }


    private void OnCollisionStay2D(Collision2D collision)
    {
        Button Button_scriptmanager = Script_Manager.GetComponent<Button>();

        


        // The player is looked up again on every contact step.
        _Player_Pos = GameObject.Find("player");
        player_animation_script playerposition = _Player_Pos.GetComponent<player_animation_script>();



        if (collision.transform.tag.Equals("player"))
        {
            X_pos_Zombies = transform.position.x;


            Debug.Log("zombie collid WITH PLAER");

            // && binds before ||, so this holds when the zombie faces left while the player faces
            // right, or the reverse.
            if (Direction_Left == true && playerposition.Direction_Right == true || Direction_Right == true && playerposition.Direction_Left == true)
            { 

                // 1 means fight mode here; Movement applies damage to the player only when this
                // value is 0.
                if (Button_scriptmanager.onfight_btn == 1)
                {
                    system.enableEmission = true;
                    // Play the particle system
                    system.Play();

                    StartCoroutine(SplashBloodOFF());

                    Debug.Log("zombie collid WITH PLAER100");

                    // One point per physics step: with 50 health and a 0.02 s step the bar reaches
                    // 0 after one second, and Distroy runs on the next step.
                    Zombiehealth--;

                    FILL.fillAmount = Zombiehealth / StartHealth;

                    PlayerkickCount++;

                    
                    // Once 2000 hits are counted, each further hit also subtracts the sword's
                    // power.
                    if (PlayerkickCount >= 2000)
                    {
                        zombiehealthdecrease();
                    }

                }

                // Checked on every facing contact step, whether or not fight mode is on.
                if (Zombiehealth < 0)
                {
                    // Distroy pays the coin rate and counts the kill.
                    Distroy();
                }

            }

        }

    }
    /// <summary>
    /// Stops the blood effect five scaled seconds after a hit; each hit starts its own timer.
    /// </summary>
    public IEnumerator SplashBloodOFF()
    {
        yield return new WaitForSeconds(5f);

        system.enableEmission = true;

        // Stop main particle system 
        system.Stop();
    }

    void OnCollisionExit2D(Collision2D collision)
    {
        // Leaving contact also removes a zombie whose health is already negative.
        if (Zombiehealth < 0)
        {
            Distroy();
        }
    }


    public void zombiehealthdecrease()
    {
        // Reads sword_power from the player1_sowrds_Manager on the object named sword1.
        player1_sowrds_Manager PLsword = sword_power.GetComponent<player1_sowrds_Manager>();

        Zombiehealth = Zombiehealth - PLsword.sword_power;

        

    }


    /// <summary>
    /// Shows the explosion animation, waits one scaled second, then removes the zombie through
    /// Distroy.
    /// </summary>
    public IEnumerator explosionON()
    {
        ExpAnimator.gameObject.SetActive(true);

        yield return new WaitForSeconds(1f);

        Debug.Log("WAIT IS OVER");

        Distroy();
    }




    public void SpawnLEFT()
    {
        spawnLeft = 1;

        // The left spawn sets its flag and plays the idle state.
        m_Animator.Play("idle");
    }

    public void SpawnRIGHT()
    {
        spawnRight = 1;

        // The right spawn plays walkleft, so it starts facing the way it walks.
        m_Animator.Play("walkleft");
    }






}
