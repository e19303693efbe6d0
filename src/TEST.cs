using UnityEngine;

public class TEST : MonoBehaviour
{

    public GameObject _Player_Pos;
    public float X_pos_Zombies;
    public int x_pos_Zombie_INT;
    public float speed = 300;

    // Start is called before the first frame update
    public void Start()
    {
        _Player_Pos = GameObject.Find("player"); //FIND PLAYER OBJECT IN SCENE

       

    }

    // Update is called once per frame
    public void Update()
    {

        player_animation_script Player_animation_script = _Player_Pos.GetComponent<player_animation_script>(); // FIND SCRIPT PLAYER IS ON


        // Uses the x value stored on the previous frame, since X_pos_Zombies is only updated
        // further down.
        x_pos_Zombie_INT = (int)X_pos_Zombies; // CONVERT FLOAT TO INT



        //THIS IS THE MOVEMENT TO MOVE THIS ZOMBIE TOWARDS THE PLAYER

        speed = 3;

        X_pos_Zombies = (this.gameObject.transform.position.x); //GETS THIS OBJECT x pos

        // Compares whole-number positions, so the zombie stands still when both round to the same
        // integer.
        if (Player_animation_script.x_pos_Player_INT < x_pos_Zombie_INT) //IF PLAYER IS LESS THAN x pos of this object .. move left
        {

            transform.position += Vector3.left * speed * Time.deltaTime;
        }



        if (Player_animation_script.x_pos_Player_INT > x_pos_Zombie_INT) //IF PLAYER IS GREATER THAN x pos of this object .. move right
        {
            transform.position += Vector3.right * speed * Time.deltaTime;

        }




    }
}
