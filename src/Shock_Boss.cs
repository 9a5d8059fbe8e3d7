/*
 * Walks a shock effect along a row of points, one step per Shock_Trans call. The pattern is chosen
 * by the static BossController_2.boss_Level. Shock_Action resets the step counter and, for levels
 * 13, 19, 29 and 35, first places the effect at x 6. Each Shock_Trans call restarts the sound,
 * moves to the next point and fires Action again. After the last point it parks at (-100, 0, 0),
 * triggers Idle, resets the counter and deactivates. Levels 23, 24, 39 and 40 take points from
 * number_Shock_Vector. Other levels only replay the sound.
 */
using UnityEngine;
using System;

public class Shock_Boss : MonoBehaviour
{
    // Start is called before the first frame update
    private Animator ani;
    /// <summary>
    /// Step index within the current level's sequence; reset by Shock_Action and by the final step.
    /// </summary>
    private int score_Shock;
    private AudioSource audi;
    /// <summary>
    /// Levels 23 and 39 read entries 0 to 2, and levels 24 and 40 read entries 3 to 6, so seven
    /// entries are needed for those.
    /// </summary>
    public Vector3[] number_Shock_Vector;
    /// <summary>
    /// A value of 1 turns on a random tint in Start.
    /// </summary>
    public int number_Shock_Color;
    public Color[] color_Shock;
    private SpriteRenderer sprite_Ren;


    private void Start()
    {
        ani = GetComponent<Animator>();
        audi = GetComponent<AudioSource>();
        sprite_Ren = GetComponent<SpriteRenderer>();
        score_Shock = 0;
        if(number_Shock_Color == 1)
        {
            // The int overload excludes the upper bound, so any index from 0 to Length-1 can come
            // up. The array must not be empty when tinting is on. Start runs once per object, so
            // re-enabling keeps the same colour.
            sprite_Ren.color = color_Shock[UnityEngine.Random.Range(0,color_Shock.Length)];
        }
    }

    public void Shock_Action()
    {
        // Only these levels set a starting point; for the others the effect starts wherever it
        // already is.
        switch (BossController_2.boss_Level)
        {
            case 13:
                transform.position = new Vector3(6.0f, -4.15f, 0.0f);
                break;

            case 19:
                transform.position = new Vector3(6.0f, -4.15f, 0.0f);
                break;

            case 29:
                transform.position = new Vector3(6.0f, -4.15f, 0.0f);
                break;

            case 35:
                transform.position = new Vector3(6.0f, -4.15f, 0.0f);
                break;

            default: break;
        }

        ani.SetTrigger("Action");
        // Resetting here restarts the chain from step 0 even if an earlier chain was cut short.
        score_Shock = 0;
    }

