/*
 * Drives the planet target. It picks a random planet sprite, turns the meter value tapped on the
 * player controller into one of ten crack outcomes, and pays rewards when the planet breaks.
 * Z_PlayerController calls Strike_Planet with the meter value. Values below 88 end the run by
 * setting its is_GameOver flag, while 88 and above go through Next_Planets, which grants balls,
 * raises the controller's power_Point and sets its saiyan_pow. Both paths start the percentage
 * count-up that Update runs. End_Clrack_10 shows the explosion, and Exploy_Planets moves the
 * planet 18.5 units ahead and hands control back through End_Planet.
 */
using UnityEngine;
using UnityEngine.UI;

public class Z_Planets : MonoBehaviour
{
    private Animator ani;
    private float force_Clrack;

    public SpriteRenderer planets_S;
    /// <summary>
    /// Indices 0 to 17 are intact planets picked at random; index 18 is the broken sprite shown by
    /// End_Clrack_10, so the array needs at least 19 entries.
    /// </summary>
    public Sprite[] planets_Sprits;

    public Animator mirror_Ani;

    private AudioSource audi;

    public Transform effect_Trans;
    public ParticleSystem effect;

    public Z_PlayerController z_Con;

    public Animator text_Ani;
    public Text phantram_Text;
    public Text pow_Text;
    /// <summary>
    /// Count-up state for the percentage label: is_phantram_Run switches it on, phantram_Int is the
    /// target, and incet_PhanTram is the value shown so far.
    /// </summary>
    private bool is_phantram_Run;
    private int phantram_Int;
    private int incet_PhanTram;

    /// <summary>
    /// Planets destroyed since Awake. It only grows, and Next_Planets uses it to choose the reward
    /// band.
    /// </summary>
    private int planet_Number_Destroy;
    void Awake()
    {
        ani = GetComponent<Animator>();
        audi = GetComponent<AudioSource>();
        planet_Number_Destroy = 0;
        phantram_Int = 0;
        is_phantram_Run = false;
        incet_PhanTram = 0;
        // Random.Range with integers excludes the upper bound, so this picks 0 to 17 and never the
        // broken sprite at 18.
        planets_S.sprite = planets_Sprits[Random.Range(0, 18)];

    }

    void Update()
    {
        if (is_phantram_Run)
        {
            // Steps three points per frame and may pass the target; the check below then shows the
            // exact target. For a target of 50 the label reads 3%, 6% ... 48%, 51%, then 50%.
            incet_PhanTram += 3;
            phantram_Text.text = "" + incet_PhanTram + "%";
            if (incet_PhanTram >= phantram_Int)
            {
                is_phantram_Run = false;
                phantram_Text.text = "" + phantram_Int + "%";
                // Reset so the next strike counts up from zero again.
                incet_PhanTram = 0;
            }
        }
    }
    /// <summary>
    /// force is the meter value at the tap. It can sit slightly below 0 or above 100, because the
    /// meter passes its limit by one step before reversing.
    /// </summary>
    public void Strike_Planet(float force)
    {
        force_Clrack = force;
        Clrack_Piece();
    }

