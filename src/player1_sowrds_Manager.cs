using UnityEngine;

/// <summary>
/// On the object sword1: the power of the player's sword, which Zombies.zombiehealthdecrease
/// subtracts from a zombie's health.
/// </summary>
public class player1_sowrds_Manager : MonoBehaviour
{
    public int sword_power;
}
