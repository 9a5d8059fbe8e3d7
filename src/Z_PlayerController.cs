/*
 * Runs the player side of the loop: walking to each planet, the back-and-forth power meter, the
 * strike tap, the Saiyan meter that upgrades the character, pausing and the game-over payout.
 * Update moves the player to next_Pos; on arrival it starts the meter and unlocks
 * On_Attack_Planets, which sends force_Clrack to Z_Planets.Strike_Planet and locks again.
 * Z_Planets writes back power_Point, saiyan_pow, is_GameOver and balls, and calls End_Planet after
 * a break. End_Planet sets the next target and runs the Saiyan meter until Saiyan() starts the
 * next walk.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Z_PlayerController : MonoBehaviour
{
    private Animator ani;
    private Transform trans;
    private float speed;
    private Vector3 next_Pos;
    private AudioSource audi;
    /// <summary>
    /// Clip slots used below: 0 by Summon_Sound, 1 by the attack, 2 by a level-up and 3 by
    /// End_Planet, so the array needs at least four entries.
    /// </summary>
    public AudioClip[] audi_Clip;

    public Z_Planets planet_Scrips;

    private float force_Clrack;

    public Text z_Ball_Text;
    /// <summary>
    /// current_Ball is this run's earnings; total_Ball is the stored total, loaded in Awake and
    /// increased in Lost_Game_Player.
    /// </summary>
    public int current_Ball;
    public int total_Ball;

    public Slider saiyan_Slider;
    /// <summary>
    /// Saiyan meter state: current_Saiyan_Pow fills by saiyan_pow per frame toward
    /// next_Pow_Saiyan_Level. Reaching the threshold sets is_Up_Saiyan, which Saiyan() consumes to
    /// raise current_Saiyan_Level.
    /// </summary>
    private int next_Pow_Saiyan_Level;
    public float saiyan_pow;
    private bool is_Saiyan_Run;
    private float current_Saiyan_Pow;
    private int current_Saiyan_Level;
    private bool is_Up_Saiyan;

    public Slider power_Slider;
    /// <summary>
    /// Base amount the power meter moves per frame. It starts at 0.6 and Z_Planets raises it after
    /// each broken planet.
    /// </summary>
    public float power_Point;
    /// <summary>
    /// is_Increct is the meter's direction, is_Power_Active true freezes the meter,
    /// is_Attack_Planet true blocks taps, and is_Run moves the player toward next_Pos.
    /// </summary>
    private bool is_Increct;
    private bool is_Power_Active;
    public bool is_Attack_Planet;
    private bool is_Run;

    public Canvas ui_Canvas;
    public Canvas pause_Canvas;

    public bool is_GameOver;
    public bool is_Pause_Game;

    public Canvas gameOver_Canvas;
    public Text ball_Earn_Text;
    public Text ball_X2_Text;
    public Text ball_Total_Text;

    /// <summary>
    /// Set to 1 or 2 by Lost_Game_Player; 2 means an interstitial was requested, which
    /// OnDesTroy_Ads checks.
    /// </summary>
    private int random_Show_Ads;
    public Show_Menu_Ads show_Menu_Adss;
    void Awake()
    {
        // Time.timeScale is global and survives scene loads, so it is reset here after Pause_Game
        // or Lost_Game_Player set it to 0.
        Time.timeScale = 1;
        // Forces a 5:3 view whatever the screen's shape.
        Camera.main.aspect = 1.6666666f;
        trans = GetComponent<Transform>();
        ani = GetComponent<Animator>();
        audi = GetComponent<AudioSource>();
        speed = 15;
        next_Pos = new Vector3(14.5f, -0.35f, 0);

        // PlayerPrefs.GetInt returns 0 when the key has not been saved yet.
        total_Ball = PlayerPrefs.GetInt("TOTALGOLD");
        current_Ball = 0;
        z_Ball_Text.text = "" + current_Ball;

        power_Point = 0.6f;

        is_GameOver = false;
        is_Pause_Game = false;

        current_Saiyan_Level = 1;
        is_Up_Saiyan = false;
        current_Saiyan_Pow = 0;
        next_Pow_Saiyan_Level = 100;
        saiyan_Slider.maxValue = next_Pow_Saiyan_Level;
        is_Saiyan_Run = false;

        force_Clrack = 0;
        power_Slider.maxValue = 100;
        is_Power_Active = true;
        is_Increct = true;
        // Taps stay blocked until the player first reaches next_Pos.
        is_Attack_Planet = true;

        is_Run = false;
        random_Show_Ads = 0;

    }

    void Update()
    {
        // Game over or pause stops movement and both meters. The meters step per frame rather than
        // by Time.deltaTime, so a timeScale of 0 alone would not stop them.
        if (is_GameOver)
        {
            return;
        }
        if (is_Pause_Game)
        {
            return;
        }
        if (is_Run)
        {
            trans.position = Vector3.MoveTowards(trans.position, next_Pos, speed * Time.deltaTime);
            // MoveTowards returns the target exactly once it is within one step, so this equality
            // does become true.
            if (trans.position == next_Pos)
            {
                is_Run = false;
                is_Power_Active = false;
                is_Attack_Planet = false;
                ani.SetTrigger("BeginAttack");
            }
        }
        if (!is_Power_Active)
        {
            if (is_Increct)
            {
                // Each frame adds the base step plus 1% of the current value, so the meter speeds
                // up near the top: at 50 with a step of 0.6 it moves to 51.1. It can pass 100 by
                // up to one step before turning; 99.5 becomes about 101.1.
                force_Clrack = force_Clrack + power_Point + (force_Clrack / 100);
                power_Slider.value = force_Clrack;
                if (force_Clrack >= 100)
                {
                    is_Increct = false;
                }
            }
            else
            {
                // The way down subtracts the step plus 1/80 of the value and can likewise end
                // slightly below 0; 0.3 becomes about -0.3.
                force_Clrack = force_Clrack - power_Point - (force_Clrack / 80);
                power_Slider.value = force_Clrack;
                if (force_Clrack <= 0)
                {
                    is_Increct = true;
                }
            }
        }
        if (is_Saiyan_Run)
        {
            current_Saiyan_Pow += saiyan_pow;
            // When the meter fills, it empties and the next threshold is set from the current
            // level, which Saiyan() has not raised yet. The thresholds are 150 after level 1, then
            // 200, 250, 300, 350, 400, 500, 600, 700, 800, and 900 after level 11. From level 12
            // the threshold stays at 900.
            if (current_Saiyan_Pow >= next_Pow_Saiyan_Level)
            {
                current_Saiyan_Pow = 0;
                // This is a flag, not a count, so filling the meter twice before Saiyan() runs
                // still gives only one level.
                is_Up_Saiyan = true;
                switch (current_Saiyan_Level)
                {
                    case 1:
                        next_Pow_Saiyan_Level = 150;
                        saiyan_Slider.maxValue = next_Pow_Saiyan_Level;
                        break;
                    case 2:
                        next_Pow_Saiyan_Level = 200;
                        saiyan_Slider.maxValue = next_Pow_Saiyan_Level;
                        break;
                    case 3:
                        next_Pow_Saiyan_Level = 250;
                        saiyan_Slider.maxValue = next_Pow_Saiyan_Level;
                        break;
                    case 4:
                        next_Pow_Saiyan_Level = 300;
                        saiyan_Slider.maxValue = next_Pow_Saiyan_Level;
                        break;
                    case 5:
                        next_Pow_Saiyan_Level = 350;
                        saiyan_Slider.maxValue = next_Pow_Saiyan_Level;
                        break;
                    case 6:
                        next_Pow_Saiyan_Level = 400;
                        saiyan_Slider.maxValue = next_Pow_Saiyan_Level;
                        break;
                    case 7:
                        next_Pow_Saiyan_Level = 500;
                        saiyan_Slider.maxValue = next_Pow_Saiyan_Level;
                        break;
                    case 8:
                        next_Pow_Saiyan_Level = 600;
                        saiyan_Slider.maxValue = next_Pow_Saiyan_Level;
                        break;
                    case 9:
                        next_Pow_Saiyan_Level = 700;
                        saiyan_Slider.maxValue = next_Pow_Saiyan_Level;
                        break;
                    case 10:
                        next_Pow_Saiyan_Level = 800;
                        saiyan_Slider.maxValue = next_Pow_Saiyan_Level;
                        break;
                    case 11:
                        next_Pow_Saiyan_Level = 900;
                        saiyan_Slider.maxValue = next_Pow_Saiyan_Level;
                        break;
                    default:
                        break;
                }
            }
            saiyan_Slider.value = current_Saiyan_Pow;
        }
    }
    public void Earn_Ball(int balls)
    {
        current_Ball += balls;
        z_Ball_Text.text = "" + current_Ball;

    }
    public void On_Attack_Planets()
    {
        // Ignored until the player has arrived and the tap is unlocked, which also prevents a
        // second strike on the same planet.
        if (is_Attack_Planet)
        {
            return;
        }
        audi.clip = audi_Clip[1];
        audi.Stop();
        audi.Play();
        ani.SetTrigger("Attack");
        // Passes the meter value as it stands, which may be slightly outside 0 to 100.
        planet_Scrips.Strike_Planet(force_Clrack);
        // Both flags lock: the meter freezes and further taps are ignored until the next arrival
        // in Update.
        is_Attack_Planet = true;
        is_Power_Active = true;
    }
    public void End_Planet()
    {
        is_Saiyan_Run = true;
        audi.clip = audi_Clip[3];
        audi.Stop();
        audi.Play();
        // Sets the next meter start to an integer from 0 to 69, while the slider shows 0 until the
        // meter runs again.
        force_Clrack = Random.Range(0, 70);
        power_Slider.value = 0;
        is_Increct = true;
        ani.SetTrigger("Saiyan");
        // Moves the target 18.5 units on to match Z_Planets.Exploy_Planets moving the planet; the
        // player only starts moving once Saiyan() sets is_Run.
        next_Pos = new Vector3(trans.position.x + 18.5f, -0.35f, 0);


    }
    /// <summary>
    /// Starts the walk to the next planet and stops the Saiyan meter. If a level-up is pending, it
    /// first swaps in the next level's animator controller from Resources, up to level 12, and
    /// plays the level-up clip.
    /// </summary>
    public void Saiyan()
    {
        if (is_Up_Saiyan)
        {
            is_Up_Saiyan = false;
            switch (current_Saiyan_Level)
            {
                case 1:
                    current_Saiyan_Level = 2;
                    // The Run trigger is set after the swap so that it goes to the newly loaded
                    // controller.
                    ani.runtimeAnimatorController = Resources.Load("Z_Ball/Z_SS2/Z_Player_2") as RuntimeAnimatorController;
                    ani.SetTrigger("Run");
                    break;
                case 2:
                    current_Saiyan_Level = 3;
                    ani.runtimeAnimatorController = Resources.Load("Z_Ball/Z_SS3/Z_Player_3") as RuntimeAnimatorController;
                    ani.SetTrigger("Run");
                    break;
                case 3:
                    current_Saiyan_Level = 4;
                    ani.runtimeAnimatorController = Resources.Load("Z_Ball/Z_SS4/Z_Player_4") as RuntimeAnimatorController;
                    ani.SetTrigger("Run");
                    break;
                case 4:
                    current_Saiyan_Level = 5;
                    ani.runtimeAnimatorController = Resources.Load("Z_Ball/Z_SS5/Z_Player_5") as RuntimeAnimatorController;
                    ani.SetTrigger("Run");
                    break;
                case 5:
                    current_Saiyan_Level = 6;
                    ani.runtimeAnimatorController = Resources.Load("Z_Ball/Z_SS6/Z_Player_6") as RuntimeAnimatorController;
                    ani.SetTrigger("Run");
                    break;
                case 6:
                    current_Saiyan_Level = 7;
                    ani.runtimeAnimatorController = Resources.Load("Z_Ball/Z_SS7/Z_Player_7") as RuntimeAnimatorController;
                    ani.SetTrigger("Run");
                    break;
                case 7:
                    current_Saiyan_Level = 8;
                    ani.runtimeAnimatorController = Resources.Load("Z_Ball/Z_SS8/Z_Player_8") as RuntimeAnimatorController;
                    ani.SetTrigger("Run");
                    break;
                case 8:
                    current_Saiyan_Level = 9;
                    ani.runtimeAnimatorController = Resources.Load("Z_Ball/Z_SS9/Z_Player_9") as RuntimeAnimatorController;
                    ani.SetTrigger("Run");
                    break;
                case 9:
                    current_Saiyan_Level = 10;
                    ani.runtimeAnimatorController = Resources.Load("Z_Ball/Z_SS10/Z_Player_10") as RuntimeAnimatorController;
                    ani.SetTrigger("Run");
                    break;
                case 10:
                    current_Saiyan_Level = 11;
                    ani.runtimeAnimatorController = Resources.Load("Z_Ball/Z_SS11/Z_Player_11") as RuntimeAnimatorController;
                    ani.SetTrigger("Run");
                    break;
                case 11:
                    current_Saiyan_Level = 12;
                    ani.runtimeAnimatorController = Resources.Load("Z_Ball/Z_SS12/Z_Player_12") as RuntimeAnimatorController;
                    ani.SetTrigger("Run");
                    break;

                // At level 12 and above there is no further controller to load, but the level-up
                // clip below still plays.
                default:
                    ani.SetTrigger("Run");
                    break;
            }
            audi.clip = audi_Clip[2];
            audi.Stop();
            audi.Play();
        }
        else
            ani.SetTrigger("Run");
        is_Run = true;
        is_Saiyan_Run = false;
    }

    public void Idle_Ani()
    {
        ani.SetTrigger("Idle");
    }
    public void Begin_Scene()
    {
        is_Run = true;
        ani.SetTrigger("Run");
    }

    /// <summary>
    /// Pause Game
    /// </summary>
    public void Pause_Game()
    {
        // Pausing is refused once the run has ended.
        if (is_GameOver)
            return;
        ui_Canvas.enabled = false;
        pause_Canvas.enabled = true;
        is_Pause_Game = true;
        // Stops time-based updates; the is_Pause_Game check in Update is what freezes the meters.
        Time.timeScale = 0;
    }
    /// <summary>
    /// Undoes what Pause_Game set, including putting timeScale back to 1.
    /// </summary>
    public void Resume_Game()
    {
        ui_Canvas.enabled = true;
        pause_Canvas.enabled = false;
        is_Pause_Game = false;
        Time.timeScale = 1;
    }
    public void Lost_Game_Player()
    {
        gameOver_Canvas.enabled = true;
        ball_Earn_Text.text = "" + current_Ball;
        ball_X2_Text.text = "0";
        // The run's balls are added to the stored total and written under TOTALGOLD;
        // PlayerPrefs.Save below writes them out at once.
        total_Ball += current_Ball;
        PlayerPrefs.SetInt("TOTALGOLD", total_Ball);
        ball_Total_Text.text = "" + total_Ball;
        Time.timeScale = 0;
        PlayerPrefs.Save();
        // The integer Random.Range excludes 3, so the value is 1 or 2 and an interstitial is
        // requested about half the time.
        random_Show_Ads = Random.Range(1,3);
        if (random_Show_Ads == 2)
            Add_Show_Ads();
    }
    public void Add_Show_Ads()
    {
        show_Menu_Adss.ShowInterstitial();
    }

    public void OnDesTroy_Ads()
    {
        // Only releases the interstitial when Lost_Game_Player requested one for this run.
        if (random_Show_Ads ==2)
            show_Menu_Adss.DesTroy_In_Ads();
    }
    public void Summon_Sound()
    {
        // Play restarts the source with the new clip.
        audi.clip = audi_Clip[0];
        audi.Play();
    }
}