    private void Clrack_Piece()
    {
        // The bands below do not overlap and together cover the whole range, so exactly one branch
        // runs for a given value. Values under 9, including slightly negative ones, land here.
        if (force_Clrack < 9)
        {
            ani.SetTrigger("Clrack 1");
            mirror_Ani.SetTrigger("Mirror 1");
            text_Ani.SetTrigger("Active");
            is_phantram_Run = true;
            phantram_Text.text = "0";
            pow_Text.text = "0 Pow";
            // The cast truncates toward zero, so 8.7 counts up to 8% and -0.4 counts up to 0%.
            phantram_Int = (int)force_Clrack;
            // Setting the controller's flag makes its Update return early, which freezes the meter
            // and movement. All nine bands under 88 end the run this way.
            z_Con.is_GameOver = true;
        }
        if (force_Clrack >= 9 && force_Clrack < 18)
        {
            ani.SetTrigger("Clrack 2");
            mirror_Ani.SetTrigger("Mirror 1");
            text_Ani.SetTrigger("Active");
            is_phantram_Run = true;
            phantram_Text.text = "0";
            pow_Text.text = "0 Pow";
            phantram_Int = (int)force_Clrack;
            z_Con.is_GameOver = true;
        }
        if (force_Clrack >= 18 && force_Clrack < 27)
        {
            ani.SetTrigger("Clrack 3");
            mirror_Ani.SetTrigger("Mirror 1");
            text_Ani.SetTrigger("Active");
            is_phantram_Run = true;
            phantram_Text.text = "0";
            pow_Text.text = "0 Pow";
            phantram_Int = (int)force_Clrack;
            z_Con.is_GameOver = true;
        }
        if (force_Clrack >= 27 && force_Clrack < 36)
        {
            ani.SetTrigger("Clrack 4");
            mirror_Ani.SetTrigger("Mirror 1");
            text_Ani.SetTrigger("Active");
            is_phantram_Run = true;
            phantram_Text.text = "0";
            pow_Text.text = "0 Pow";
            phantram_Int = (int)force_Clrack;
            z_Con.is_GameOver = true;
        }
        if (force_Clrack >= 36 && force_Clrack < 45)
        {
            ani.SetTrigger("Clrack 5");
            mirror_Ani.SetTrigger("Mirror 1");
            text_Ani.SetTrigger("Active");
            is_phantram_Run = true;
            phantram_Text.text = "0";
            pow_Text.text = "0 Pow";
            phantram_Int = (int)force_Clrack;
            z_Con.is_GameOver = true;
        }
        if (force_Clrack >= 45 && force_Clrack < 54)
        {
            ani.SetTrigger("Clrack 6");
            mirror_Ani.SetTrigger("Mirror 1");
            text_Ani.SetTrigger("Active");
            is_phantram_Run = true;
            phantram_Text.text = "0";
            pow_Text.text = "0 Pow";
            phantram_Int = (int)force_Clrack;
            z_Con.is_GameOver = true;
        }
        // From here the bands widen, to 11 points (54 to 64, 65 to 75) and then 12 points (76 to
        // 87), where the lower bands are 9 points wide.
        if (force_Clrack >= 54 && force_Clrack < 65)
        {
            ani.SetTrigger("Clrack 7");
            mirror_Ani.SetTrigger("Mirror 1");
            text_Ani.SetTrigger("Active");
            is_phantram_Run = true;
            phantram_Text.text = "0";
            pow_Text.text = "0 Pow";
            phantram_Int = (int)force_Clrack;
            z_Con.is_GameOver = true;
        }
        if (force_Clrack >= 65 && force_Clrack < 76)
        {
            ani.SetTrigger("Clrack 8");
            mirror_Ani.SetTrigger("Mirror 1");
            text_Ani.SetTrigger("Active");
            is_phantram_Run = true;
            phantram_Text.text = "0";
            pow_Text.text = "0 Pow";
            phantram_Int = (int)force_Clrack;
            z_Con.is_GameOver = true;
        }
        if (force_Clrack >= 76 && force_Clrack < 88)
        {
            ani.SetTrigger("Clrack 9");
            mirror_Ani.SetTrigger("Mirror 1");
            text_Ani.SetTrigger("Active");
            is_phantram_Run = true;
            phantram_Text.text = "0";
            pow_Text.text = "0 Pow";
            phantram_Int = (int)force_Clrack;
            z_Con.is_GameOver = true;

        }
        // From 88 the planet breaks. Each band sets how fast the controller's Saiyan meter fills
        // and which reward tier Next_Planets pays, and none of these paths sets is_GameOver.
        if (force_Clrack >= 88 && force_Clrack < 92)
        {
            ani.SetTrigger("Clrack 10");
            mirror_Ani.SetTrigger("Mirror 2");
            // Added to the Saiyan meter once per frame while it runs; at 0.3, a threshold of 100
            // takes about 334 frames.
            z_Con.saiyan_pow = 0.3f;
            Next_Planets(1, force_Clrack);
        }
        if (force_Clrack >= 92 && force_Clrack < 96)
        {
            ani.SetTrigger("Clrack 10");
            mirror_Ani.SetTrigger("Mirror 2");
            z_Con.saiyan_pow = 0.4f;
            Next_Planets(2, force_Clrack);
        }
        if (force_Clrack >= 96 && force_Clrack < 100)
        {
            ani.SetTrigger("Clrack 10");
            mirror_Ani.SetTrigger("Mirror 2");
            z_Con.saiyan_pow = 0.6f;
            Next_Planets(3, force_Clrack);
        }
        // An overshoot past 100, such as 101.1, lands here with Mirror 3, and the count-up target
        // is capped at 100.
        if (force_Clrack >= 100)
        {
            ani.SetTrigger("Clrack 10");
            mirror_Ani.SetTrigger("Mirror 3");
            z_Con.saiyan_pow = 0.8f;
            Next_Planets(4, 100);
        }

    }

