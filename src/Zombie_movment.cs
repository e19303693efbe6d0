using UnityEngine;

/// <summary>
/// Empty; movement toward the player is done in TEST.
/// </summary>
public class Zombie_movment : MonoBehaviour
{ 
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
