using UnityEngine;

/// <summary>
/// Pooled minion. kind_Of_Bot 1 walks to its target, waits 7 seconds and explodes. Kind 2 explodes
/// on arrival. Kind 3 walks left until it hits a Wall.
/// </summary>
public class Bot_Boss : MonoBehaviour
{
    //Active Bot
    public int kind_Of_Bot;
    public float speed;
    public bool is_Active_Ani;
    public Vector3 pos_Player;
    //End...Active Bot

    //Option For Boss 10
    private float time_Idle;
    private bool is_Idle;
    private Animator ani;
    private BoxCollider2D boxColi;
    // Start is called before the first frame update
    void Start()
    {
        // Starts inactive. Run_Bot, fired from the bot's animation, is what lets Update and
        // collisions take effect.
        is_Active_Ani = true;
        is_Idle = false;
        ani = GetComponent<Animator>();
        boxColi = GetComponent<BoxCollider2D>();
        time_Idle = 0.0f;
    }

    // Update is called once per frame
    void Update()
    {
        if(is_Active_Ani == true)
        {
            return;
        }

        switch (kind_Of_Bot)
        {
            case 1:

                transform.position = Vector3.MoveTowards(transform.position, pos_Player, speed * Time.deltaTime);

                // is_Idle makes arrival count once, so the 7 second timer is not restarted.
                if (transform.position == pos_Player && is_Idle == false)
                {
                    is_Idle = true;
                    return;
                }

                if (is_Idle == true)
                {
                    time_Idle += Time.deltaTime;
                    if (time_Idle >= 7.0f)
                    {
                        ani.SetTrigger("Exploy");
                        boxColi.enabled = false;
                        is_Active_Ani = true;
                    }
                }

                break;

            case 2:

                transform.position = Vector3.MoveTowards(transform.position, pos_Player, speed * Time.deltaTime);

                if(transform.position == pos_Player)
                {
                    ani.SetTrigger("Exploy");
                    boxColi.enabled = false;
                    is_Active_Ani = true;
                    return;
                }

                break;

            case 3:

                transform.position += Vector3.left * speed * Time.deltaTime;

                break; 
             default:break;
        }
    }
    //End... Option For Boss 10

    //Add Run For Bot 13
    public void Run_Bot()
    {
        // Triggers and moves stay off until this event, so the spawn animation plays first.
        ani.SetTrigger("Run");
        is_Active_Ani = false;
    }
    //Add Run For Bot 13

    //End Exexploy
    public void End_Exploy()
    {
        time_Idle = 0.0f;
        transform.position = new Vector3(-100.0f, 0.0f, 0.0f);
        ani.SetTrigger("Idle");
        is_Idle = false;
        boxColi.enabled = true;
        this.gameObject.SetActive(false);
        return;
    }
    //End... Exexploy

    //Check If Bot impack
    void OnTriggerEnter2D(Collider2D other)
    {
        // Ignores hits while spawning or exploding, so one bot cannot explode twice.
        if (is_Active_Ani == true)
        {
            return;
        }

        if (other.tag == "Players" )
        {
            boxColi.enabled = false;
            ani.SetTrigger("Exploy");
            is_Active_Ani = true;
        }

        if(other.tag == "Kame")
        {
            boxColi.enabled = false;
            ani.SetTrigger("Exploy");
            is_Active_Ani = true;
        }

        // The Wall check hides the bot without End_Exploy. is_Active_Ani is set so a bot taken
        // from the pool again waits for Run_Bot.
        if(other.tag == "Wall")
        {
            is_Active_Ani = true;
            transform.position = new Vector3(-100.0f, 0.0f, 0.0f);
            this.gameObject.SetActive(false);
        }
    }
    //End... Check If Bot impack

}