    /// <summary>
    /// tier is the explosion tier, 1 to 4, and percent is the percentage to count up to. Rewards
    /// rise with the tier and with how many planets this run has destroyed.
    /// </summary>
    private void Next_Planets(int tier, float percent)
    {
        // Incremented before the switch, so the first broken planet counts as 1 and the lowest
        // band in effect covers planets 1 to 4.
        planet_Number_Destroy += 1;

        // Balls paid for planets 1–4, 5–9, 10–14, 15–19, 20–29 and 30 onward. Tier 1 pays 2, 3, 4,
        // 5, 6, 8; tier 2 pays 3, 4, 5, 6, 8, 10; tier 3 pays 4, 5, 6, 8, 10, 12; tier 4 pays 6,
        // 8, 10, 12, 15, 20. For example, the seventh planet at tier 3 earns 5.
        switch (tier)
        {
            case 1:
                if (planet_Number_Destroy >= 0 && planet_Number_Destroy < 5)
                {
                    z_Con.Earn_Ball(2);
                }
                if (planet_Number_Destroy >= 5 && planet_Number_Destroy < 10)
                {
                    z_Con.Earn_Ball(3);
                }
                if (planet_Number_Destroy >= 10 && planet_Number_Destroy < 15)
                {
                    z_Con.Earn_Ball(4);
                }
                if (planet_Number_Destroy >= 15 && planet_Number_Destroy < 20)
                {
                    z_Con.Earn_Ball(5);
                }
                if (planet_Number_Destroy >= 20 && planet_Number_Destroy < 30)
                {
                    z_Con.Earn_Ball(6);
                }
                if (planet_Number_Destroy >= 30)
                {
                    z_Con.Earn_Ball(8);
                }
      
                text_Ani.SetTrigger("Active");
                is_phantram_Run = true;
                phantram_Text.text = "0";
                // The Pow figure is only displayed. The integer Random.Range excludes its upper
                // bound, so it is 21 to 30 here, 31 to 39 for tier 2, 42 to 50 for tier 3 and 53
                // to 67 for tier 4.
                pow_Text.text = "" + Random.Range(21, 31) + " Pow";
                phantram_Int = (int)percent;

                break;
            case 2:
                if (planet_Number_Destroy >= 0 && planet_Number_Destroy < 5)
                {
                    z_Con.Earn_Ball(3);
                }
                if (planet_Number_Destroy >= 5 && planet_Number_Destroy < 10)
                {
                    z_Con.Earn_Ball(4);
                }
                if (planet_Number_Destroy >= 10 && planet_Number_Destroy < 15)
                {
                    z_Con.Earn_Ball(5);
                }
                if (planet_Number_Destroy >= 15 && planet_Number_Destroy < 20)
                {
                    z_Con.Earn_Ball(6);
                }
                if (planet_Number_Destroy >= 20 && planet_Number_Destroy < 30)
                {
                    z_Con.Earn_Ball(8);
                }
                if (planet_Number_Destroy >= 30)
                {
                    z_Con.Earn_Ball(10);
                }
                text_Ani.SetTrigger("Active");
                is_phantram_Run = true;
                phantram_Text.text = "0";
                pow_Text.text = "" + Random.Range(31, 40) + " Pow";
                phantram_Int = (int)percent;

                break;
            case 3:
                if (planet_Number_Destroy >= 0 && planet_Number_Destroy < 5)
                {
                    z_Con.Earn_Ball(4);
                }
                if (planet_Number_Destroy >= 5 && planet_Number_Destroy < 10)
                {
                    z_Con.Earn_Ball(5);
                }
                if (planet_Number_Destroy >= 10 && planet_Number_Destroy < 15)
                {
                    z_Con.Earn_Ball(6);
                }
                if (planet_Number_Destroy >= 15 && planet_Number_Destroy < 20)
                {
                    z_Con.Earn_Ball(8);
                }
                if (planet_Number_Destroy >= 20 && planet_Number_Destroy < 30)
                {
                    z_Con.Earn_Ball(10);
                }
                if (planet_Number_Destroy >= 30)
                {
                    z_Con.Earn_Ball(12);
                }
        
                text_Ani.SetTrigger("Active");
                is_phantram_Run = true;
                phantram_Text.text = "0";
                pow_Text.text = "" + Random.Range(42, 51) + " Pow";
                phantram_Int = (int)percent;

                break;
            case 4:
                if (planet_Number_Destroy >= 0 && planet_Number_Destroy < 5)
                {
                    z_Con.Earn_Ball(6);
                }
                if (planet_Number_Destroy >= 5 && planet_Number_Destroy < 10)
                {
                    z_Con.Earn_Ball(8);
                }
                if (planet_Number_Destroy >= 10 && planet_Number_Destroy < 15)
                {
                    z_Con.Earn_Ball(10);
                }
                if (planet_Number_Destroy >= 15 && planet_Number_Destroy < 20)
                {
                    z_Con.Earn_Ball(12);
                }
                if (planet_Number_Destroy >= 20 && planet_Number_Destroy < 30)
                {
                    z_Con.Earn_Ball(15);
                }
                if (planet_Number_Destroy >= 30)
                {
                    z_Con.Earn_Ball(20);
                }
                text_Ani.SetTrigger("Active");
                is_phantram_Run = true;
                phantram_Text.text = "0";
                pow_Text.text = "" + Random.Range(53, 68) + " Pow";
                phantram_Int = (int)percent;

                break;
            // Clrack_Piece only passes 1 to 4, so calls from there never reach this case.
            default:
                break;
        }
        // Raises the controller's per-frame meter step after every broken planet, by less as the
        // step grows. From the starting 0.6 it goes 1.0, 1.4, 1.8, then 2.1, 2.4, 2.7. Values
        // below 0.6 are left unchanged.
        if (z_Con.power_Point >= 0.6f && z_Con.power_Point < 1.5f)
        {
            z_Con.power_Point += 0.4f;
        }
        else if (z_Con.power_Point >= 1.5f && z_Con.power_Point < 2.5f)
        {
            z_Con.power_Point += 0.3f;
        }
        else if (z_Con.power_Point >= 2.5f && z_Con.power_Point < 4f)
        {
            z_Con.power_Point += 0.2f;
        }
        else if (z_Con.power_Point >= 4f && z_Con.power_Point < 6f)
        {
            z_Con.power_Point += 0.15f;
        }
        else if (z_Con.power_Point >= 6)
        {
            z_Con.power_Point += 0.05f;
        }
    }

