using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;


/// <summary>
/// Handles the on-screen controls, the kill counter, the screen-clearing explosion and the rewarded
/// ad. Public handlers are meant to be wired to UI button events.
/// </summary>
public class Button : MonoBehaviour
{
    public PlayerScript player_script;
    public storescript _Store_Script;
    public Product_Script _product_script;
    public bool RIGHT_BTN;
    public bool LEFT_BTN;
    public player_animation_script _Player1_Fight;
    public bool Weapon_menue_check;
    public timer _pausegame;
    public int onfight_btn;
    public Text zombie_counter_text;
    public int zombie_counter_INT;
    public Text text1;
    public bool Kill_All_Zombies;
    private AudioSource Audio_Source;
    public GameObject Heart;
    public GameObject Player;

    // Use this for initialization

    void Start()
    {
        // Facing starts right, so an attack before any direction press takes the right branch.
        RIGHT_BTN = true;
        zombie_counter_INT = 0;
        zombie_counter_text.text = ":" + zombie_counter_INT;
        onfight_btn = 0;
        text1.text = "zz:" + onfight_btn;

        if (!Advertisement.isInitialized)
        {
#if UNITY_IOS
            Advertisement.Initialize("YOUR_IOS_GAME_ID"); // Project IOS KEY
#else
            Advertisement.Initialize("YOUR_ANDROID_GAME_ID"); // Project Android KEY
#endif
        }
        Audio_Source = GetComponent<AudioSource>();
        Kill_All_Zombies = false;
        Heart.gameObject.SetActive(false);
        Player = GameObject.Find("player");
    }

    //**some btn info***

    public void OnEnterRight()
    {
        RIGHT_BTN = true;
        LEFT_BTN = false;
        Debug.Log("ENTER Right");
        player_script.OnActive();

    }
    public void OnExitRight()
    {
        // Releasing the button keeps the direction flags, so a later attack still faces the last
        // direction pressed.
        RIGHT_BTN = true;
        LEFT_BTN = false;
        Debug.Log("EXIST Right");
        player_script.OnInactive();


    }
    public void OnEnterLeft()
    {
        LEFT_BTN = true;
        RIGHT_BTN = false;
        Debug.Log("ENTER Left ");

        player_script.OnActive();

    }
    public void OnExitLeft()
    {
        LEFT_BTN = true;
        RIGHT_BTN = false;
        Debug.Log("EXIST Left");
        player_script.OnInactive();


    }
    public void OnEnterFIGHT()
    {


        // Goes to 1 on press, and DisableFireBtn sets it back to 0 after 0.1 seconds.
        onfight_btn = 1;
        text1.text = "zz:" + onfight_btn;
        StartCoroutine(DisableFireBtn());
        if (LEFT_BTN == true && RIGHT_BTN == false)
        {
            Debug.Log("ENTER left  FIGHT");
            _Player1_Fight.leftFight();
        }
        else if (LEFT_BTN == false && RIGHT_BTN == true)
        {
            onfight_btn = 1;
            text1.text = "zz:" + onfight_btn;
            Debug.Log("ENTER right FIGHT");
            _Player1_Fight.rightFight();
        }
        else
        {
            _Player1_Fight.rightFight();
        }

    }
    public IEnumerator DisableFireBtn()
    {
        yield return new WaitForSeconds(0.1f);
        onfight_btn = 0;
        text1.text = "zz:" + onfight_btn;
        // FightExit is only called when exactly one direction flag is set.
        if (LEFT_BTN == true && RIGHT_BTN == false)
        {
            Debug.Log("ENTER LEFT!!!!!");
            _Player1_Fight.FightExit();
        }

        else if (LEFT_BTN == false && RIGHT_BTN == true)
        {
            Debug.Log("ENTER RIGHT!!!!!");
            Debug.Log("ENTER right FIGHT");
            _Player1_Fight.FightExit();
        }

    }

    //***in game ZOMBIE COUNTER**
    public void ZombieCounter()
    {
        // Start found the player while it was active. Find misses it once game over has hidden it,
        // so it is looked up by the name "player" only when Start found none.
        if (Player == null) Player = GameObject.Find("player");
        Movement _Movement = Player.GetComponent<Movement>();
        zombie_counter_INT++;
        zombie_counter_text.text = ": " + zombie_counter_INT;
        // Milestones are exact matches. The 10th and 20th calls each show the heart for 5 seconds
        // and reset the player, and no later count triggers it.
        if (zombie_counter_INT == 10)
        {
            StartCoroutine(HEARTStart());
            _Movement.PlayerReset();
        }
        if (zombie_counter_INT == 20)
        {
            StartCoroutine(HEARTStart());
            _Movement.PlayerReset();
        }
    }

    public IEnumerator HEARTStart()
    {
        Heart.gameObject.SetActive(true);
        yield return new WaitForSeconds(5f);
        Heart.gameObject.SetActive(false);

    }




    public void KillAllZombies_btn()
    {
        StartCoroutine(explosion());

    }
    public void DestroyAllZombies()
    {
        // Nothing here clears this flag except explosion() finishing.
        Kill_All_Zombies = true;
    }

    public IEnumerator explosion()
    {   
        Audio_Source.clip = Resources.Load<AudioClip>("explosion_mp3");
        Audio_Source.Play();
        // Zombie-killing stays active for 2 seconds, then the flag clears.
        Kill_All_Zombies = true;
        yield return new WaitForSeconds(2f);
        Kill_All_Zombies = false;
    }

    //****ADS 1 **START**
    public void ADS1()
    {
        // The bonus clip is loaded before the ad so that HandleAdResult plays it on a finished
        // view. It is swapped even if no ad is ready.
        Audio_Source.clip= Resources.Load<AudioClip>("bonusmp3");
        if (Advertisement.IsReady("ads1"))
        {
            Advertisement.Show("ads1", new ShowOptions
            {
                resultCallback = HandleAdResult
            });

        }
    }
    //**** ADS 1 END****

    //*****ADS HANDLE CALLBACK ******
    void HandleAdResult(ShowResult result)
    {
        // Every outcome hides the not-enough-coins dialog. Only a finished view adds coins and
        // saves the balance.
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("ADS Finished EARN 15000 COIN");
 _Store_Script.AvailableBalace_INT = _Store_Script.AvailableBalace_INT + 50000;
                _Store_Script.AvailableBalace_txt.text = " " + _Store_Script.AvailableBalace_INT;
                _Store_Script.Saved();
                Audio_Source.Play();
                _product_script.Not_Enough_Coins_Dialog.gameObject.SetActive(false);
                break;
            case ShowResult.Skipped:
                Debug.Log("PLAYER SKIPPED ADS");
                _product_script.Not_Enough_Coins_Dialog.gameObject.SetActive(false);
                break;
            case ShowResult.Failed:
                Debug.Log("NO INTERENET OR FAILED ,NO COINS");
                _product_script.Not_Enough_Coins_Dialog.gameObject.SetActive(false);
                break;
        }
    }





    public void doExitGame()
    {
        Application.Quit();
    }

}
