/*
 * Runs one boss fighter. Update does nothing until End_Boss_Summon runs. It then walks the boss
 * along x toward the player and faces it. Inside distance_Attack it alternates two attack
 * triggers, and once enough attacks have counted up it fires a power attack placed through
 * skill_Pos. After 15 seconds of counted time it starts a transformation instead. Each attack or
 * transformation sets isSpect_Skill, and Update stays idle until EndAttack or the second
 * Is_Spect_Skill_Begin call clears it. Public methods branching on current_Boss_Value place and
 * activate pooled Bot_Boss objects, start a dash or move skill_Pos. Trigger callbacks subtract
 * PlayerController damage from the health held by GameController. Shock_Boss reads the static
 * boss_Level.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class BossController_2 : MonoBehaviour
{
    /// <summary>
    /// Marker moved to where a skill effect should appear: offset from the boss by pos[0] for the
    /// power attack or pos[1] in TransPos, or set to fixed points in Trans_Pos_Skill_Power2.
    /// </summary>
    public GameObject skill_Pos;
    /// <summary>
    /// Offsets relative to the boss: x is added when facing right (positive x scale) and subtracted
    /// when facing left, while y is always added.
    /// </summary>
    public Vector3[] pos;

    /// <summary>
    /// Looked up by tag in Awake; Update and every hit handler dereference these without checks.
    /// </summary>
    private GameObject gameCon;
    private GameController gameControll;
    private GameObject playerObject;

    //Name Fuction
    private Animator ani;
    /// <summary>
    /// Separate animator whose Action trigger fires on each Player_Attack, Ball or Big_Boom hit;
    /// Kame damage does not fire it.
    /// </summary>
    public Animator boss_Hit_Effect_Ani;
    private AudioSource audi;
    /// <summary>
    /// Indexed 0 to 4 by the sound helpers and Add_Bot_Spect_Skill, so the dash cases need at least
    /// five clips.
    /// </summary>
    public AudioClip[] audi_Clip;


    //Option Action And value Of Boss
    private float time_Spect_Skill;
    /// <summary>
    /// While true, Update returns right after the dash step. It is cleared only by EndAttack and by
    /// the second call of Is_Spect_Skill_Begin.
    /// </summary>
    private bool isSpect_Skill;
    /// <summary>
    /// Cooldown flag: set together with isSpect_Skill, and cleared by Update once timeAttack
    /// reaches time_Wait_Attack.
    /// </summary>
    private bool isAttack;
    private float timeAttack;
    private float time_Wait_Attack;
    /// <summary>
    /// Half-width of the x band where the boss attacks instead of walking.
    /// </summary>
    public float distance_Attack;
    private float speed;
    private bool isPower_Skill;
    /// <summary>
    /// Only ever 0 or 1, so normal attacks strictly alternate Attack 1, Attack 2, Attack 1, and so
    /// on.
    /// </summary>
    private int ranDomScoreAttack;
    /// <summary>
    /// Counts normal attacks. With value_Resert_Skill 3 the order is Attack 1, Attack 2, Attack 1
    /// (count reaches 3 and arms the power flag), then Power 1, then counting restarts.
    /// </summary>
    private int value_Skill;
    public int value_Resert_Skill;
    /// <summary>
    /// Selects the branch in Add_Bot_Spect_Skill and Trans_Pos_Skill_Power2 and is copied into
    /// boss_Level in Awake.
    /// </summary>
    public int current_Boss_Value;
    /// <summary>
    /// Static, so one value is shared by all instances: the last boss to run Awake sets it.
    /// </summary>
    public static int boss_Level = 0;
    //End...Option Action And value Of Boss

    //Add Spect Skill For Thirteen_Boss
    public Vector3[] pos_Boss_Spect_Skill;
    //End..Add Spect Skill For Thirteen_Boss

    //Add Spect Skill For Thirteen_Boss
    public GameObject[] bot_Spect_Skill;
    /// <summary>
    /// Index 0 is the dash target and the spawn point for single bots. Cases 9, 15 and 20 index it
    /// by bot index, so those need one entry per bot.
    /// </summary>
    public Vector3[] pos_Bot;
    /// <summary>
    /// Round-robin cursor into bot_Spect_Skill that wraps to 0 at Length; with 3 bots successive
    /// calls use 0, 1, 2, 0.
    /// </summary>
    private int bot_Boss_Value = 0;
    /// <summary>
    /// Phase flag for the two-step special skill: false before Is_Spect_Skill_Begin first runs,
    /// true until its second call.
    /// </summary>
    private bool is_Spect_Skill_Trans = false;
    private Bot_Boss bot_Boss_Con;
    private float random_Many_Bot_pos_Y;
    private bool is_Boss_Dash;
    //End...Add Spect Skill For Thirteen_Boss

    //------------------------------------------
    private bool isBoss_begin;
    //End....

    void Awake()
    {
        //Option For Boss firteen
        gameCon = GameObject.FindGameObjectWithTag("GameController");
        // Both lookups assume objects tagged GameController and Players exist when the boss wakes.
        gameControll = gameCon.GetComponent<GameController>();
        playerObject = GameObject.FindGameObjectWithTag("Players");
        //End... Option For Boss firteen

        ani = GetComponent<Animator>();
        audi = GetComponent<AudioSource>();
        isAttack = false;
        speed = 5.0f;
        isPower_Skill = false;
        ranDomScoreAttack = 0;
        value_Skill = 0;
        time_Wait_Attack = 1.7f;
        time_Spect_Skill = 0.0f;
        bot_Boss_Value = 0;
        random_Many_Bot_pos_Y = 0.0f;
        // Copied once at Awake, so later changes to current_Boss_Value do not reach boss_Level.
        boss_Level = current_Boss_Value;
        isSpect_Skill = false;
        is_Boss_Dash = false;
        is_Spect_Skill_Trans = false;
        // Keeps the boss inert until End_Boss_Summon sets this.
        isBoss_begin = false;
    }

    // Update is called once per frame
    void Update()
    {
      


        //Add Boss Trans
        if (gameControll.isLost_Win)
        {
            // Once the game is won or lost the boss freezes, dash included.
            return;
        }

        if(isBoss_begin == false)
        {
            // Nothing below runs, the 15-second timer included, until End_Boss_Summon.
            return;
        }

        // Placed before the isSpect_Skill return, so a dash started during a skill keeps moving.
        if(is_Boss_Dash == true)
        {
            // Fixed speed of 15 units per second, independent of speed. MoveTowards returns the
            // target exactly once it is within one step, so the equality test below is reached.
            transform.position = Vector3.MoveTowards(transform.position,pos_Bot[0], 15 * Time.deltaTime);
            if(transform.position == pos_Bot[0])
            {
                is_Boss_Dash = false;
                // On arrival the dash ends and the transformation animation starts.
                ani.SetTrigger("Boss_Trans");
            }
        }

        if (isSpect_Skill == true)
        {
            // While a skill runs, the cooldown does not advance and the 15-second timer does not
            // count.
            return;
        }
        //End...Add Boss Trans

        if (isAttack == true)
        {
            // The cooldown only starts counting after isSpect_Skill clears. With time_Wait_Attack
            // 1.7 the boss then stands for 1.7 seconds before it can attack or walk.
            timeAttack += Time.deltaTime;
            if (timeAttack >= time_Wait_Attack)
            {
                isAttack = false;
                timeAttack = 0.0f;
            }

        }

        // Keeps counting during the cooldown, so the transformation fires on the first frame after
        // the cooldown once 15 seconds have built up.
        time_Spect_Skill += Time.deltaTime;
        //Boss Use Spect Skill(Boss Firteen...)
        if(time_Spect_Skill >= 15.0f && isAttack == false)
        {
            // The transformation always faces left, whatever side the player is on.
            transform.localScale = new Vector3(-1.0f, 1.0f, 1.0f);
            ani.SetTrigger("Boss_Trans");
            ani.SetBool("Idle", true);
            time_Spect_Skill = 0.0f;
            isAttack = true;
            isSpect_Skill = true;
            return;
        }
        //End...Boss Use Spect Skill(Boss Firteen...)

        if (playerObject.transform.position.x - transform.position.x > -distance_Attack && playerObject.transform.position.x - transform.position.x < distance_Attack && isAttack == false && gameControll.isLost_Win == false)
        {
            // Reached when the player's x is strictly within distance_Attack. With distance_Attack
            // 2 and the boss at x 0, a player at 1.5 is attacked. A player at exactly 2 matches
            // neither this band nor the walk checks below, so the boss stays put.
            if (transform.position.x < playerObject.transform.position.x)
            {
                transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            }

            // When the x values are equal neither branch runs, and the previous facing is kept.
            if (transform.position.x > playerObject.transform.position.x)
            {
                transform.localScale = new Vector3(-1.0f, 1.0f, 1.0f);
            }



            if (isPower_Skill == false)
            {
                switch (ranDomScoreAttack)
                {
                    case 0:
                        ani.SetTrigger("Attack 1");
                        value_Skill += 1;
                        ranDomScoreAttack = 1;
                        break;
                    case 1:
                        ani.SetTrigger("Attack 2");
                        value_Skill += 1;
                        ranDomScoreAttack = 0;
                        break;
                    default: break;
                }

                // A value_Resert_Skill of 1 or less arms the power attack after every normal
                // attack.
                if (value_Skill >= value_Resert_Skill)
                {
                    isPower_Skill = true;
                    value_Skill = 0;
                }

            }

            else
            {
                // The power attack is positioned before its trigger, using pos[0] mirrored by
                // facing.
                if (transform.localScale.x > 0)
                {
                    skill_Pos.transform.position = new Vector3(transform.position.x + pos[0].x, transform.position.y + pos[0].y, 0.0f);
                }

                else {
                    skill_Pos.transform.position = new Vector3(transform.position.x - pos[0].x, transform.position.y + pos[0].y, 0.0f);
                }
                ani.SetTrigger("Power 1");
                // Only one power attack per armed count; the next in-range attack is a normal one
                // again.
                isPower_Skill = false;
            }

            //Use Animation.
            ani.SetBool("Idle", true);

            // Both flags lock Update until EndAttack or Is_Spect_Skill_Begin clears isSpect_Skill,
            // and then for the cooldown.
            isAttack = true;
            isSpect_Skill = true;
            return;
        }
        //End...Check If the Distance between Boss and Player > (-distance_attack) and < (distance_attack). 

        //Check If the Distance between Boss and Player > distance_attack.
        if (transform.position.x + distance_Attack < playerObject.transform.position.x && isAttack == false && gameControll.isLost_Win == false)
        {
            //Use Animation.
            ani.SetBool("Idle", false);
            //End...Use Animation.
            transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            // Walks at speed units per second (5 from Awake) and clears Idle so the walk animation
            // plays.
            transform.position += Vector3.right * speed * Time.deltaTime;
        }

        //Check If the Distance between Boss and Player > (- distance_attack)
        if (transform.position.x > playerObject.transform.position.x + distance_Attack && isAttack == false && gameControll.isLost_Win == false)
        {
            //Use Animation.
            ani.SetBool("Idle", false);
            //End...Use Animation.
            transform.localScale = new Vector3(-1.0f, 1.0f, 1.0f);
            // Mirror of the branch above for a player on the left.
            transform.position += Vector3.left * speed * Time.deltaTime;
        }
        //End Check If the Distance between Boss and Player > (-distance_attack)

    }

    //Check If Boss Impack With Player Attack
    void OnTriggerEnter2D(Collider2D other)
    {
        // Damage comes from static PlayerController values and is subtracted from the health kept
        // in GameController.
        switch (other.tag)
        {
            case "Player_Attack":
                boss_Hit_Effect_Ani.SetTrigger("Action");
                gameControll.current_Boss_Health -= PlayerController.damage_Player;
                // At zero or below only the coin spawn is skipped; ending the fight happens
                // through WinGame and CheckWin.
                if(gameControll.current_Boss_Health <= 0)
                {
                    return;
                }
                // Coin counts differ per hit type: 6 here, 40 for Ball and 5 for Big_Boom.
                gameControll.Spawn_Ball_Coin(6);
                break;

            case "Ball":
                boss_Hit_Effect_Ani.SetTrigger("Action");
                gameControll.current_Boss_Health -= PlayerController.ball_Skill;
                if(gameControll.current_Boss_Health <= 0)
                {
                    return;
                }
                gameControll.Spawn_Ball_Coin(40);
                break;

            case "Big_Boom":
                boss_Hit_Effect_Ani.SetTrigger("Action");
                gameControll.current_Boss_Health -= PlayerController.bigBoom_Skill;
                if (gameControll.current_Boss_Health <= 0)
                {
                    return;
                }
                gameControll.Spawn_Ball_Coin(5);
                break;

            default: break;
        }

    }
    //End... Check If Boss Impack With Player Attack

    //Check If Boss Impack With Kame
    void OnTriggerStay2D(Collider2D other)
    {
        // OnTriggerStay2D runs on every physics step while the colliders overlap, so Kame damage
        // and the 100-coin spawn repeat for as long as the contact lasts.
        if (other.tag == "Kame")
        {
            gameControll.current_Boss_Health -= PlayerController.kame_Skill;
            if (gameControll.current_Boss_Health <= 0)
            {
                return;
            }
            gameControll.Spawn_Ball_Coin(100);
        }
    }
    //End... Check If Boss Impack With Kame

    // Boss Win Ani
    public void WinGame()
    {
        // Plays the death animation only; it does not change any flag.
        ani.SetTrigger("Death");
    }

    public void AddWin_For_Gamecontroller()
    {
        // Passes the win check to GameController.
        gameControll.CheckWin();
    }
    //End... Boss Win Ani

    //Close Attack And Reset Bien
    public void EndAttack()
    {
        ani.SetTrigger("Idle_Wait");
        // Clears the skill lock; Update then runs the cooldown before the next action.
        isSpect_Skill = false;
    }

    //End.. Close Attack And Reset Bien

    //Trans Pos Skill
    public void TransPos()
    {

        // Same mirrored placement as the power attack, but with the pos[1] offset; also plays clip
        // 1.
        if (transform.localScale.x > 0)
        {
            skill_Pos.transform.position = new Vector3(transform.position.x + pos[1].x, transform.position.y + pos[1].y, 0.0f);
        }

        else
        {
            skill_Pos.transform.position = new Vector3(transform.position.x - pos[1].x, transform.position.y + pos[1].y, 0.0f);
        }

        audi.Stop();
        audi.clip = audi_Clip[1];
        audi.Play();
    }
    //End...Trans Pos Skill

    //Add Spect Skill For Thirteen_Boss
    public void Trans_Boss_Pos()
    {
        // Chooses the position by phase: pos_Boss_Spect_Skill[0] before the first
        // Is_Spect_Skill_Begin call, [1] after it.
        if(is_Spect_Skill_Trans == false)
        {
            transform.position = pos_Boss_Spect_Skill[0];
        }
        else
        {
            transform.position = pos_Boss_Spect_Skill[1];
        }
        
    }

    public void Is_Spect_Skill_Begin()
    {
        // Must be called in pairs. The first call starts Power 2, and the second ends the skill,
        // clears isSpect_Skill and resets the phase.
        if(is_Spect_Skill_Trans == false)
        {
            ani.SetTrigger("Power 2");
            is_Spect_Skill_Trans = true;

        }
        else
        {
            ani.SetTrigger("Idle_Wait");
            isSpect_Skill = false;
            is_Spect_Skill_Trans = false;
        }
    }
    //End... Add Spect Skill For Thirteen_Boss


    //Add Spect Bot For Boss 

    public void Add_Bot_Spect_Skill()
    {
        // Levels 8 to 24 each have their own pattern; any other value does nothing.
        switch (current_Boss_Value)
        {
            case 8:
                // Aims at a snapshot of the player's position, taken now and not tracked
                // afterwards.
                bot_Spect_Skill[bot_Boss_Value].transform.position = pos_Bot[0];
                bot_Boss_Con = bot_Spect_Skill[bot_Boss_Value].GetComponent<Bot_Boss>();
                bot_Boss_Con.pos_Player = playerObject.transform.position;
                // An activated bot stays still until its own Run_Bot runs, because Bot_Boss waits
                // while is_Active_Ani is true.
                bot_Spect_Skill[bot_Boss_Value].SetActive(true);
                bot_Boss_Value++;
                if (bot_Boss_Value >= bot_Spect_Skill.Length)
                {
                    bot_Boss_Value = 0;
                }
                audi.Stop();
                audi.clip = audi_Clip[2];
                audi.Play();
                break;

            case 9:

                // Activates every bot at its own pos_Bot entry. Only bots 0 and 1 get new targets;
                // any others keep their previous pos_Player.
                for (int a = 0; a < bot_Spect_Skill.Length; a++)
                {
                    bot_Spect_Skill[a].transform.position = pos_Bot[a];
                    bot_Boss_Con = bot_Spect_Skill[a].GetComponent<Bot_Boss>();
                    switch (a)
                    {
                        case 0:
                            bot_Boss_Con.pos_Player = new Vector3(5.0f, -3.1f, 0.0f);
                            break;
                        case 1:
                            bot_Boss_Con.pos_Player = new Vector3(-5.0f, -3.1f, 0.0f);
                            break;
                        default:break;
                    }
                    bot_Spect_Skill[a].SetActive(true);
                }
                break;

            case 10:
                // Random vertical offset from the boss's current position, taken from
                // Random.Range(0.15f, -0.7f).
                random_Many_Bot_pos_Y = UnityEngine.Random.Range(0.15f, -0.7f);

                bot_Spect_Skill[bot_Boss_Value].transform.position = new Vector3(transform.position.x, transform.position.y + random_Many_Bot_pos_Y, 0.0f);
                bot_Spect_Skill[bot_Boss_Value].SetActive(true);
                bot_Boss_Value++;
                if (bot_Boss_Value >= bot_Spect_Skill.Length)
                {
                    bot_Boss_Value = 0;
                }
                break;

            case 11:
                // Update then moves the boss to pos_Bot[0] and triggers Boss_Trans when it
                // arrives.
                is_Boss_Dash = true;
                audi.Stop();
                audi.clip = audi_Clip[4];
                audi.Play();
                break;

            case 12:
                // Reuses the bot's existing pos_Player; no new target is set.
                bot_Spect_Skill[bot_Boss_Value].transform.position = pos_Bot[0];
                bot_Spect_Skill[bot_Boss_Value].SetActive(true);
                bot_Boss_Value++;
                if (bot_Boss_Value >= bot_Spect_Skill.Length)
                {
                    bot_Boss_Value = 0;
                }
                break;

            case 13:
                // Activates bot 0 where it already is, without moving it.
                bot_Spect_Skill[0].SetActive(true);
                audi.Stop();
                audi.clip = audi_Clip[1];
                audi.Play();
                break;

            case 14:
                random_Many_Bot_pos_Y = UnityEngine.Random.Range(0.15f, -0.7f);

                bot_Spect_Skill[bot_Boss_Value].transform.position = new Vector3(transform.position.x, transform.position.y + random_Many_Bot_pos_Y, 0.0f);
                bot_Spect_Skill[bot_Boss_Value].SetActive(true);
                bot_Boss_Value++;
                if (bot_Boss_Value >= bot_Spect_Skill.Length)
                {
                    bot_Boss_Value = 0;
                }
                break;

            case 15:

                // Four bots, aimed at x 6, 2, -2 and -6 on the row y -3.1.
                for (int a = 0; a < bot_Spect_Skill.Length; a++)
                {
                    bot_Spect_Skill[a].transform.position = pos_Bot[a];
                    bot_Boss_Con = bot_Spect_Skill[a].GetComponent<Bot_Boss>();
                    switch (a)
                    {
                        case 0:
                            bot_Boss_Con.pos_Player = new Vector3(6.0f, -3.1f, 0.0f);
                            break;
                        case 1:
                            bot_Boss_Con.pos_Player = new Vector3(2.0f, -3.1f, 0.0f);
                            break;
                        case 2:
                            bot_Boss_Con.pos_Player = new Vector3(-2.0f, -3.1f, 0.0f);
                            break;
                        case 3:
                            bot_Boss_Con.pos_Player = new Vector3(-6.0f, -3.1f, 0.0f);
                            break;
                        default: break;
                    }
                    bot_Spect_Skill[a].SetActive(true);
                }
                break;

            case 16:
                bot_Spect_Skill[bot_Boss_Value].transform.position = pos_Bot[0];
                bot_Spect_Skill[bot_Boss_Value].SetActive(true);
                bot_Boss_Value++;
                if (bot_Boss_Value >= bot_Spect_Skill.Length)
                {
                    bot_Boss_Value = 0;
                }
                break;

            case 17:
                random_Many_Bot_pos_Y = UnityEngine.Random.Range(0.15f, -0.7f);

                bot_Spect_Skill[bot_Boss_Value].transform.position = new Vector3(transform.position.x, transform.position.y + random_Many_Bot_pos_Y, 0.0f);
                bot_Spect_Skill[bot_Boss_Value].SetActive(true);
                bot_Boss_Value++;
                if (bot_Boss_Value >= bot_Spect_Skill.Length)
                {
                    bot_Boss_Value = 0;
                }
                break;

            case 18:
                is_Boss_Dash = true;
                audi.Stop();
                audi.clip = audi_Clip[4];
                audi.Play();
                break;

            case 19:
                bot_Spect_Skill[0].SetActive(true);
                audi.Stop();
                audi.clip = audi_Clip[1];
                audi.Play();
                break;

            case 20:

                // Round robin like case 8, but each bot spawns at its own pos_Bot entry.
                bot_Spect_Skill[bot_Boss_Value].transform.position = pos_Bot[bot_Boss_Value];
                bot_Boss_Con = bot_Spect_Skill[bot_Boss_Value].GetComponent<Bot_Boss>();
                bot_Boss_Con.pos_Player = playerObject.transform.position;
                bot_Spect_Skill[bot_Boss_Value].SetActive(true);
                bot_Boss_Value++;

                if(bot_Boss_Value >= bot_Spect_Skill.Length)
                {
                    bot_Boss_Value = 0;
                }

                break;

            case 21:
                bot_Spect_Skill[bot_Boss_Value].transform.position = pos_Bot[0];
                bot_Spect_Skill[bot_Boss_Value].SetActive(true);
                bot_Boss_Value++;
                if (bot_Boss_Value >= bot_Spect_Skill.Length)
                {
                    bot_Boss_Value = 0;
                }
                break;

            case 22:
                bot_Spect_Skill[bot_Boss_Value].transform.position = pos_Bot[0];
                bot_Spect_Skill[bot_Boss_Value].SetActive(true);
                bot_Boss_Value++;
                if (bot_Boss_Value >= bot_Spect_Skill.Length)
                {
                    bot_Boss_Value = 0;
                }
                break;

            case 23:
                // Bots 0 and 1 are activated where they already are.
                bot_Spect_Skill[0].SetActive(true);
                bot_Spect_Skill[1].SetActive(true);
                audi.Stop();
                audi.clip = audi_Clip[1];
                audi.Play();
                break;

            case 24:
                bot_Spect_Skill[0].SetActive(true);
                bot_Spect_Skill[1].SetActive(true);
                audi.Stop();
                audi.clip = audi_Clip[1];
                audi.Play();
                break;

            default:break;
        }
    }

    public void Trans_Pos_Skill_Power2()
    {
        // Fixed world positions for levels 12, 13, 16, 19 and 23; other levels leave skill_Pos
        // where it is.
        switch (current_Boss_Value)
        {
            case 12:
                skill_Pos.transform.position = new Vector3(8.3f, -2.85f, 0.0f);
                break;

            case 13:
                skill_Pos.transform.position = new Vector3(7.75f, -2.65f, 0.0f);
                break;

            case 16:
                skill_Pos.transform.position = new Vector3(8.3f, -2.85f, 0.0f);
                break;

            case 19:
                skill_Pos.transform.position = new Vector3(7.75f, -2.65f, 0.0f);
                break;

            case 23:
                skill_Pos.transform.position = new Vector3(7.75f, -2.65f, 0.0f);
                break;

            default:break;
        }
    }

    public void End_Spect_Skill()
    {
        // Starts the transformation animation again; it changes no flag.
        ani.SetTrigger("Boss_Trans");
    }
    //End.. Add Spect Bot For Boss 


    //Dead For None_Animtar Boss Level 9
    public void Death_Boss()
    {
        // Runs the win check, then deactivates the boss, which stops Update and its triggers.
        gameControll.CheckWin();
        this.gameObject.SetActive(false);
    }

    public void Add_Punch_Sound()
    {
        // One AudioSource is shared, so each helper cuts off whatever clip is playing.
        audi.Stop();
        audi.clip = audi_Clip[0];
        audi.Play();
    }

    public void Add_Power_1_Sound()
    {
        audi.Stop();
        audi.clip = audi_Clip[1];
        audi.Play();
    }

    public void Add_Power_2_Kame()
    {
        audi.Stop();
        audi.clip = audi_Clip[2];
        audi.Play();
    }

    public void Add_Power_2_Range()
    {
        audi.Stop();
        audi.clip = audi_Clip[3];
        audi.Play();
    }
    //End...Dead For None_Animtar Boss Level 9

    //End_Boss_Summon
    public void End_Boss_Summon()
    {
        // Lets Update start acting.
        ani.SetTrigger("Idle_Wait");
        isBoss_begin = true;
    }
}