    public void Shock_Trans()
    {
        // Stop then Play restarts the clip from the beginning on every step, even for levels with
        // no pattern.
        audi.Stop();
        audi.Play();
        switch (BossController_2.boss_Level)
        {
            case 13:


                // Trace for level 13: Shock_Action puts the effect at x 6, then successive calls
                // move it to 2, -2 and -6. The fourth call parks and deactivates it.
                switch (score_Shock)
                {
                    case 0:
                        transform.position = new Vector3(2.0f, -4.15f, 0.0f);
                        ani.SetTrigger("Action");
                        score_Shock = 1;
                        break;

                    case 1:
                        transform.position = new Vector3(-2.0f, -4.15f, 0.0f);
                        ani.SetTrigger("Action");
                        score_Shock = 2;
                        break;

                    case 2:
                        transform.position = new Vector3(-6.0f, -4.15f, 0.0f);
                        ani.SetTrigger("Action");
                        score_Shock = 3;
                        break;

                    case 3:
                        // The parking point lies far outside the row of points used here; the
                        // object must be re-enabled before its next use.
                        transform.position = new Vector3(-100.0f, 0.0f, 0.0f);
                        ani.SetTrigger("Idle");
                        score_Shock = 0;
                        this.gameObject.SetActive(false);
                        break;

                    default: break;
                }

                break;

            case 19:


                // Level 19 starts at 6 and steps by 2 down to -8, giving eight positions. The
                // eighth call parks the effect.
                switch (score_Shock)
                {
                    case 0:
                        transform.position = new Vector3(4.0f, -4.15f, 0.0f);
                        ani.SetTrigger("Action");
                        score_Shock = 1;
                        break;

                    case 1:
                        transform.position = new Vector3(2.0f, -4.15f, 0.0f);
                        ani.SetTrigger("Action");
                        score_Shock = 2;
                        break;

                    case 2:
                        transform.position = new Vector3(0.0f, -4.15f, 0.0f);
                        ani.SetTrigger("Action");
                        score_Shock = 3;
                        break;

                    case 3:
                        transform.position = new Vector3(-2.0f, -4.15f, 0.0f);
                        ani.SetTrigger("Action");
                        score_Shock = 4;
                        break;

                    case 4:
                        transform.position = new Vector3(-4.0f, -4.15f, 0.0f);
                        ani.SetTrigger("Action");
                        score_Shock = 5;
                        break;

                    case 5:
                        transform.position = new Vector3(-6.0f, -4.15f, 0.0f);
                        ani.SetTrigger("Action");
                        score_Shock = 6;
                        break;

                    case 6:
                        transform.position = new Vector3(-8.0f, -4.15f, 0.0f);
                        ani.SetTrigger("Action");
                        score_Shock = 7;
                        break;

                    case 7:
                        transform.position = new Vector3(-100.0f, 0.0f, 0.0f);
                        ani.SetTrigger("Idle");
                        score_Shock = 0;
                        this.gameObject.SetActive(false);
                        break;
                    default: break;
                }


                break;

            case 23:

                // Three points from number_Shock_Vector, then the fourth call parks.
                switch (score_Shock)
                {
                    case 0:
                        transform.position = number_Shock_Vector[0];
                        ani.SetTrigger("Action");
                        score_Shock = 1;
                        break;

                    case 1:
                        transform.position = number_Shock_Vector[1];
                        ani.SetTrigger("Action");
                        score_Shock = 2;
                        break;

                    case 2:
                        transform.position = number_Shock_Vector[2];
                        ani.SetTrigger("Action");
                        score_Shock = 3;
                        break;

                    case 3:
                        transform.position = new Vector3(-100.0f, 0.0f, 0.0f);
                        ani.SetTrigger("Idle");
                        score_Shock = 0;
                        this.gameObject.SetActive(false);
                        break;

                    default: break;
                }

                break;

            case 24:

                // Four points from entries 3 to 6, then the fifth call parks.
                switch (score_Shock)
                {
                    case 0:
                        transform.position = number_Shock_Vector[3];
                        ani.SetTrigger("Action");
                        score_Shock = 1;
                        break;

                    case 1:
                        transform.position = number_Shock_Vector[4];
                        ani.SetTrigger("Action");
                        score_Shock = 2;
                        break;

                    case 2:
                        transform.position = number_Shock_Vector[5];
                        ani.SetTrigger("Action");
                        score_Shock = 3;
                        break;

                    case 3:
                        transform.position = number_Shock_Vector[6];
                        ani.SetTrigger("Action");
                        score_Shock = 4;
                        break;

                    case 4:
                        transform.position = new Vector3(-100.0f, 0.0f, 0.0f);
                        ani.SetTrigger("Idle");
                        score_Shock = 0;
                        this.gameObject.SetActive(false);
                        break;

                    default: break;
                }

                break;

            case 29:

                // Same sequence as level 13.
                switch (score_Shock)
                {
                    case 0:
                        transform.position = new Vector3(2.0f, -4.15f, 0.0f);
                        ani.SetTrigger("Action");
                        score_Shock = 1;
                        break;

                    case 1:
                        transform.position = new Vector3(-2.0f, -4.15f, 0.0f);
                        ani.SetTrigger("Action");
                        score_Shock = 2;
                        break;

                    case 2:
                        transform.position = new Vector3(-6.0f, -4.15f, 0.0f);
                        ani.SetTrigger("Action");
                        score_Shock = 3;
                        break;

                    case 3:
                        transform.position = new Vector3(-100.0f, 0.0f, 0.0f);
                        ani.SetTrigger("Idle");
                        score_Shock = 0;
                        this.gameObject.SetActive(false);
                        break;

                    default: break;
                }

                break;

            case 35:

                // Same sequence as level 19.
                switch (score_Shock)
                {
                    case 0:
                        transform.position = new Vector3(4.0f, -4.15f, 0.0f);
                        ani.SetTrigger("Action");
                        score_Shock = 1;
                        break;

                    case 1:
                        transform.position = new Vector3(2.0f, -4.15f, 0.0f);
                        ani.SetTrigger("Action");
                        score_Shock = 2;
                        break;

                    case 2:
                        transform.position = new Vector3(0.0f, -4.15f, 0.0f);
                        ani.SetTrigger("Action");
                        score_Shock = 3;
                        break;

                    case 3:
                        transform.position = new Vector3(-2.0f, -4.15f, 0.0f);
                        ani.SetTrigger("Action");
                        score_Shock = 4;
                        break;

                    case 4:
                        transform.position = new Vector3(-4.0f, -4.15f, 0.0f);
                        ani.SetTrigger("Action");
                        score_Shock = 5;
                        break;

                    case 5:
                        transform.position = new Vector3(-6.0f, -4.15f, 0.0f);
                        ani.SetTrigger("Action");
                        score_Shock = 6;
                        break;

                    case 6:
                        transform.position = new Vector3(-8.0f, -4.15f, 0.0f);
                        ani.SetTrigger("Action");
                        score_Shock = 7;
                        break;

                    case 7:
                        transform.position = new Vector3(-100.0f, 0.0f, 0.0f);
                        ani.SetTrigger("Idle");
                        score_Shock = 0;
                        this.gameObject.SetActive(false);
                        break;

                    default: break;
                }

                break;
            case 39:

                // Same points as level 23.
                switch (score_Shock)
                {
                    case 0:
                        transform.position = number_Shock_Vector[0];
                        ani.SetTrigger("Action");
                        score_Shock = 1;
                        break;

                    case 1:
                        transform.position = number_Shock_Vector[1];
                        ani.SetTrigger("Action");
                        score_Shock = 2;
                        break;

                    case 2:
                        transform.position = number_Shock_Vector[2];
                        ani.SetTrigger("Action");
                        score_Shock = 3;
                        break;

                    case 3:
                        transform.position = new Vector3(-100.0f, 0.0f, 0.0f);
                        ani.SetTrigger("Idle");
                        score_Shock = 0;
                        this.gameObject.SetActive(false);
                        break;

                    default: break;
                }

                break;

            case 40:

                // Same points as level 24.
                switch (score_Shock)
                {
                    case 0:
                        transform.position = number_Shock_Vector[3];
                        ani.SetTrigger("Action");
                        score_Shock = 1;
                        break;

                    case 1:
                        transform.position = number_Shock_Vector[4];
                        ani.SetTrigger("Action");
                        score_Shock = 2;
                        break;

                    case 2:
                        transform.position = number_Shock_Vector[5];
                        ani.SetTrigger("Action");
                        score_Shock = 3;
                        break;

                    case 3:
                        transform.position = number_Shock_Vector[6];
                        ani.SetTrigger("Action");
                        score_Shock = 4;
                        break;

                    case 4:
                        transform.position = new Vector3(-100.0f, 0.0f, 0.0f);
                        ani.SetTrigger("Idle");
                        score_Shock = 0;
                        this.gameObject.SetActive(false);
                        break;

                    default: break;
                }

                break;

            default: break;
        }
    }
}
