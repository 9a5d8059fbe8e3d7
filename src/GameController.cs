/*
 * Runs a single boss-fight level. On wake it reads the chosen level number, spawns that level's
 * boss and helper objects, and fills in the boss health, damage, bonus gold and coin range that
 * the rest of the class reads. Each frame it copies boss health and earned gold into the UI. When
 * health reaches zero it plays a sound, fires the boss death animation and sets isLost_Win, which
 * freezes Update, Spawn_Ball_Coin and PauseGame. CheckWin and CheckLost swap canvases, stop time,
 * add the run's gold to the total saved in PlayerPrefs and may show an interstitial ad, which
 * OnDesTroy_Ads removes only if it was shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameController : MonoBehaviour {
	
	/// <summary>
	/// Ad helper taken from this same GameObject in Awake. Add_Show_Ads shows through it and
	/// OnDesTroy_Ads destroys through it.
	/// </summary>
	private Show_Inter_Ads show_In_Ads;
	
	/// <summary>
	/// uiCanvas is the in-play canvas. PauseGame, CheckWin and CheckLost each disable it while
	/// enabling one of the three canvases below, and only ResumeGame turns it back on.
	/// </summary>
	public Canvas uiCanvas;
	public Canvas pauseConvas;
	public Canvas gameoverCanvas;
	public Canvas levelCompoleteCanvas;
	
	/// <summary>
	/// Its maxValue is set once in Awake from the level's starting health, and Update writes
	/// current_Boss_Health into it every frame until the fight ends.
	/// </summary>
	public Slider slider_Boss_Health;
	/// <summary>
	/// Set per level by AddBoss_Level, then copied into current_Boss_Health and the slider's
	/// maxValue in Awake.
	/// </summary>
	private int start_Boss_Health;
	/// <summary>
	/// Update treats any value at or below zero as the boss being beaten and clamps it to zero.
	/// </summary>
	public int current_Boss_Health;
	/// <summary>
	/// Only the switch cases that assign it change it; in the other levels it keeps whatever value
	/// it already held.
	/// </summary>
	public int boss_Power3_Dame;
	/// <summary>
	/// Assigned in every AddBoss_Level case, default included, and grows with the level number.
	/// </summary>
	public int boss_Dame;
	
	
	//text.
	public Text[] earnGold;
	/// <summary>
	/// earnGold index 0 is the in-play readout refreshed by Update, 1 is filled by CheckLost and 2
	/// by CheckWin; totalGoldText index 0 is filled by CheckLost and 1 by CheckWin.
	/// </summary>
	public Text[] totalGoldText;
	//end.
	
	public int currentGold;
	/// <summary>
	/// Not tracked during play: CheckWin and CheckLost rebuild it from the saved "TOTALGOLD" value
	/// before adding this run's gold.
	/// </summary>
	public int totalGold;
	/// <summary>
	/// Two slots written by AddBoss_Level: slot 0 is the inclusive minimum and slot 1 the exclusive
	/// maximum of the integer roll in Add_Ball_Coin.
	/// </summary>
	private int[] random_Ball_Coin ;
	/// <summary>
	/// Holds the last roll made by Spawn_Ball_Coin; only the value 3 causes a spawn.
	/// </summary>
	private int random_Ball_Spawn;
	
	public Text bouns_gold_Text;
	/// <summary>
	/// Per-level win bonus from AddBoss_Level. CheckWin multiplies it by 4 when the level being
	/// cleared is the highest unlocked one.
	/// </summary>
	private int bouns_Gold;
	
	/// <summary>
	/// Once set to true nothing in this class clears it, so Update, Spawn_Ball_Coin and PauseGame
	/// stay inert for the rest of the scene.
	/// </summary>
	public bool isLost_Win;
	/// <summary>
	/// Read from LevelController.this_Level. CheckWin also raises it by one when it unlocks the
	/// next level.
	/// </summary>
	private int currentLevel;
	
	/// <summary>
	/// Single source shared by both sounds: clip 0 is played by Add_Ball_Coin and clip 1 when boss
	/// health reaches zero, each replacing whatever clip was set before.
	/// </summary>
	private AudioSource audi;
	public AudioClip[] audioClips;
	
	public SpriteRenderer thisBackGround;
	public Sprite[] backGround;
	
	/// <summary>
	/// Records whether an ad was requested. It starts at 0 in Awake, is forced to 2 by CheckLost
	/// and rolled between 1 and 3 by CheckWin; only 2 means Add_Show_Ads ran, and only 2 makes
	/// OnDesTroy_Ads act.
	/// </summary>
	private int random_Show_Ads;
	
	
	
	/// <summary>
	/// Indexed by AddBoss_Level. Levels 1 to 24 use index level minus one and levels 25 to 40 reuse
	/// indices from 7 to 23, so at least 24 entries are needed.
	/// </summary>
	public GameObject[] bossGameObject;
	public Transform posSpawnBoss;
	
	public Image saiyan_Boss_Image ;
	/// <summary>
	/// Parallel to bossGameObject: every case uses the same index in both arrays, so their orders
	/// must match.
	/// </summary>
	public Sprite[] saiyan_Boss_Sprit;
	
	/// <summary>
	/// Although public, Start replaces it with a new two-element array holding 9.5 and -9.5, so any
	/// inspector values are discarded.
	/// </summary>
	public float[] game_Zone;
	
	/// <summary>
	/// Created by AddBoss_Level in Awake; Start reads its Animator and Update triggers its death
	/// animation.
	/// </summary>
	private GameObject boss_Object ;
	private Animator boss_Ani;
	/// <summary>
	/// Helper prefabs copied into the bot_Spect_Skill slots of the boss's BossController_2. The
	/// cases use indices 0 to 10, so the array needs at least 11 entries.
	/// </summary>
	public GameObject[] bot_Boss_Spawn;
	
	/// <summary>
	/// Pre-placed pool reused by Spawn_Ball_Coin. Its objects are only activated and moved here,
	/// never created or destroyed.
	/// </summary>
	public GameObject[] object_Spawn;
	/// <summary>
	/// Next pool slot to hand out; wraps back to 0 after the last one.
	/// </summary>
	private int spawn_Ball_Value;
	/// <summary>
	/// Every helper instance is created at x = -100, far outside the ±9.5 range that Start puts in
	/// game_Zone.
	/// </summary>
	private Vector3 spawn_bot_Boss_Pos = new Vector3(-100f , 0f  , 0f);
	
	void  Awake (){
	
		// Forces a 5:3 camera aspect, about 1.667, regardless of the screen's real shape.
		Camera.main.aspect = 5.0f / 3.0f;
		// Time.timeScale is global and is not reset by loading a scene, so a pause or end screen
		// left at zero would otherwise freeze this level.
		Time.timeScale = 1.0f;
		audi =GetComponent<AudioSource>();
		
		show_In_Ads= GetComponent<Show_Inter_Ads>();
		// Must exist before AddBoss_Level, which writes both slots; moving this line after the
		// call would throw a NullReferenceException.
		random_Ball_Coin =  new int[2];
		// This sets start_Boss_Health and boss_Object, so the health lines below and all of Start
		// depend on it running first.
		AddBoss_Level();
		current_Boss_Health = start_Boss_Health;
		slider_Boss_Health.maxValue = current_Boss_Health;
		
		currentGold = 0;
		totalGold = 0;
		
		isLost_Win = false;
		random_Show_Ads=0;
		
		spawn_Ball_Value =0;
		
		
		
	}
	
	// Use this for initialization
	void  Start (){
		
		// Relies on Awake having run AddBoss_Level; every switch case, default included, assigns
		// boss_Object.
		boss_Ani = boss_Object.GetComponent<Animator>();
		// Horizontal bounds of play, upper value first then lower.
		game_Zone = new float[2];
		game_Zone[0] = 9.5f;
		game_Zone[1] = -9.5f;
	}
	
	// Update is called once per frame
	void  Update (){
		// After a win or loss no further UI refresh happens, so the slider and gold readout keep
		// their last values.
		if(isLost_Win){
			return;
		}
		
		// Written before the zero clamp below, so on the killing frame the slider receives the raw
		// value, which may be negative; Unity's Slider clamps it into its own range.
		slider_Boss_Health.value = current_Boss_Health;
		
		// gold..
		earnGold[0].text = ""+currentGold;
		
		// Runs at most once, because setting isLost_Win makes the early return above skip every
		// later frame.
		if(current_Boss_Health <=0 && !isLost_Win){
			current_Boss_Health = 0;
			audi.clip = audioClips[1];
			audi.Play();
			
			// "Death" must match a trigger parameter in the boss prefab's Animator controller.
			boss_Ani.SetTrigger("Death");
			
			isLost_Win =true;
			
		}
		
	}
	
	/// <summary>
	/// Ends the run as a loss: shows the game-over canvas, stops time, banks currentGold into the
	/// saved total and always requests an interstitial. No bonus gold is paid and the level record
	/// is untouched.
	/// </summary>
	public void  CheckLost (){
		uiCanvas.enabled = false;
		gameoverCanvas.enabled = true;
		Time.timeScale  = 0f;
		
		
		// GetInt returns 0 for a missing key, so on a first run the total starts from zero.
		// Example: saved 200 and currentGold 35 store 235.
		totalGold= PlayerPrefs.GetInt("TOTALGOLD");
		totalGold = totalGold + currentGold;
		PlayerPrefs.SetInt("TOTALGOLD",totalGold);
		PlayerPrefs.Save();
		//text....
		earnGold[1].text = ""+currentGold;
		totalGoldText[0].text = ""+totalGold;
		
		// Setting 2 marks that an ad was requested, so a later OnDesTroy_Ads call will destroy it.
		random_Show_Ads = 2;
        Add_Show_Ads();
		
		
	}
	
	/// <summary>
	/// Ends the run as a win: shows the level-complete canvas, stops time, may unlock the next
	/// level with a fourfold bonus, banks bonus plus earned gold, and shows an ad one time in
	/// three.
	/// </summary>
	public void  CheckWin (){
		uiCanvas.enabled = false;
		levelCompoleteCanvas.enabled = true;
		Time.timeScale = 0f;
		
		// Highest unlocked level saved so far; 0 when the key has never been written.
		int levelUping = PlayerPrefs.GetInt("LEVELS");
 		// Only clearing the newest unlocked level counts. Example: level 3 with LEVELS 3 gives a
 		// bonus of 20 × 4 = 80 and stores LEVELS 4. Replaying level 2 with LEVELS 4 keeps the
 		// plain bonus of 15 and leaves LEVELS alone.
 		if(currentLevel >=  levelUping){
			bouns_Gold = bouns_Gold*4;
			currentLevel = currentLevel+1;
			PlayerPrefs.SetInt("LEVELS",currentLevel);
		}
		
		totalGold = PlayerPrefs.GetInt("TOTALGOLD");
		// Example: first clear of level 1 with 100 saved and currentGold 12 gives 100 + 40 + 12 =
		// 152.
		totalGold = totalGold + bouns_Gold + currentGold;
		
		PlayerPrefs.SetInt("TOTALGOLD",totalGold);
		
		
		earnGold[2].text =  ""+currentGold;
		totalGoldText[1].text =  ""+totalGold;
		bouns_gold_Text.text = ""+bouns_Gold;
		
		// One Save flushes both the LEVELS and TOTALGOLD writes above.
		PlayerPrefs.Save();
		
		// The integer overload excludes its maximum, so the roll is 1, 2 or 3 and an ad is
		// requested one time in three.
		random_Show_Ads = Random.Range(1,4);
		if(random_Show_Ads == 2){
			Add_Show_Ads();	
		}
	}
	
	
	// add ball gold.
	public void  Add_Ball_Coin (){
		// The integer Random.Range never returns its upper bound. Example: level 1 stores 3 and 6,
		// so each call adds 3, 4 or 5 gold.
		currentGold = currentGold + Random.Range(random_Ball_Coin[0] , random_Ball_Coin[1]);
		audi.clip  = audioClips[0];
		audi.Play();
	}
	
	/// <summary>
	/// Rolls 0 to x−1 and spawns only on exactly 3, so each call spawns with chance 1/x when x is
	/// above 3 and never when x is 3 or less. Example: x = 10 gives a 10% chance.
	/// </summary>
	public void  Spawn_Ball_Coin ( int x  ){
		if(isLost_Win){
			return;
		}
		
		random_Ball_Spawn = Random.Range(0,x);
		
		if(random_Ball_Spawn == 3 ){
		
		object_Spawn[spawn_Ball_Value].SetActive(true);
		// Drops the pooled object at a random x between -8 and 8 at height 6.
		object_Spawn[spawn_Ball_Value].transform.position = new Vector3(Random.Range(-8.0f , 8.0f), 6.0f , 0f);	
		// Round-robin through the pool. When more spawns happen than there are pool objects, the
		// oldest one is taken again even if it is still active.
		spawn_Ball_Value++;
		
		if(spawn_Ball_Value >= object_Spawn.Length){
			spawn_Ball_Value  = 0;
		}
		}
		
	}
	
	
	
	/// <summary>
	/// Ignored once the fight is won or lost, so the pause screen can't cover an end screen.
	/// </summary>
	public void  PauseGame (){
		if(isLost_Win){
			return;
		}
		
		uiCanvas.enabled= false;
		pauseConvas.enabled = true;
		Time.timeScale = 0f;
		
	}
	
	/// <summary>
	/// Has no isLost_Win check: from any state it re-enables uiCanvas, hides the pause canvas and
	/// restarts time.
	/// </summary>
	public void  ResumeGame (){
		uiCanvas.enabled = true;
		pauseConvas.enabled =false;
		Time.timeScale =1f;
		
	}
	
	/// <summary>
	/// Used by CheckLost always and by CheckWin when its roll is 2; those are the only paths that
	/// set random_Show_Ads to 2.
	/// </summary>
	void  Add_Show_Ads (){
		show_In_Ads.ShowInterstitial();
	}
	
	/// <summary>
	/// Loads one level's setup from LevelController.this_Level: boss instance, health, portrait
	/// sprite, damage values, bonus gold, coin range and, for some levels, helper objects. Levels 1
	/// to 40 have their own case and any other number falls to default. Must run after
	/// random_Ball_Coin is allocated.
	/// </summary>
	void  AddBoss_Level (){
		
		currentLevel = LevelController.this_Level;
		
		switch (currentLevel) {
		
		case 1 :
			
			// Levels 1 to 7 create no helpers and leave boss_Power3_Dame untouched.
			boss_Object = Instantiate (bossGameObject[0] , posSpawnBoss.position ,Quaternion.identity) as GameObject;
			start_Boss_Health= 10000;
			saiyan_Boss_Image.sprite= saiyan_Boss_Sprit[0];
			
			boss_Dame =40;
			
			bouns_Gold = 10;
			random_Ball_Coin[0] = 3;
			random_Ball_Coin[1] = 6;
			break;
		
		case  2 :
			
			
			boss_Object = Instantiate(bossGameObject[1], posSpawnBoss.position , Quaternion.identity) as GameObject;
			start_Boss_Health = 15000;
			saiyan_Boss_Image.sprite = saiyan_Boss_Sprit[1];

			boss_Dame = 50;
			bouns_Gold = 15;
			random_Ball_Coin[0] = 4;
			random_Ball_Coin[1] = 6;
			break;
			
		case 3 :
			
			boss_Object = Instantiate(bossGameObject[2], posSpawnBoss.position , Quaternion.identity) as  GameObject;
			start_Boss_Health = 21000;
			saiyan_Boss_Image.sprite = saiyan_Boss_Sprit[2];
			
			boss_Dame = 60;
			bouns_Gold = 20;
			random_Ball_Coin[0] = 4;
			random_Ball_Coin[1] = 7;
			break;
			
		case 4 :
			
			boss_Object = Instantiate(bossGameObject[3], posSpawnBoss.position , Quaternion.identity) as GameObject;
			start_Boss_Health = 28000;
			
			saiyan_Boss_Image.sprite  = saiyan_Boss_Sprit[3];
			boss_Dame = 70;
			
			bouns_Gold = 25;
			random_Ball_Coin[0] = 5;
			random_Ball_Coin[1] = 7;
			break;
			
		case 5 :
			
			boss_Object = Instantiate(bossGameObject[4], posSpawnBoss.position , Quaternion.identity) as GameObject;
			start_Boss_Health = 36000;
			saiyan_Boss_Image.sprite = saiyan_Boss_Sprit[4];
			
			boss_Dame = 82;
			
			bouns_Gold = 30;
			random_Ball_Coin[0] = 5;
			random_Ball_Coin[1] = 8;
			break;
			
		case 6:
			
			boss_Object = Instantiate(bossGameObject[5], posSpawnBoss.position , Quaternion.identity) as GameObject;
			start_Boss_Health = 44000;
			saiyan_Boss_Image.sprite = saiyan_Boss_Sprit[5];
			boss_Dame = 94;
			bouns_Gold = 40;
			random_Ball_Coin[0] = 6;
			random_Ball_Coin[1] = 8;
			break;
			
		case 7:
			
			boss_Object = Instantiate(bossGameObject[6], posSpawnBoss.position , Quaternion.identity) as GameObject;
			start_Boss_Health = 52000;
			saiyan_Boss_Image.sprite = saiyan_Boss_Sprit[6];
			
			boss_Dame = 106;
			bouns_Gold = 50;
			
			random_Ball_Coin[0] = 6;
			random_Ball_Coin[1] = 9;
			
			break;
			
		case 8 :
			
			boss_Object = Instantiate(bossGameObject[7], posSpawnBoss.position , Quaternion.identity) as GameObject;
			start_Boss_Health = 60000;
			saiyan_Boss_Image.sprite = saiyan_Boss_Sprit[7];
			
			boss_Dame = 119;
			
			// GetComponent returns null when the prefab lacks BossController_2, and the loop would
			// then throw. The slot count comes from the bot_Spect_Skill array already on the boss
			// prefab.
			BossController_2 controller1 = boss_Object.GetComponent<BossController_2>();
			for(int i=0 ;  i< controller1.bot_Spect_Skill.Length;i++){
				// Each slot gets its own instance, all placed at spawn_bot_Boss_Pos.
				controller1.bot_Spect_Skill[i] = Instantiate(bot_Boss_Spawn[1] , spawn_bot_Boss_Pos , Quaternion.identity) as GameObject;
			}
			
			bouns_Gold = 60;
			boss_Power3_Dame = 250;
			
			random_Ball_Coin[0] = 7;
			random_Ball_Coin[1] = 9;
			
			break;
		
		case 9 :
			
			
			boss_Object = Instantiate(bossGameObject[8], posSpawnBoss.position , Quaternion.identity) as GameObject;
			start_Boss_Health = 70000;
			saiyan_Boss_Image.sprite = saiyan_Boss_Sprit[8];
			
			boss_Dame = 132;
			
			BossController_2 controller2 = boss_Object.GetComponent<BossController_2>();
			for(int i =0 ; i< controller2.bot_Spect_Skill.Length;i++){
				controller2.bot_Spect_Skill[i] = (GameObject)Instantiate(bot_Boss_Spawn[0],spawn_bot_Boss_Pos,Quaternion.identity);
				
			}
		
			
			bouns_Gold = 70;
			boss_Power3_Dame = 400;
			
			random_Ball_Coin[0] = 7;
			random_Ball_Coin[1] = 10;
			break;
			
		case 10 :
			
			boss_Object = Instantiate(bossGameObject[9], posSpawnBoss.position , Quaternion.identity)as GameObject;
			start_Boss_Health = 80000;
			saiyan_Boss_Image.sprite = saiyan_Boss_Sprit[9];
			boss_Dame = 145;
			
			BossController_2 controller3 = boss_Object.GetComponent<BossController_2>();
			for(int i=0 ; i< controller3.bot_Spect_Skill.Length;i++){
				controller3.bot_Spect_Skill[i] = (GameObject)Instantiate(bot_Boss_Spawn[2] , spawn_bot_Boss_Pos , Quaternion.identity);
				
			}
			
			bouns_Gold = 80;
			boss_Power3_Dame = 140;
			random_Ball_Coin[0] = 8;
			random_Ball_Coin[1] = 10;
			
			break;
			
		case 11 :
			
			boss_Object = Instantiate(bossGameObject[10] , posSpawnBoss.position , Quaternion.identity)as GameObject;
			start_Boss_Health = 90000;
			saiyan_Boss_Image.sprite = saiyan_Boss_Sprit[10];
			
			boss_Dame = 160;
			
			bouns_Gold = 90;
			
			boss_Power3_Dame = 960;
			
			random_Ball_Coin[0] = 8;
			random_Ball_Coin[1] = 11;
			
			break;
		
		case 12 :
			
			boss_Object = Instantiate(bossGameObject[11], posSpawnBoss.position , Quaternion.identity)as GameObject;
			start_Boss_Health = 100000;
			saiyan_Boss_Image.sprite = saiyan_Boss_Sprit[11];
			boss_Dame = 175;
			
			BossController_2 controller4 = boss_Object.GetComponent<BossController_2>();
			for(int i =0; i< controller4.bot_Spect_Skill.Length;i++){
				controller4.bot_Spect_Skill[i] = (GameObject)Instantiate(bot_Boss_Spawn[3] , spawn_bot_Boss_Pos , Quaternion.identity);
				
			}
			
			
			bouns_Gold = 100;
			boss_Power3_Dame = 400;
			random_Ball_Coin[0] = 9;
			random_Ball_Coin[1] = 11;
			
			break;
			
		case 13 :
			
			boss_Object = Instantiate(bossGameObject[12] , posSpawnBoss.position , Quaternion.identity) as GameObject;
			start_Boss_Health=115000;
			saiyan_Boss_Image.sprite = saiyan_Boss_Sprit[12];
			
			boss_Dame = 190;
			BossController_2 controller5 = boss_Object.GetComponent<BossController_2>();
			for(int i  = 0; i< controller5.bot_Spect_Skill.Length;i++){
				controller5.bot_Spect_Skill[i] = (GameObject)Instantiate(bot_Boss_Spawn[4],spawn_bot_Boss_Pos, Quaternion.identity);
				
			}
			
			bouns_Gold = 110;
			boss_Power3_Dame = 1100;
			random_Ball_Coin[0] = 9;
			random_Ball_Coin[1] = 12;
			
			break ;
			
			
		case 14 :
			
			boss_Object = Instantiate(bossGameObject[13] , posSpawnBoss.position , Quaternion.identity) as GameObject;
			start_Boss_Health = 130000;
			saiyan_Boss_Image.sprite =saiyan_Boss_Sprit[13];
			boss_Dame= 205;
			
			BossController_2 controller6 = boss_Object.GetComponent<BossController_2>();
			for(int i = 0 ; i< controller6.bot_Spect_Skill.Length ;i++){
				controller6.bot_Spect_Skill[i] = (GameObject)Instantiate(bot_Boss_Spawn[2], spawn_bot_Boss_Pos , Quaternion.identity);
				
			}
			
			bouns_Gold = 125;
			boss_Power3_Dame = 190;
			random_Ball_Coin[0] = 10;
			random_Ball_Coin[1] = 12;
			break;
			
			
		case 15 :
			
			boss_Object = Instantiate(bossGameObject[14] , posSpawnBoss.position , Quaternion.identity) as GameObject ;
			start_Boss_Health = 145000;
			saiyan_Boss_Image.sprite = saiyan_Boss_Sprit[14];
			boss_Dame = 220;
			BossController_2 controller7 = boss_Object.GetComponent<BossController_2>();
			for(int i = 0 ; i< controller7.bot_Spect_Skill.Length;i++){
				controller7.bot_Spect_Skill[i] = (GameObject)Instantiate(bot_Boss_Spawn[0], spawn_bot_Boss_Pos , Quaternion.identity);
			}
			
			bouns_Gold = 140;
			boss_Power3_Dame = 450;
			
			random_Ball_Coin[0] = 10;
			random_Ball_Coin[1] = 13;
			
			break;
			
		
		case 16 :
			
			boss_Object = Instantiate(bossGameObject[15] , posSpawnBoss.position , Quaternion.identity) as GameObject;
			start_Boss_Health = 160000;
			saiyan_Boss_Image.sprite = saiyan_Boss_Sprit[15];
			boss_Dame = 240;
			
			BossController_2 controller8 = boss_Object.GetComponent<BossController_2>();
			for(int i = 0; i< controller8.bot_Spect_Skill.Length ;i++){
				controller8.bot_Spect_Skill[i] = (GameObject)Instantiate(bot_Boss_Spawn[3] , spawn_bot_Boss_Pos ,Quaternion.identity);
			}
			
			bouns_Gold = 155;
			boss_Power3_Dame = 350;
			
			random_Ball_Coin[0] = 10;
			random_Ball_Coin[1] = 14;
			
			break;
			
		case 17 :
			
			boss_Object = Instantiate(bossGameObject[16] , posSpawnBoss.position , Quaternion.identity) as GameObject;
			start_Boss_Health = 180000;
			saiyan_Boss_Image.sprite = saiyan_Boss_Sprit[16];
			boss_Dame = 260;
			
			BossController_2 controller9  = boss_Object.GetComponent<BossController_2>();
			// Fills every slot but the last with prefab 2, then writes slot 7 with prefab 3. The
			// fixed index 7 only matches the last slot when the array holds exactly 8 entries.
			for(int i =0 ; i< controller9.bot_Spect_Skill.Length-1; i++){
				controller9.bot_Spect_Skill[i] = (GameObject)Instantiate(bot_Boss_Spawn[2] , spawn_bot_Boss_Pos , Quaternion.identity);
				
			}
			controller9.bot_Spect_Skill[7] = (GameObject)Instantiate(bot_Boss_Spawn[3] , spawn_bot_Boss_Pos , Quaternion.identity);
			
			
			bouns_Gold = 170;
			boss_Power3_Dame = 250;
			
			random_Ball_Coin[0] = 11;
			random_Ball_Coin[1] = 14;
			
			break;
			
		case 18 :
			
			
			boss_Object = Instantiate(bossGameObject[17] , posSpawnBoss.position , Quaternion.identity) as GameObject;
			start_Boss_Health =  200000;
			saiyan_Boss_Image.sprite = saiyan_Boss_Sprit[17];
			boss_Dame  = 280;
			
			bouns_Gold = 185;
			boss_Power3_Dame = 1600;
			random_Ball_Coin[0] = 11;
			random_Ball_Coin[1] = 15;
			
			break;
			
			
		
		case 19 :
			
			boss_Object = Instantiate(bossGameObject[18], posSpawnBoss.position , Quaternion.identity) as GameObject;
			start_Boss_Health = 230000;
			saiyan_Boss_Image .sprite = saiyan_Boss_Sprit[18];
			boss_Dame = 300;
			
			BossController_2 controller10 = boss_Object.GetComponent<BossController_2>();
			for(int i=0 ; i< controller10.bot_Spect_Skill.Length ;i++){
				controller10.bot_Spect_Skill[i] = (GameObject)Instantiate(bot_Boss_Spawn[4], spawn_bot_Boss_Pos, Quaternion.identity);
			}
			
			bouns_Gold = 200;
			boss_Power3_Dame = 1700;
			
			random_Ball_Coin[0] = 11;
			random_Ball_Coin[1] = 16;
			
			break;
			
			
		
		case 20 :
			
			boss_Object = Instantiate(bossGameObject[19], posSpawnBoss.position, Quaternion.identity) as GameObject;
			start_Boss_Health = 260000;
			saiyan_Boss_Image.sprite = saiyan_Boss_Sprit[19];
			boss_Dame = 330;
			
			BossController_2 controller11 = boss_Object.GetComponent<BossController_2>();
			for(int i = 0 ; i< controller11.bot_Spect_Skill.Length ;i++){
				controller11.bot_Spect_Skill[i] = (GameObject)Instantiate(bot_Boss_Spawn[0] , spawn_bot_Boss_Pos , Quaternion.identity);
				
			}
			
			bouns_Gold = 220;
			boss_Power3_Dame = 1000;
			
			random_Ball_Coin[0] = 12;
			random_Ball_Coin[1] = 16;
			break;
		
		
		case 21 :
			boss_Object = Instantiate(bossGameObject[20] , posSpawnBoss.position , Quaternion.identity) as GameObject;
			start_Boss_Health = 290000;
			saiyan_Boss_Image.sprite = saiyan_Boss_Sprit[20];
			boss_Dame = 360;
			
			BossController_2 controller12 = boss_Object.GetComponent<BossController_2>();
			for(int i =0 ; i< controller12.bot_Spect_Skill.Length;i++){
				controller12.bot_Spect_Skill[i] = (GameObject)Instantiate(bot_Boss_Spawn[5] , spawn_bot_Boss_Pos , Quaternion.identity) ;
				
			}
			
			bouns_Gold = 240;
			boss_Power3_Dame = 1400;
			
			random_Ball_Coin[0] = 12;
			random_Ball_Coin[1] = 17;
			break;
		
		case 22 :
			
			boss_Object = Instantiate(bossGameObject[21] , posSpawnBoss.position , Quaternion.identity) as GameObject;
			start_Boss_Health = 320000;
			saiyan_Boss_Image.sprite = saiyan_Boss_Sprit[21];
			boss_Dame = 390;
			
			BossController_2 controller13 = boss_Object.GetComponent<BossController_2>();
			for(int i =0; i< controller13.bot_Spect_Skill.Length;i++){
				controller13.bot_Spect_Skill[i] = (GameObject)Instantiate(bot_Boss_Spawn[6] , spawn_bot_Boss_Pos, Quaternion.identity) ;
			}
			
			bouns_Gold = 260;
			boss_Power3_Dame = 1600;
			
			random_Ball_Coin[0] = 13;
			random_Ball_Coin[1] = 17;
			break;
			
		case 23 :
			
			boss_Object = Instantiate(bossGameObject[22] , posSpawnBoss.position , Quaternion.identity) as GameObject;
			start_Boss_Health = 350000;
			saiyan_Boss_Image.sprite = saiyan_Boss_Sprit[22];
			
			boss_Dame = 420;
			
			BossController_2 controller14 = boss_Object.GetComponent<BossController_2>();
			// Only slots 0 and 1 are filled, each with a different prefab; any further slots are
			// left as they were.
			controller14.bot_Spect_Skill[0] = (GameObject)Instantiate(bot_Boss_Spawn[7] , spawn_bot_Boss_Pos , Quaternion.identity);
			controller14.bot_Spect_Skill[1] = (GameObject)Instantiate(bot_Boss_Spawn[8] , spawn_bot_Boss_Pos , Quaternion.identity);
			
			bouns_Gold= 280;
			boss_Power3_Dame = 2500;
			random_Ball_Coin[0] = 13;
			random_Ball_Coin[1] = 18;
			break;
		
		case 24 :
			
			boss_Object = Instantiate(bossGameObject[23], posSpawnBoss.position , Quaternion.identity) as GameObject;
			start_Boss_Health = 385000;
			saiyan_Boss_Image.sprite = saiyan_Boss_Sprit[23];
			boss_Dame = 450;
			
			BossController_2 controller15 = boss_Object.GetComponent<BossController_2>();
			controller15.bot_Spect_Skill[0] = (GameObject)Instantiate(bot_Boss_Spawn[9], spawn_bot_Boss_Pos , Quaternion.identity) ;
			controller15.bot_Spect_Skill[1] = (GameObject)Instantiate(bot_Boss_Spawn[10],spawn_bot_Boss_Pos , Quaternion.identity);
			
			bouns_Gold = 300;
			boss_Power3_Dame = 2700;
			random_Ball_Coin[0] = 14;
			random_Ball_Coin[1] = 19;
			break;
			
		case 25 :
			
			// From level 25 on, bosses and sprites from earlier levels are reused with higher
			// stats; this level reuses the level 8 boss and helper prefab.
			boss_Object = Instantiate(bossGameObject[7] , posSpawnBoss.position , Quaternion.identity) as GameObject;
			start_Boss_Health = 420000;
			saiyan_Boss_Image.sprite = saiyan_Boss_Sprit[7];
			boss_Dame = 485;
			
			BossController_2 controller16 = boss_Object.GetComponent<BossController_2>();
			for(int i =0 ; i< controller16.bot_Spect_Skill.Length; i++){
				controller16.bot_Spect_Skill[i] = (GameObject)Instantiate(bot_Boss_Spawn[1] , spawn_bot_Boss_Pos , Quaternion.identity);
			}
			
			bouns_Gold = 320;
			boss_Power3_Dame = 1500;
			random_Ball_Coin[0] = 14;
			random_Ball_Coin[1] = 20;
			
			break;
		
		case 26 :
			
			boss_Object = Instantiate(bossGameObject[9], posSpawnBoss.position , Quaternion.identity) as GameObject;
			start_Boss_Health =  455000;
			saiyan_Boss_Image.sprite = saiyan_Boss_Sprit[9];
			boss_Dame = 520;
			
			BossController_2 controller17 = boss_Object.GetComponent<BossController_2>();
			for(int i =0 ; i< controller17.bot_Spect_Skill.Length ;i++){
				controller17.bot_Spect_Skill[i] = (GameObject)Instantiate(bot_Boss_Spawn[2],spawn_bot_Boss_Pos, Quaternion.identity);
			}
			
			bouns_Gold =340;
			boss_Power3_Dame = 600;
			
			random_Ball_Coin[0] = 15;
			random_Ball_Coin[1] = 20;
			break;
		
		case 27 :
			boss_Object = Instantiate(bossGameObject[10] , posSpawnBoss.position , Quaternion.identity) as GameObject;
			start_Boss_Health = 490000;
			saiyan_Boss_Image.sprite = saiyan_Boss_Sprit[10];
			boss_Dame = 555;
			
			bouns_Gold = 360;
			boss_Power3_Dame = 3500;
			random_Ball_Coin[0] = 15;
			random_Ball_Coin[1] = 21;
			
			break;
			
		case 28 :
			
			boss_Object = Instantiate(bossGameObject[11] , posSpawnBoss.position , Quaternion.identity) as GameObject ;
			start_Boss_Health = 525000;
			
			saiyan_Boss_Image.sprite = saiyan_Boss_Sprit[11];
			boss_Dame = 590;
			
			BossController_2  controller18 = boss_Object.GetComponent<BossController_2>();
			
			for(int i =0 ; i< controller18.bot_Spect_Skill.Length;i++){
				controller18.bot_Spect_Skill[i] = (GameObject)Instantiate(bot_Boss_Spawn[3], spawn_bot_Boss_Pos , Quaternion.identity);
			}
			
			bouns_Gold = 380;
			boss_Power3_Dame = 1300;
			random_Ball_Coin[0] = 16;
			random_Ball_Coin[1] = 22;
			
			break;
			
		case 29 :
			
			boss_Object = Instantiate(bossGameObject[12], posSpawnBoss.position , Quaternion.identity) as GameObject;
			start_Boss_Health = 560000;
			saiyan_Boss_Image.sprite = saiyan_Boss_Sprit[12];
			boss_Dame = 630;
			
			BossController_2 controller19 = boss_Object.GetComponent<BossController_2>();
			for(int i =0 ; i< controller19.bot_Spect_Skill.Length ; i++){
				controller19.bot_Spect_Skill[i] = (GameObject)Instantiate(bot_Boss_Spawn[4] , spawn_bot_Boss_Pos , Quaternion.identity);
			}
			
			bouns_Gold = 400;
			boss_Power3_Dame = 4000;
			random_Ball_Coin[0] = 17;
			random_Ball_Coin[1] = 23;
			
			break;
			
		case 30 :
			
			boss_Object = Instantiate(bossGameObject[13] , posSpawnBoss.position , Quaternion.identity) as GameObject;
			start_Boss_Health = 600000;
			saiyan_Boss_Image.sprite = saiyan_Boss_Sprit[13];
			boss_Dame = 670;
			
			BossController_2 controller20 = boss_Object.GetComponent<BossController_2>();
			for(int i =0 ;i< controller20.bot_Spect_Skill.Length;i++){
				controller20.bot_Spect_Skill[i] = (GameObject)Instantiate(bot_Boss_Spawn[2], spawn_bot_Boss_Pos , Quaternion.identity);
			}
			
			bouns_Gold = 420;
			boss_Power3_Dame = 700;
			random_Ball_Coin[0] = 18;
			random_Ball_Coin[1] = 24;
			
			break;
			
		case 31 :
			
			boss_Object = Instantiate(bossGameObject[14] , posSpawnBoss.position , Quaternion.identity) as GameObject;
			start_Boss_Health = 640000;
			saiyan_Boss_Image.sprite = saiyan_Boss_Sprit[14];
			
			boss_Dame = 710;
			
			BossController_2 controller21 = boss_Object.GetComponent<BossController_2>();
			for(int i=0 ;i< controller21.bot_Spect_Skill.Length;i++){
				controller21.bot_Spect_Skill[i] = (GameObject)Instantiate(bot_Boss_Spawn[0] , spawn_bot_Boss_Pos , Quaternion.identity);
			}
			
			bouns_Gold = 440;
			boss_Power3_Dame = 1500;
			
			random_Ball_Coin[0] = 19;
			random_Ball_Coin[1] = 25;
			
			break;
			
		case 32:
			boss_Object = Instantiate(bossGameObject[15] , posSpawnBoss.position , Quaternion.identity) as GameObject;
			start_Boss_Health = 680000;
			saiyan_Boss_Image.sprite = saiyan_Boss_Sprit[15];
			boss_Dame = 750;
			
			BossController_2 controller22 = boss_Object.GetComponent<BossController_2>();
			for(int i = 0 ; i< controller22.bot_Spect_Skill.Length;i++){
				controller22.bot_Spect_Skill[i] = (GameObject)Instantiate(bot_Boss_Spawn[3] , spawn_bot_Boss_Pos , Quaternion.identity);
			}
			
			bouns_Gold = 460;
			boss_Power3_Dame =1800;
			
			random_Ball_Coin[0] = 20;
			random_Ball_Coin[1] = 26;
			
			break;
			
		case 33:
			
			boss_Object = Instantiate(bossGameObject[16], posSpawnBoss.position , Quaternion.identity) as GameObject;
			start_Boss_Health = 720000;
			saiyan_Boss_Image.sprite = saiyan_Boss_Sprit[16];
			boss_Dame = 790;
			
			
			BossController_2 controller23 = boss_Object.GetComponent<BossController_2>();
			for(int i= 0 ;i< controller23.bot_Spect_Skill.Length-1;i++){
				controller23.bot_Spect_Skill[i] = (GameObject)Instantiate(bot_Boss_Spawn[2] , spawn_bot_Boss_Pos , Quaternion.identity);
				
			}
			// Same fixed-index pattern as level 17: slot 7 gets prefab 3 after the loop filled the
			// slots below it with prefab 2.
			controller23.bot_Spect_Skill[7] = (GameObject)Instantiate(bot_Boss_Spawn[3] , spawn_bot_Boss_Pos , Quaternion.identity);
			
			
			bouns_Gold = 480;
			boss_Power3_Dame = 850;
			random_Ball_Coin[0] =21;
			random_Ball_Coin[1] = 28;
			break;
			
		case 34 :
			
			boss_Object = Instantiate(bossGameObject[17] , posSpawnBoss.position , Quaternion.identity) as GameObject;
			start_Boss_Health = 760000 ;
			saiyan_Boss_Image.sprite = saiyan_Boss_Sprit[17];
			boss_Dame = 810;
			
			bouns_Gold = 500;
			boss_Power3_Dame = 5000;
			random_Ball_Coin[0] = 22;
			random_Ball_Coin[1] = 29;
			
			break;
			
		case 35 :
			
			boss_Object = Instantiate(bossGameObject[18] , posSpawnBoss.position , Quaternion.identity) as GameObject;
			start_Boss_Health = 810000;
			saiyan_Boss_Image.sprite = saiyan_Boss_Sprit[18];
			boss_Dame = 850;
			
			BossController_2 controller24 = boss_Object.GetComponent<BossController_2>();
			for(int i =0 ; i< controller24.bot_Spect_Skill.Length;i++){
				controller24.bot_Spect_Skill[i] = (GameObject)Instantiate(bot_Boss_Spawn[9] , spawn_bot_Boss_Pos , Quaternion.identity);
			}
			
			bouns_Gold = 520;
			boss_Power3_Dame = 5500;
			
			random_Ball_Coin[0] = 23;
			random_Ball_Coin[1] = 30;
			
			break;
			
			
		case 36 :
			
			
			boss_Object = Instantiate(bossGameObject[19] , posSpawnBoss.position , Quaternion.identity) as GameObject;
			start_Boss_Health = 860000;
			saiyan_Boss_Image.sprite = saiyan_Boss_Sprit[19];
			boss_Dame = 895;
			
			BossController_2 controller25 = boss_Object.GetComponent<BossController_2>();
			for(int i =0 ; i< controller25.bot_Spect_Skill.Length;i++){
				controller25.bot_Spect_Skill[i] =(GameObject)Instantiate(bot_Boss_Spawn[0], spawn_bot_Boss_Pos , Quaternion.identity);
			}
			
			bouns_Gold = 540;
			boss_Power3_Dame = 3000;
			
			random_Ball_Coin[0] = 24;
			random_Ball_Coin[1] = 32;
			
			
			break;
		
		case 37:
			
			boss_Object = Instantiate(bossGameObject[20], posSpawnBoss.position , Quaternion.identity) as GameObject;
			start_Boss_Health = 910000;
			saiyan_Boss_Image.sprite = saiyan_Boss_Sprit[20];
			boss_Dame = 940;
			
			BossController_2 controller26 = boss_Object.GetComponent<BossController_2>();
			for(int i =0 ; i< controller26.bot_Spect_Skill.Length ;i++){
				controller26.bot_Spect_Skill[i] = (GameObject)Instantiate(bot_Boss_Spawn[5] , spawn_bot_Boss_Pos , Quaternion.identity);
				
			}
			
			bouns_Gold = 560;
			boss_Power3_Dame = 3500;
			random_Ball_Coin[0] = 25;
			random_Ball_Coin[1] = 35;
			break;
			
			
		case 38 :
			
			boss_Object = Instantiate(bossGameObject[21] , posSpawnBoss.position , Quaternion.identity) as GameObject;
			start_Boss_Health = 960000;
			saiyan_Boss_Image.sprite = saiyan_Boss_Sprit[21];
			boss_Dame = 990;
			
			BossController_2 controller27 = boss_Object.GetComponent<BossController_2>();
			for(int i =0 ; i < controller27.bot_Spect_Skill.Length ;i++){
				controller27.bot_Spect_Skill[i] = (GameObject)Instantiate(bot_Boss_Spawn[6], spawn_bot_Boss_Pos ,Quaternion.identity );
			}
			
			bouns_Gold = 580;
			boss_Power3_Dame = 4000;
			
			random_Ball_Coin[0] = 26;
			random_Ball_Coin[1] = 37;
			break;
			
		case 39 :
			
			boss_Object = Instantiate(bossGameObject[22] , posSpawnBoss.position , Quaternion.identity) as GameObject;
			start_Boss_Health = 1020000;
			saiyan_Boss_Image.sprite = saiyan_Boss_Sprit[22];
			
			boss_Dame = 1040;
			
			BossController_2 controller28 = boss_Object.GetComponent<BossController_2>();
			
			// Same two-slot pattern and prefabs as level 23.
			controller28.bot_Spect_Skill[0] = (GameObject)Instantiate(bot_Boss_Spawn[7] , spawn_bot_Boss_Pos ,  Quaternion.identity);
			controller28.bot_Spect_Skill[1] = (GameObject)Instantiate(bot_Boss_Spawn[8] , spawn_bot_Boss_Pos , Quaternion.identity) ;
			
			bouns_Gold  = 600;
			
			boss_Power3_Dame = 8000;
			random_Ball_Coin[0] = 28;
			random_Ball_Coin[1] = 40;
			break;
		
		case 40 :
			
			boss_Object = Instantiate(bossGameObject[23] , posSpawnBoss.position , Quaternion.identity) as GameObject;
			start_Boss_Health = 1100000;
			
			saiyan_Boss_Image.sprite = saiyan_Boss_Sprit[23];
			boss_Dame = 1100;
			BossController_2 controller29 =boss_Object.GetComponent<BossController_2>();
			controller29.bot_Spect_Skill[0] = (GameObject)Instantiate(bot_Boss_Spawn[9] , spawn_bot_Boss_Pos , Quaternion.identity);
			controller29.bot_Spect_Skill[1] = (GameObject)Instantiate(bot_Boss_Spawn[10] , spawn_bot_Boss_Pos, Quaternion.identity);
			
			
			bouns_Gold = 650;
			boss_Power3_Dame = 10000;
			random_Ball_Coin[0] = 30;
			random_Ball_Coin[1] = 45;
			
			break;
		
		// Any level number outside 1 to 40, including 0, gets the level 1 boss, sprite, bonus and
		// coin range but with 15000 health and 50 damage.
		default :
			
			boss_Object = Instantiate(bossGameObject[0] , posSpawnBoss.position , Quaternion.identity) as GameObject;
			start_Boss_Health= 15000;
			saiyan_Boss_Image.sprite= saiyan_Boss_Sprit[0];
			
			boss_Dame =50;
			
			bouns_Gold = 10;
			random_Ball_Coin[0] = 3;
			random_Ball_Coin[1] = 6;
			break;
		
			
		}
		
		// Picked for every level after the switch; the exclusive maximum makes any background
		// equally likely.
		thisBackGround.sprite = backGround[Random.Range(0 , backGround.Length)];
		
	}
	
	/// <summary>
	/// Destroys the interstitial only when random_Show_Ads is 2, that is, only after a loss or a
	/// win whose roll requested an ad; before either end state it is still 0 and nothing happens.
	/// </summary>
	public void  OnDesTroy_Ads (){
		if(random_Show_Ads == 2){
			show_In_Ads.DesTroy_In_Ads();	
		}
	}
	
	
}