    /// <summary>
    /// Returns the player controller to its idle animation.
    /// </summary>
    public void Lost_Clrack()
    {
        z_Con.Idle_Ani();
    }
    /// <summary>
    /// Forwards to the controller's game-over screen, which banks the run's balls and stops time.
    /// </summary>
    public void Lost_Game()
    {
        z_Con.Lost_Game_Player();
    }
    /// <summary>
    /// Shows the broken sprite, starts the Exploy animation and sound, and places the particle
    /// effect one unit along negative z from the planet.
    /// </summary>
    public void End_Clrack_10()
    {
        planets_S.sprite = planets_Sprits[18];
        ani.SetTrigger("Exploy");
        audi.Play();
        effect_Trans.position = transform.position - Vector3.forward;
        // Calling Stop before Play restarts the effect from its beginning, even if an earlier
        // burst is still playing.
        effect.Stop();
        effect.Play();
    }

    public void Exploy_Planets()
    {
        // Uses the same 18.5-unit step that End_Planet adds to the player's target, so the player
        // stops at the same distance from the new planet.
        transform.position = transform.position + new Vector3(18.5f,0,0);
        ani.SetTrigger("Idle");
        planets_S.sprite = planets_Sprits[Random.Range(0, 18)];
        // Hands control back to the controller only after the planet has been moved and given a
        // new sprite.
        z_Con.End_Planet();
    }

}
