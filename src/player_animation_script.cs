/*
 * Holds the player's facing and animation state for other scripts. It plays fight and idle states
 * through its Animator, keeps facing flags that the direction handlers set, and publishes x as a
 * truncated integer that Zombies compare against. FixedUpdate raises Camera_Move_ON_OF while the
 * player faces right past x = -3, and a one-second coroutine lowers it again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class player_animation_script : MonoBehaviour
{
    public bool Camera_Move_ON_OF;
    public Animator m_Animator;


    public bool Direction_Right;
    public bool Direction_Left;
    int left, right;


    public float X_Pos_Player;

    public int x_pos_Player_INT;

    public Button _button;


    void Start()
    {
        Camera_Move_ON_OF = false;


        m_Animator = GetComponent<Animator>();


        m_Animator.Play("idle");

     
        // Start and PlayerResetPosition use the same fixed starting point.
        transform.position = new Vector3(-9, -0.25f, 100);


        Direction_Right = true;

       
    }

    // Update is called once per frame
    void Update()
    {
            // The integer is taken before the float is refreshed, so it trails by one frame: -2.9
            // becomes -2.
            x_pos_Player_INT = (int)X_Pos_Player;
        X_Pos_Player = gameObject.transform.position.x;
    }


    public void leftFight()
    {

        left = 1;
        right = 0;

        m_Animator.Play("leftfight");

    }

    public void rightFight()
    {

        left = 0;
        right = 1;

        m_Animator.Play("rightfight");
    }

    /// <summary>
    /// left and right remember the last fight side; before any fight both are 0 and no state plays.
    /// </summary>
    public void FightExit()
    {
        if (left == 1 && right == 0)
        {
            m_Animator.Play("walkleft");

        }
        if (left == 0 && right == 1)
        {
            m_Animator.Play("idle");

        }
    }

    public void GetPlayerDirectionRight()
    {

        Direction_Left = false;
        Direction_Right = true;
    }

    public void GetPlayerDirectionLeft()
    {

        Direction_Left = true;
        Direction_Right = false;
    }


    /// <summary>
    /// Each qualifying physics step starts another coroutine, and whichever one finishes sets the
    /// flag false until the next step sets it true.
    /// </summary>
    public void FixedUpdate()
    {
        if (x_pos_Player_INT > -3)
        {
            if (Direction_Right == true)
            {
                



                StartCoroutine(Turn_OFF_Camera_move_on_off());
               
                Camera_Move_ON_OF = true;
            }
        }

    }
    private IEnumerator Turn_OFF_Camera_move_on_off()
    {
        yield return new WaitForSeconds(1f);
        Camera_Move_ON_OF = false;

    }

    public void PlayerResetPosition()
    {
        transform.position = new Vector3(-9, -0.25f, 100);


    }
}
