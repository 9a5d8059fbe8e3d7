/*
 * Drives the player fighter in a boss battle: running, dashing, a three-hit combo, three skills
 * that cost mana, form upgrades, and damage taken from boss attacks. Awake reads the upgrade
 * levels from PlayerPrefs and turns them into maximum health and mana, skill damage and mana
 * costs. Each form upgrade later recomputes these from a higher power. Update refreshes the bars,
 * handles death, refills the cooldown images and moves the player from the button flags. Most
 * public actions first check is_Player_Begin, isLost_Win, isSkill and isAttack_Combo, so only one
 * action runs at a time and nothing happens before the summon ends or after the battle ends.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerController : MonoBehaviour {

	/// <summary>
	/// Skill effect anchors: index 0 is placed for the big boom and index 1 for the kame.
	/// </summary>
	public Transform[] posSkill;
	public bool isSkill;
	public Vector3[] posTranform;

	Animator ani;

	Rigidbody2D rb;

	float moveSpeed;

	bool isMaxSuperSaiyan;
	int current_Level_Saiyan;

	GameObject gameCon;
	GameController gameControll;


	public Text damageText;

	int health;
	int mana;
	int level_Ball;
	int level_BigBoom;
	int level_Kame;
	int level_Saiyan;

	int start_Health;
	int start_Mana;

	public Slider slider_Player_Health;
	int current_Player_Health;

	public Slider slider_Player_Mana;
	int current_Player_Mana;

	public Text saiyan_Level_Text;
	public Image saiyan_Player_Image;
	public Sprite[] saiyan_Player_Sprit;

	/// <summary>
	/// Current power. It is static, so other code can read it without a reference to this
	/// component. It starts at 300 and rises with each form.
	/// </summary>
	public static int damage_Player;

	/// <summary>
	/// Skill damage values. They are static and are recomputed by the Check_Level methods whenever
	/// power changes.
	/// </summary>
	public static int ball_Skill;
	public static int bigBoom_Skill;
	public static int kame_Skill;

	public Image ball_Skill_Image;
	public Image bigBoom_Skill_Image;
	public Image kame_Skill_Image;
	public Image dash_Image;

	/// <summary>
	/// Each flag is true while that action's cooldown image refills, and the action is refused
	/// until Update clears it.
	/// </summary>
	bool isTime_Ball;
	bool isTime_BigBoom;
	bool isTime_Kame;
	bool isTime_Dash;

	/// <summary>
	/// Cooldown lengths in seconds, set in Awake. Each image fills at 1/time per second.
	/// </summary>
	float time_Ball_Skill;
	float time_BigBoom_Skill;
	float time_Kame_Skill;
	float time_Dash;

	AudioSource audi;
	/// <summary>
	/// Clips by index: 0 dash, 1 punch, 2 ball, 3 big boom, 4 kame, 5 form change.
	/// </summary>
	public AudioClip[] audi_Clip;

	/// <summary>
	/// Pool of ball projectiles that AddBall reuses in turn. ball_Rb must match it index for index.
	/// </summary>
	public GameObject[] ball_Gameobject;
	public Rigidbody2D[] ball_Rb;

	/// <summary>
	/// Next pool slot that AddBall uses. It wraps to 0 after the last slot.
	/// </summary>
	public int value_Ball;

	float random_Pos_Ball_Y;

	/// <summary>
	/// Presses recorded during a combo: 0 means none, 1 queues the second hit, 2 queues the third.
	/// </summary>
	int score_Attack;

	bool isAttack_Combo;
	/// <summary>
	/// Set once the second hit starts, so further presses count toward the third hit.
	/// </summary>
	bool isAttack_NextCombo;


	public Animator hit_effect_Ani;

	/// <summary>
	/// Mana costs. They stay 0 until a level switch sets them.
	/// </summary>
	int ball_Mana_Lost;
	int bigBoom_Mana_Lost;
	int kame_Mana_Lost;

	/// <summary>
	/// True from the moment the kame beam is placed until EndSkill. It changes how Boss_Power_2
	/// hits are handled.
	/// </summary>
	public bool isKame_Active;

	/// <summary>
	/// Level number taken from LevelController. It decides on which levels Boss_Power_2 still hits
	/// through an active kame.
	/// </summary>
	public int current_Level;

	bool isMove_Right;
	bool isMove_Left;

	GameObject boss_Object;

	/// <summary>
	/// True during a dash. Boss hits that land then deal no damage.
	/// </summary>
	bool isDash_Action;


	/// <summary>
	/// False until End_Player_Summon runs. Until then, Update and the action methods do nothing.
	/// </summary>
	bool is_Player_Begin;
	void Awake ()
	{
		gameCon = GameObject.FindGameObjectWithTag ("GameController");
		gameControll = gameCon.GetComponent <GameController> ();
		ani = GetComponent <Animator> ();
		rb = GetComponent <Rigidbody2D> ();

		audi = GetComponent <AudioSource> ();

		isSkill = false;
		isTime_Ball = false;
		isTime_BigBoom = false;
		isTime_Kame = false;
		isTime_Dash = false;

		isMaxSuperSaiyan = false;
		isAttack_Combo = false;
		isAttack_NextCombo = false;
		isDash_Action = false;

		score_Attack = 0;

		time_Ball_Skill = 3.0f;
		time_BigBoom_Skill = 5.0f;
		time_Kame_Skill = 8.0f;
		time_Dash = 3.0f;
		moveSpeed = 5.0f;

		value_Ball = 0;
		random_Pos_Ball_Y = 0;

		// This must run before the power text below, because it sets damage_Player.
		Get_Ability_Player ();

		damageText.text = "Power: " + damage_Player;

		saiyan_Level_Text.text = string.Empty;

		current_Level_Saiyan = 0;
		isMove_Right = false;
		isMove_Left = false;
		isKame_Active = false;

		current_Level = LevelController.this_Level;

		is_Player_Begin = false;
	}
	void Start()
	{
		// Used in Update to push the dying player away from the boss.
		boss_Object = GameObject.FindGameObjectWithTag ("Boss");
	}
	void Check_Health()
	{
		// No health upgrades gives 1000, and three give 1300. Current health is also refilled to
		// the new maximum.
		start_Health = health * 100 + 1000;
		current_Player_Health = start_Health;
		slider_Player_Health.maxValue = start_Health;
	}
	void Check_Mana()
	{
		// No mana upgrades gives 700, and two give 800.
		start_Mana = mana * 50 + 700;
		current_Player_Mana = start_Mana;
		slider_Player_Mana.maxValue = start_Mana;
	}

	/// <summary>
	/// Sets ball damage from the power and the upgrade level. A level outside 1 to 6 leaves damage
	/// and mana cost unchanged, so the cost stays 0 until a valid level is read. With power 300 at
	/// level 1 the damage is 300/3 + 50 = 150.
	/// </summary>
	void Check_Level_Ball(int power)
	{
		switch (level_Ball) {
		case 1:
			ball_Skill = power/3 + 50;
			ball_Mana_Lost = 50;
			break;
		case 2:
			ball_Skill = power/3 + 70;
			ball_Mana_Lost = 55;
			break;
		case 3:
			ball_Skill = power/3 + 100;
			ball_Mana_Lost = 65;
			break;
		case 4:
			ball_Skill = power/3 + 140;
			ball_Mana_Lost = 75;
			break;
		case 5:
			ball_Skill = power/3 + 190;
			ball_Mana_Lost = 90;
			break;
		case 6:
			ball_Skill = power/3 + 250;
			ball_Mana_Lost = 110;
			break;
		}
	}
	/// <summary>
	/// With power 300 at level 1 the damage is 300*2 + 1000 = 1600. Levels outside 1 to 6 leave the
	/// previous values.
	/// </summary>
	void Check_Level_BigBoom(int power)
	{
		switch (level_BigBoom) {
		case 1:
			bigBoom_Skill = power*2 + 1000;
			bigBoom_Mana_Lost = 60;
			break;
		case 2:
			bigBoom_Skill = power*2 + 1500;
			bigBoom_Mana_Lost = 70;
			break;
		case 3:
			bigBoom_Skill = power*2 + 2200;
			bigBoom_Mana_Lost = 85;
			break;
		case 4:
			bigBoom_Skill = power*2 + 3000;
			bigBoom_Mana_Lost = 100;
			break;
		case 5:
			bigBoom_Skill = power*2 + 4000;
			bigBoom_Mana_Lost = 120;
			break;
		case 6:
			bigBoom_Skill = power*2 + 5500;
			bigBoom_Mana_Lost = 140;
			break;
		}
	}
	/// <summary>
	/// With power 300 at level 1 the damage is 300/3 + 5 = 105. Levels outside 1 to 6 leave the
	/// previous values.
	/// </summary>
	void Check_Level_Kame(int power)
	{
		switch (level_Kame) {
		case 1:
			kame_Skill = power/3 + 5;
			kame_Mana_Lost = 80;
			break;
		case 2:
			kame_Skill = power/3 + 20;
			kame_Mana_Lost = 95;
			break;
		case 3:
			kame_Skill = power/3 + 40;
			kame_Mana_Lost = 110;
			break;
		case 4:
			kame_Skill = power/3 + 60;
			kame_Mana_Lost = 130;
			break;
		case 5:
			kame_Skill = power/3 + 90;
			kame_Mana_Lost = 150;
			break;
		case 6:
			kame_Skill = power/3 + 130;
			kame_Mana_Lost = 180;
			break;
		}
	}
	void Get_Ability_Player()
	{
		health = PlayerPrefs.GetInt ("HEALTH");
		Check_Health ();
		mana = PlayerPrefs.GetInt ("MANA");
		Check_Mana ();
		level_Ball = PlayerPrefs.GetInt ("BALL_SKILL");
		// Base power before any form change is 300.
		Check_Level_Ball (300);
		level_BigBoom = PlayerPrefs.GetInt ("BIGBOOM_SKILL");
		Check_Level_BigBoom (300);
		level_Kame = PlayerPrefs.GetInt ("KAME_SKILL");
		Check_Level_Kame (300);
		level_Saiyan = PlayerPrefs.GetInt ("SAIYA_LEVEL");

		// Sprite 0 is the base form. Check_Super_Saiyan uses entries 1 to 12.
		saiyan_Player_Image.sprite = saiyan_Player_Sprit [0];

		damage_Player = 300;

		slider_Player_Health.value = current_Player_Health;
		slider_Player_Mana.value = current_Player_Mana;
	}
	void Update ()
	{
		if (gameControll.isLost_Win == true) {
			return;
		}
		if (is_Player_Begin == false) {
			return;
		}

		slider_Player_Health.value = current_Player_Health;
		slider_Player_Mana.value = current_Player_Mana;

		// On death, health is held at 0 and the player faces the boss and slides away from it at
		// speed 6. Setting isLost_Win makes later frames return at the top, so the Death trigger
		// fires once.
		if (current_Player_Health <= 0)  {
			current_Player_Health = 0;

			ani.SetTrigger ("Death");

			if (transform.position.x > boss_Object.transform.position.x) {
				transform.localScale = new Vector3 (-1 , 1 , 1);
				rb.velocity = Vector3.right * 6;
			} else {
				transform.localScale = new Vector3 (1 , 1 , 1);
				rb.velocity = Vector3.left * 6;
			}


			gameControll.isLost_Win = true;



		}

		// fillAmount is clamped at 1, so the equality test ends the cooldown once the image is
		// full. With 3 seconds the image gains a third per second.
		if (isTime_Ball == true) {
			ball_Skill_Image.fillAmount += 1 / time_Ball_Skill * Time.deltaTime;

			if (ball_Skill_Image.fillAmount == 1) {
				isTime_Ball = false;
			}
		}

		if (isTime_BigBoom == true) {
			bigBoom_Skill_Image.fillAmount += 1 / time_BigBoom_Skill * Time.deltaTime;

			if (bigBoom_Skill_Image.fillAmount == 1) {
				isTime_BigBoom = false;
			}
		}

		if (isTime_Kame == true) {
			kame_Skill_Image.fillAmount += 1 / time_Kame_Skill * Time.deltaTime;

			if (kame_Skill_Image.fillAmount == 1) {
				isTime_Kame = false;
			}
		}

		if (isTime_Dash == true) {
			dash_Image.fillAmount += 1 / time_Dash * Time.deltaTime;

			if (dash_Image.fillAmount == 1) {
				isTime_Dash = false;
			}
		}

		// Cooldowns keep filling during a skill or combo, but movement stops.
		if (isSkill == true) {
			return;
		}

		if (isAttack_Combo == true) {
			return;
		}


		// Holding both buttons moves the player neither way, but the Run flag below is still set.
		if (isMove_Right == true && isMove_Left == false) {
			transform.localScale = new Vector3 (1 , 1 , 1);
			transform.position += Vector3.right * moveSpeed * Time.deltaTime;
		}
		if (isMove_Right == false && isMove_Left == true) {
			transform.localScale = new Vector3 (-1 , 1 , 1);
			transform.position += Vector3.left * moveSpeed * Time.deltaTime;
		}

		if (isMove_Left || isMove_Right) {
			ani.SetBool ("Run" , true);
		}
		if (isMove_Left == false && isMove_Right == false) {
			ani.SetBool ("Run" , false);
		}


		// Clamps x between game_Zone[1] and game_Zone[0] and pins the player at height -2.6.
		Make_Player_In_Zone ();

	}
	void Make_Player_In_Zone()
	{
		transform.position = new Vector3 (Mathf.Clamp (transform.position.x , 
			gameControll.game_Zone[1] , gameControll.game_Zone [0]) , -2.6f , 0);
	}
	public void Dash_Player()
	{
		if (gameControll.isLost_Win == true) {
			return;
		}
		if (is_Player_Begin == false) {
			return;
		}

		if (isSkill == true) {
			return;
		}

		if (isAttack_Combo == true) {
			return;
		}
		if (isTime_Dash == true) {
			return;
		}
		// isSkill stays true until End_Dash. isDash_Action makes OnTriggerEnter2D ignore boss hits
		// for the whole dash.
		rb.velocity = Vector3.zero;
		isSkill = true;
		isTime_Dash = true;
		isDash_Action = true;
		dash_Image.fillAmount = 0;

		audi.Stop ();
		audi.clip = audi_Clip [0];
		audi.Play ();

		// The dash goes the way the player faces at moveSpeed × 4, which is 20 units per second.
		if (transform.localScale.x > 0) {
			ani.SetTrigger ("Dash");
			rb.velocity = Vector2.right * moveSpeed * 4;
		}
		if (transform.localScale.x < 0) {
			ani.SetTrigger ("Dash");
			rb.velocity = Vector2.left * moveSpeed * 4;
		}
	}

	/// <summary>
	/// Stops the dash and lets movement and actions resume. The dash cooldown keeps running.
	/// </summary>
	public void End_Dash()
	{
		rb.velocity = Vector2.zero;
		isSkill = false;
		isDash_Action = false;
		ani.SetTrigger ("Idle");
	}

	/// <summary>
	/// These are hold-style flags: Down sets a flag and Up clears it, and Update moves the player
	/// while a flag is set.
	/// </summary>
	public void Down_Move_Left()
	{
		isMove_Left = true;
	}
	public void Up_Move_Left()
	{
		isMove_Left = false;
	}
	public void Down_Move_Right()
	{
		isMove_Right = true;
	}
	public void Up_Move_Right()
	{
		isMove_Right = false;
	}


	/// <summary>
	/// The first press starts hit one. Later presses during the combo only raise score_Attack,
	/// which Check_Combo_2 and Check_Combo_3 read at the end of each hit.
	/// </summary>
	public void Attack_Combo_Player()
	{
		if (gameControll.isLost_Win == true) {
			return;
		}
		if (is_Player_Begin == false) {
			return;
		}

		if (isSkill == true) {
			return;
		}
		rb.velocity = Vector3.zero;
		if (isAttack_Combo == false) {
			isAttack_Combo = true;
			ani.SetTrigger ("Attack 1");
		} else {
			// A press before hit two starts queues hit two, and a press after that queues hit
			// three. Extra presses change nothing.
			if (isAttack_NextCombo == false) {
				if (score_Attack == 0) {
					score_Attack = 1;
				}
			} else {
				if (score_Attack == 1) {
					score_Attack = 2;
				}
			}
		}
	}
	/// <summary>
	/// At the end of hit one, no queued press ends the combo, and a score of 1 moves on to hit two.
	/// </summary>
	public void Check_Combo_2()
	{
		switch (score_Attack) {
		case 0 :
			isAttack_Combo = false;
			ani.SetTrigger ("Idle");
			break;
		case 1:
			ani.SetTrigger ("Attack 2");
			isAttack_NextCombo = true;
			break;
		}
	}

	/// <summary>
	/// At the end of hit two, a score of 1 ends the combo and resets it. A score of 2 plays hit
	/// three, and End_Attack_3 resets the combo afterwards.
	/// </summary>
	public void Check_Combo_3()
	{
		switch (score_Attack) {
		case 1:
			isAttack_Combo = false;
			isAttack_NextCombo = false;
			ani.SetTrigger ("Idle");
			score_Attack = 0;
			break;
		case 2:
			ani.SetTrigger ("Attack 3");
			break;
		}
	}
	public void End_Attack_3()
	{
		isAttack_Combo = false;
		isAttack_NextCombo = false;
		ani.SetTrigger ("Idle");
		score_Attack = 0;
	}

	public void Ball_Skill ()
	{
		if (gameControll.isLost_Win == true) {
			return;
		}

		if (is_Player_Begin == false) {
			return;
		}
		if (isSkill == true) {
			return;
		}
		if (isAttack_Combo == true) {
			return;
		}
		if (isTime_Ball == true) {
			return;
		}
		// Without enough mana nothing happens and no cooldown starts. At ball level 1 with 700
		// mana the cast costs 50, leaving 650.
		if (current_Player_Mana >= ball_Mana_Lost) {
			rb.velocity = Vector3.zero;
			isSkill = true;
			isTime_Ball = true;
			ball_Skill_Image.fillAmount = 0;
			ani.SetTrigger ("Ball");

			audi.Stop ();
			audi.clip = audi_Clip [2];
			audi.Play ();

			current_Player_Mana -= ball_Mana_Lost;
		}

	}
	public void BigBoom_Skill ()
	{
		if (gameControll.isLost_Win == true) {
			return;
		}

		if (is_Player_Begin == false) {
			return;
		}
		if (isSkill == true) {
			return;
		}
		if (isAttack_Combo == true) {
			return;
		}
		if (isTime_BigBoom == true) {
			return;
		}
		if (current_Player_Mana >= bigBoom_Mana_Lost) {
			rb.velocity = Vector3.zero;
			isSkill = true;
			isTime_BigBoom = true;
			bigBoom_Skill_Image.fillAmount = 0;
			ani.SetTrigger ("BigBoom");
			// Places the effect above the player. AddBigBoom later moves it below the player.
			posSkill [0].position = new Vector3 (transform.position.x - 0.135f , transform.position.y + 1.5f ,0);
			current_Player_Mana -= bigBoom_Mana_Lost;
		}
	}
	public void Kame_Skill ()
	{
		if (gameControll.isLost_Win == true) {
			return;
		}

		if (is_Player_Begin == false) {
			return;
		}
		if (isSkill == true) {
			return;
		}
		if (isAttack_Combo == true) {
			return;
		}
		if (isTime_Kame == true) {
			return;
		}
		if (current_Player_Mana >= kame_Mana_Lost) {
			rb.velocity = Vector3.zero;
			isSkill = true;
			isTime_Kame = true;
			kame_Skill_Image.fillAmount = 0;

			// Initial placement. KameTranform_Position later moves the beam in front of the player
			// according to facing.
			posSkill [1].position = new Vector3 (transform.position.x - 0.35f , transform.position.y - 0.31f ,0);
			ani.SetTrigger ("Kame");
			current_Player_Mana -= kame_Mana_Lost;
		}
	}
	/// <summary>
	/// Puts the beam 0.82 ahead of the player on the facing side and marks it active until
	/// EndSkill.
	/// </summary>
	public void KameTranform_Position()
	{
		if (transform.localScale.x > 0) {
			posSkill [1].position = new Vector3 (transform.position.x + 0.82f , transform.position.y - 0.38f , 0);
		} else {
			posSkill [1].position = new Vector3 (transform.position.x - 0.82f , transform.position.y - 0.38f , 0);
		}

		audi.Stop ();
		audi.clip = audi_Clip [4];
		audi.Play ();

		isKame_Active = true;
	}

	/// <summary>
	/// Starts a form change only while the current form is below the saved SAIYA_LEVEL. isSkill
	/// stays true until Check_Super_Saiyan clears it.
	/// </summary>
	public void SuperSaiyan()
	{
		if (gameControll.isLost_Win == true) {
			return;
		}

		if (is_Player_Begin == false) {
			return;
		}
		if (isMaxSuperSaiyan == true) {
			return;
		}
		if (isAttack_Combo == true) {
			return;
		}
		if (isSkill == true) {
			return;
		}
		if (current_Level_Saiyan < level_Saiyan) {
			ani.SetTrigger ("Saiyan");
			audi.Stop ();
			audi.clip = audi_Clip [5];
			audi.Play ();
			isSkill = true;
			if (current_Level_Saiyan >= level_Saiyan) {
				isMaxSuperSaiyan = true;
			}
		}
	}
	/// <summary>
	/// Moves up one form per call: it loads that form's animator controller from Resources and sets
	/// the new power, from 360 for form 1 to 6300 for form 12. It also updates the label and
	/// portrait and refills health and mana. From form 12 no case matches, so only the Idle trigger
	/// and the isSkill reset run.
	/// </summary>
	void Check_Super_Saiyan()
	{
		switch (current_Level_Saiyan) {
		case 0 :
			ani.runtimeAnimatorController = Resources.Load ("Player_1/Player_1") as RuntimeAnimatorController;
			Next_SuperSaiyan_Fornt (360);
			saiyan_Level_Text.text = "SSJ: 1";
			saiyan_Player_Image.sprite = saiyan_Player_Sprit [1];
			current_Level_Saiyan = 1;
			break;
		case 1 :
			ani.runtimeAnimatorController = Resources.Load ("Player_2/Player_2") as RuntimeAnimatorController;
			Next_SuperSaiyan_Fornt (420);
			saiyan_Level_Text.text = "SSGod: 1";
			saiyan_Player_Image.sprite = saiyan_Player_Sprit [2];
			current_Level_Saiyan = 2;
			break;
		case 2 :
			ani.runtimeAnimatorController = Resources.Load ("Player_3/Player_3") as RuntimeAnimatorController;
			Next_SuperSaiyan_Fornt (510);
			saiyan_Level_Text.text = "SSBlue: 1";
			saiyan_Player_Image.sprite = saiyan_Player_Sprit [3];
			current_Level_Saiyan = 3;
			break;
		case 3 :
			ani.runtimeAnimatorController = Resources.Load ("Player_4/Player_4") as RuntimeAnimatorController;
			Next_SuperSaiyan_Fornt (660);
			saiyan_Level_Text.text = "SSJ: 2";
			saiyan_Player_Image.sprite = saiyan_Player_Sprit [4];
			current_Level_Saiyan = 4;
			break;
		case 4 :
			ani.runtimeAnimatorController = Resources.Load ("Player_5/Player_5") as RuntimeAnimatorController;
			Next_SuperSaiyan_Fornt (900);
			saiyan_Level_Text.text = "SSGod: 2";
			saiyan_Player_Image.sprite = saiyan_Player_Sprit [5];
			current_Level_Saiyan = 5;
			break;
		case 5 :
			ani.runtimeAnimatorController = Resources.Load ("Player_6/Player_6") as RuntimeAnimatorController;
			Next_SuperSaiyan_Fornt (1200);
			saiyan_Level_Text.text = "SSBlue: 2";
			saiyan_Player_Image.sprite = saiyan_Player_Sprit [6];
			current_Level_Saiyan = 6;
			break;
		case 6 :
			ani.runtimeAnimatorController = Resources.Load ("Player_7/Player_7") as RuntimeAnimatorController;
			Next_SuperSaiyan_Fornt (1620);
			saiyan_Level_Text.text = "SSJ: 3";
			saiyan_Player_Image.sprite = saiyan_Player_Sprit [7];
			current_Level_Saiyan = 7;
			break;
		case 7 :
			ani.runtimeAnimatorController = Resources.Load ("Player_8/Player_8") as RuntimeAnimatorController;
			Next_SuperSaiyan_Fornt (2220);
			saiyan_Level_Text.text = "SSGod: 3";
			saiyan_Player_Image.sprite = saiyan_Player_Sprit [8];
			current_Level_Saiyan = 8;
			break;
		case 8 :
			ani.runtimeAnimatorController = Resources.Load ("Player_9/Player_9") as RuntimeAnimatorController;
			Next_SuperSaiyan_Fornt (3000);
			saiyan_Level_Text.text = "SSBlue: 3";
			saiyan_Player_Image.sprite = saiyan_Player_Sprit [9];
			current_Level_Saiyan = 9;
			break;
		case 9 :
			ani.runtimeAnimatorController = Resources.Load ("Player_10/Player_10") as RuntimeAnimatorController;
			Next_SuperSaiyan_Fornt (3900);
			saiyan_Level_Text.text = "SSJ: 4";
			saiyan_Player_Image.sprite = saiyan_Player_Sprit [10];
			current_Level_Saiyan = 10;
			break;
		case 10 :
			ani.runtimeAnimatorController = Resources.Load ("Player_11/Player_11") as RuntimeAnimatorController;
			Next_SuperSaiyan_Fornt (4950);
			saiyan_Level_Text.text = "SSGod: 4";
			saiyan_Player_Image.sprite = saiyan_Player_Sprit [11];
			current_Level_Saiyan = 11;
			break;
		case 11 :
			ani.runtimeAnimatorController = Resources.Load ("Player_12/Player_12") as RuntimeAnimatorController;
			Next_SuperSaiyan_Fornt (6300);
			saiyan_Level_Text.text = "SSBlue: 4";
			saiyan_Player_Image.sprite = saiyan_Player_Sprit [12];
			current_Level_Saiyan = 12;
			break;
		}
		ani.SetTrigger ("Idle");
		isSkill = false;
	}

	/// <summary>
	/// Refills health and mana, then recomputes the skill values from the new power. With power 360
	/// at ball level 1 the ball does 360/3 + 50 = 170.
	/// </summary>
	void Next_SuperSaiyan_Fornt(int power)
	{
		current_Player_Health = start_Health;
		current_Player_Mana = start_Mana;
		Check_Level_Ball (power);
		Check_Level_BigBoom (power);
		Check_Level_Kame (power);
		damage_Player = power;
		damageText.text = "Power: " + damage_Player;
	}

	public void AddBigBoom()
	{
		posSkill [0].position = new Vector3 (transform.position.x , transform.position.y - 1.42f , 0);
		audi.Stop ();
		audi.clip = audi_Clip [3];
		audi.Play ();
	}
	/// <summary>
	/// Fires the next pooled ball from the player at a random height offset, moving at 15 in the
	/// facing direction. With a pool of 4, the slots go 0, 1, 2, 3, 0.
	/// </summary>
	public void AddBall()
	{
		random_Pos_Ball_Y = Random.Range (0.2f , -0.8f);
		ball_Gameobject [value_Ball].transform.position = new Vector3 (transform.position.x , transform.position.y + random_Pos_Ball_Y , 0);
		ball_Gameobject [value_Ball].SetActive (true);
		ball_Gameobject [value_Ball].transform.localScale = transform.localScale;
		ball_Rb [value_Ball].velocity = new Vector3 (transform.localScale.x * 15 , 0 , 0);
		value_Ball++;
		if (value_Ball >= ball_Gameobject.Length) {
			value_Ball = 0;
		}
	}
	/// <summary>
	/// Clears isSkill after a ball, big boom or kame, and drops isKame_Active so Boss_Power_2 hits
	/// apply normally again.
	/// </summary>
	public void EndSkill()
	{
		ani.SetTrigger ("Idle");
		isSkill = false;
		if (isKame_Active == true) {
			isKame_Active = false;
		}
	}
	public void AddPunch_Sound()
	{
		audi.Stop ();
		audi.clip = audi_Clip [1];
		audi.Play ();
	}
	/// <summary>
	/// A dash makes every boss hit miss. Boss_Power_1 deals three times boss_Dame, so 100 becomes
	/// 300.
	/// </summary>
	void OnTriggerEnter2D (Collider2D other)
	{
		if (other.tag == "Boss_Attack") {
			if (isDash_Action == false) {
				hit_effect_Ani.SetTrigger ("Action");
				current_Player_Health -= gameControll.boss_Dame;
			}
		}
		if (other.tag == "Boss_Power_1") {
			if (isDash_Action == false) {
				hit_effect_Ani.SetTrigger ("Action");
				current_Player_Health -= gameControll.boss_Dame * 3;
			}
		}
		// While the kame is active, Boss_Power_2 hits only on levels 11, 13, 18 and 19. On other
		// levels the kame blocks it.
		if (other.tag == "Boss_Power_2") {
			if (isDash_Action == false) {
				if (isKame_Active == true) {
					switch (current_Level) {
					case 11 :
						hit_effect_Ani.SetTrigger ("Action");
						current_Player_Health -= gameControll.boss_Power3_Dame;
						break;
					case 13 :
						hit_effect_Ani.SetTrigger ("Action");
						current_Player_Health -= gameControll.boss_Power3_Dame;
						break;
					case 18 :
						hit_effect_Ani.SetTrigger ("Action");
						current_Player_Health -= gameControll.boss_Power3_Dame;
						break;
					case 19 :
						hit_effect_Ani.SetTrigger ("Action");
						current_Player_Health -= gameControll.boss_Power3_Dame;
						break;
					}
				} else {
					hit_effect_Ani.SetTrigger ("Action");
					current_Player_Health -= gameControll.boss_Power3_Dame;
				}
			}
		}

		// Moves the coin off to x -100 and deactivates it, so it stops triggering.
		if (other.tag == "Ball_Coin") {
			gameControll.Add_Ball_Coin ();
			other.transform.position = new Vector3 (-100 , 0 , 0);
			other.gameObject.SetActive (false);
		}
	}
	/// <summary>
	/// Stops movement and hands the loss to GameController.CheckLost.
	/// </summary>
	public void Set_Lost_Game ()
	{
		rb.velocity = Vector3.zero;
		gameControll.CheckLost ();
	}
	/// <summary>
	/// Unlocks Update and all actions once the summon ends.
	/// </summary>
	public void End_Player_Summon ()
	{
		ani.SetTrigger ("Idle");
		is_Player_Begin = true;
	}
}
