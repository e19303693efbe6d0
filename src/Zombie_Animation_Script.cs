/*
 * Caches the Animator on Start, then switches it straight to the walkleft or idle state on
 * request.
 */
using UnityEngine;

public class Zombie_Animation_Script : MonoBehaviour
{


    public Animator m_Animator;

    void Start()
    {
        m_Animator = GetComponent<Animator>();


    }


    public void walkleft()
    {
        m_Animator.Play("walkleft");

    }


    public void idle()
    {
        m_Animator.Play("idle");

    }




}
