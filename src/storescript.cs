/*
 * Runs the store screen and the round flow around it, keeping a spendable balance and a kill total
 * in PlayerPrefs under keys "A" and "B". On Start it loads those totals, finds the timer,
 * game-over and button-manager objects by name, then folds the last round's balance and kill count
 * into the totals, saves, and picks the background sprites from the kill total. play_btn hides the
 * store and starts a countdown coroutine that keeps resetting the timer until it switches the
 * timer on. GameOverON shows the game-over screen, stops the timer and clears zombies.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class storescript : MonoBehaviour
{

    public GameObject store_main2;
    public GameObject store_main1;
    public GameObject storepage;
    public GameObject TIMER;
    public Text countdown321;
    AudioSource mycountdownsource;
    public int AvailableBalace_INT;
    public Text AvailableBalace_txt;
    public int GAMEBALANCE_INT;
    public Text GAMEBALANCE_text;
    public int Available_Zombies_killed_INT;
    public Text Available_Zombies_killed_txt;

    public GameObject bg1;
    public GameObject bg2;
    public GameObject bg3;
    public GameObject bg4;
    public GameObject bg4_bottom;
    public GameObject bg3_bottom;
    public GameObject bg2_bottom;
    public GameObject bg1_bottom;
    public Sprite bg_img1;
    public Sprite bg_img2;
    public Sprite bg_img3;
    public Sprite bg_img4;




    /// <summary>
    /// Set true once round totals are folded in at the store and false when play_btn starts a
    /// round.
    /// </summary>
    public bool StorePage_ON_OFF;


    public GameObject Button_Script;


    public GameObject countdown321Object;

    public GameObject Game_Over_OBJ;



    /// <summary>
    /// Cleared when the countdown starts and set when the game-over screen is shown.
    /// </summary>
    public bool GAME_OVER_ON_OFF;






    
    public GameObject Player_obj;


    AudioSource Audio_Source;






    void Start()
    {
        
        // Must run before AvailableBalaceCheck so the round's balance and kills are added onto the
        // saved totals rather than onto zero.
        Load();

        //---- FOR TIME WARNING ---
        TIMER = GameObject.Find("Timer_Script");
        // GameObject.Find only returns active objects, so "gameover" must be active when the scene
        // starts.
        Game_Over_OBJ = GameObject.Find("gameover");
        //---------



        Button_Script = GameObject.Find("script_manager");

        storepage.SetActive(true);

        // The timer stays off until the countdown coroutine finishes.
        TIMER.SetActive(false);


        mycountdownsource = gameObject.GetComponent<AudioSource>();

        // Needs Button_Script, which is looked up just before it.
        AvailableBalaceCheck();
        AUTOFILL();



        Player_obj = GameObject.Find("player");

        // GetComponent returns the same first AudioSource already stored in mycountdownsource.
        Audio_Source = gameObject.GetComponent<AudioSource>();


    }












    /// <summary>
    /// Shows store_main1 and hides store_main2; store1 does the reverse.
    /// </summary>
    public void store2()
    {
        store_main2.SetActive(false);
        store_main1.SetActive(true);
    }


    public void store1()
    {
        store_main2.SetActive(true);
        store_main1.SetActive(false);
    }

    public void play_btn()
    {

        //--- FIND FROM OTHER SCRIPT -----

        Movement movement = Player_obj.GetComponent<Movement>();


        timer game_timer = TIMER.GetComponent<timer>();  //GET SCRIPT FROM TIME FILE


        GAMEBALANCE_INT = 0; // RESET GAMEBALCNE_INT TO 0 

        GAMEBALANCE_text.text = " " + GAMEBALANCE_INT;



        countdown321Object.SetActive(true);
        mycountdownsource.enabled = true; //STARTS SOUND
        storepage.SetActive(false);

        // The coroutine runs at once up to its first wait, so the countdown sound and the first
        // number show in this same call.
        StartCoroutine(Countdown(5));

        StorePage_ON_OFF = false;



        Player_obj.SetActive(true);
        // Health is set before PlayerReset is called on the movement script.
        movement.Player_Health = 900;
        movement.PlayerReset();
        game_timer.Start();
        Game_Over_OBJ.SetActive(false);


    }








    public void Saved()
    {
        // Saved only writes the two values to PlayerPrefs.
        PlayerPrefs.SetInt("A", AvailableBalace_INT);
        Debug.Log("Saved!!");
        PlayerPrefs.SetInt("B", Available_Zombies_killed_INT);



    }

    public void Load()
    {
        Debug.Log("LOADED!!");
        // GetInt returns 0 when the key has never been saved, so a first run starts from zero.
        AvailableBalace_INT = PlayerPrefs.GetInt("A");
        AvailableBalace_txt.text = " " + AvailableBalace_INT;

        Available_Zombies_killed_INT = PlayerPrefs.GetInt("B");
        Available_Zombies_killed_txt.text = " " + Available_Zombies_killed_INT;



    }



    /// <summary>
    /// Zeroes both totals on screen and writes the zeros to PlayerPrefs.
    /// </summary>
    public void ResetValues()
    {
        Available_Zombies_killed_INT = 0;
        Available_Zombies_killed_txt.text = " " + Available_Zombies_killed_INT;

        AvailableBalace_INT = 0;
        AvailableBalace_txt.text = " " + AvailableBalace_INT;

        Saved();


    }





    IEnumerator Countdown(int seconds)
    {



        Audio_Source.clip = Resources.Load<AudioClip>("countdown");
        Audio_Source.Play();





        GAME_OVER_ON_OFF = false; // INACTIVATE GAME OVER 



        int count = seconds;
        countdown321.text = string.Empty + count;
        // With seconds = 5 this waits six times, showing 4, 3, 2, 1, then "FIGHT!" at 0, and ends
        // once count reaches -1, six seconds after the start.
        while (count > -1)
        {

            
            // Resetting on every tick keeps the game timer at its start value for the whole
            // countdown.
            timer reset_time = TIMER.GetComponent<timer>(); // RESET TIMER 
            reset_time.ResetTime();

            yield return new WaitForSeconds(1);
            count--;
            countdown321.text = string.Empty + count;
            if (count == 0)
            {
                countdown321.text = "FIGHT!";

            }

        }

        TIMER.SetActive(true);
        countdown321Object.SetActive(false);

        StartGame();
    }

    void StartGame()
    {
        Debug.Log("Game Starts");
    }




    public void AvailableBalaceCheck()
    {
        Button Button = Button_Script.GetComponent<Button>();



        storepage.SetActive(true);

        // Adds the round's earnings to the saved balance.
        AvailableBalace_INT = AvailableBalace_INT + GAMEBALANCE_INT;
        AvailableBalace_txt.text = " " + AvailableBalace_INT;

        Saved();



        GAMEBALANCE_text.text = " " + GAMEBALANCE_INT; // RESET GAMEBALANCE TXT



        // Adds the kills counted by the Button script during the round to the saved kill total.
        Available_Zombies_killed_INT = Button.zombie_counter_INT + Available_Zombies_killed_INT;
        Available_Zombies_killed_txt.text = " " + Available_Zombies_killed_INT;


        StorePage_ON_OFF = true;

        Saved();

        // FindWithTag returns a single object, so this removes only one zombie.
        Destroy(GameObject.FindWithTag("zombie"));


        // Zeroing the round counter after it is added keeps the same kills from being counted
        // twice.
        Button.zombie_counter_INT = 0; // RESET ZOMBIE KILL COUNT TXT
        Button.zombie_counter_text.text = ": " + Button.zombie_counter_INT;



        // The checks run in order and later ones overwrite earlier ones: 50 kills sets bg_img2,
        // then bg_img3, and stops there, while 20 to 35 kills leaves the sprites as they are.
        if (Available_Zombies_killed_INT > 35)
        {
            bg1.GetComponent<SpriteRenderer>().sprite = bg_img2;
            bg2.GetComponent<SpriteRenderer>().sprite = bg_img2;
            bg3.GetComponent<SpriteRenderer>().sprite = bg_img2;
            bg4.GetComponent<SpriteRenderer>().sprite = bg_img2;
            bg4_bottom.GetComponent<SpriteRenderer>().sprite = bg_img2;
            bg3_bottom.GetComponent<SpriteRenderer>().sprite = bg_img2;
            bg2_bottom.GetComponent<SpriteRenderer>().sprite = bg_img2;
            bg1_bottom.GetComponent<SpriteRenderer>().sprite = bg_img2;
        }

        if (Available_Zombies_killed_INT > 45)
        {
            bg1.GetComponent<SpriteRenderer>().sprite = bg_img3;
            bg2.GetComponent<SpriteRenderer>().sprite = bg_img3;
            bg3.GetComponent<SpriteRenderer>().sprite = bg_img3;
            bg4.GetComponent<SpriteRenderer>().sprite = bg_img3;
            bg4_bottom.GetComponent<SpriteRenderer>().sprite = bg_img3;
            bg3_bottom.GetComponent<SpriteRenderer>().sprite = bg_img3;
            bg2_bottom.GetComponent<SpriteRenderer>().sprite = bg_img3;
            bg1_bottom.GetComponent<SpriteRenderer>().sprite = bg_img3;
        }

        if (Available_Zombies_killed_INT > 55)
        {
            bg1.GetComponent<SpriteRenderer>().sprite = bg_img4;
            bg2.GetComponent<SpriteRenderer>().sprite = bg_img4;
            bg3.GetComponent<SpriteRenderer>().sprite = bg_img4;
            bg4.GetComponent<SpriteRenderer>().sprite = bg_img4;
            bg4_bottom.GetComponent<SpriteRenderer>().sprite = bg_img4;
            bg3_bottom.GetComponent<SpriteRenderer>().sprite = bg_img4;
            bg2_bottom.GetComponent<SpriteRenderer>().sprite = bg_img4;
            bg1_bottom.GetComponent<SpriteRenderer>().sprite = bg_img4;
        }

        if (Available_Zombies_killed_INT < 20)
        {
            bg1.GetComponent<SpriteRenderer>().sprite = bg_img1;
            bg2.GetComponent<SpriteRenderer>().sprite = bg_img1;
            bg3.GetComponent<SpriteRenderer>().sprite = bg_img1;
            bg4.GetComponent<SpriteRenderer>().sprite = bg_img1;
            bg4_bottom.GetComponent<SpriteRenderer>().sprite = bg_img1;
            bg3_bottom.GetComponent<SpriteRenderer>().sprite = bg_img1;
            bg2_bottom.GetComponent<SpriteRenderer>().sprite = bg_img1;
            bg1_bottom.GetComponent<SpriteRenderer>().sprite = bg_img1;

        }



    }



    public void AUTOFILL()
    {
        Debug.Log("AUTO_FILL");
        // Replaces both references with whatever active objects carry these names.
        store_main1 = GameObject.Find("store_main1");
        storepage = GameObject.Find("Store_page");


    }

    public void GameOverON()
    {


        Button Button = Button_Script.GetComponent<Button>();



        GAME_OVER_ON_OFF = true;
        Game_Over_OBJ.SetActive(true);

        // Clears zombies through the Button script and removes one tagged zombie directly below.
        Button.DestroyAllZombies();
        TIMER.SetActive(false);
        Button.Kill_All_Zombies = false;


        Destroy(GameObject.FindWithTag("zombie")); 



        //PLAY SOUND


        Audio_Source.clip = Resources.Load<AudioClip>("GameOvermp3");
        Audio_Source.Play();




    }

}
