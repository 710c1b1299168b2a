/*
 * Drives the player's archer model: it builds the model from a prefab, plays its huxi, lagong,
 * shejianposs and shejian clips, turns it toward a look-at target from touch or mouse input, and
 * scores each shot from where a ray through the zhunxing object meets the target before spawning a
 * real arrow. Update is the hub: each frame it reads PlayerState and GameState, moves the model
 * from Prepare to Play to Over, and in challenge mode runs the enemy turn through
 * randomRotationEnemy, enemyAIAim and the enemyShoot coroutine. Update relies on reset having run
 * first, because reset creates the model, the Animation reference, the bow and arrow arrays and
 * zhunxingObj. nextArrow clears the per-arrow flags between shots. SetWindRangeToLevelDefault
 * rolls the wind, and ChangeArrowAndAdjustWindRangeByArrow reduces it by the equipped arrow into
 * finalWindRange, which shifts the scored point sideways.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

/*
	role module control
*/
public class PlayerAnimationCtroller : MonoBehaviour {

	/// <summary>
	/// Awake assigns this, so it points at the most recently awakened controller.
	/// </summary>
	public static PlayerAnimationCtroller instance;

	//similar to skin, can be changes by the role which player chooses

	//static things
	//is current role alive,used for init some scene things
	public static bool playerIsAlive;
	//camera controller(update the camera view )
	public CameraController camCtrl;
	//game Controller (varialbes in this controller will change in update)
	public GameController gameCtrl;
	//UI Controller(in this controller,you can control shooting process UI)
	public UIController uiCtrl;


	/// <summary>
	/// Only its playerTurn flag is read here; it decides whether input aims the model or the enemy
	/// AI does.
	/// </summary>
	public ChallengeModeController challengeModeCtrl;
	/// <summary>
	/// Its arrowInitCountTwoPlayerMode is lowered by one for each real arrow spawned while
	/// two-player mode is on.
	/// </summary>
	public TwoPlayerChallengeModeController twoPlayerModeCtrl;


	//player prefab (boy , girl)
	public GameObject[] playerPrefab;

	//login player obj (the real one which you can see)
	public GameObject player;


	private GameObject playerAnother_01;

	private GameObject playerAnother_02;

	//parent node of arrows which has been shoot
	//in order to apply forces to shooted arrows
	public Transform arrowStorage;
	//player's animation component
	private Animation _animation;
	//touch count, because role first animation has no hand above(need seek target),so we need a time count
	private int touchCount;
	//animationspeed which is used by animation clip ,been control by script
	private int animationSpeed;
	//reset this scene , can invoke retry button
	public bool flag_retryScene;
	//check shejianpossplay is over
	private bool shejianpossPlayOver;
	//check shouting clip is Done
	private bool shejianPlayOver;
	//check laggonging clip is done,it means all jobs in "laggonging is fin"
	private bool lagongPlayOver;
	//lagon clip playing now
	private bool during_lagong;
	//sheJian clip play now
	private bool during_shejian;

	//used for making sure moment to shoot arrows after using touch shexian to decide
	private float distanceCanChangeArrow;

	//used for storage position of last frame "zhunxingObj"
	private Vector3 rem_ZhunXingPos;

	//check lagongEvent is done in reality
	public bool lagongEventPlayOver;

	//current arrow 's index ,every arrow has an index
	private int arrowShowWhich;
	//store all arrows gameObject in playerModel
	public GameObject[] allArrowGameObjects;

	//store prefab
	public GameObject[] arrowObj;

	//it's used for getting information from arrow which it currently use(to make a comparision between arrow info to another same level arrow)
	public ArrowModelShow currentArrow;

	//current gong 's index ,every gong has an index
	private int gongShowWhich;
	//store all gongs gameObject in playerModel 
	public GameObject[] allBowsGameObject;
	//gongXian gameObject
	public GameObject gongXian;
	public Material[] gongMat;

	//used for makeing judgement to where to shoot arrow(arrow will shoot on the point where zhunxing currently fall down)
	private GameObject zhunxingObj;
	//influence how to distinguish the identification of "the speed of change between two frame shaking speed" and "the shaking speed of shouting set"
	//if set is big , then the change between two frame will be more sensitive
	private float stabilityDistinguish;

	//"aim info" used for setting the position of "ZhunXing"
	//"anglex" and "angley" is used for random role to stand and change his direction
	private float fudong_AngleX;
	private float fudong_AngleY;
	//used for fingerMove rendering
	private Vector3 player_FingerMoveRot;
	/// <summary>
	/// rh and rv hold the raw offsets read in ChangeRotationTest, and rhChange and rvChange the
	/// values added to the look-at target's position each frame. In the touch branch they are
	/// smoothed toward rh and rv; in the editor branch they are plain copies.
	/// </summary>
	private float rhChange;
	private float rvChange;
	private float rh;
	private float rv;
	//"targetobj" where player will pay attention to ,and Direction is located to
	private GameObject targetWhichPlayerLookAt;

	//used for raycasting
		//use "kenimatic" to make sure "Zhunxing" can not be difference in angle to "hit position"
		//set trigger for some kinds of object ,"bing windowsui" can not be seen by player,"but always judge whether windowui has been hit"
		//player also can see this "zhunxing" "on the outside" the "windowui" when hit "windowUI" set "kenimatic" to fix(because at the beginning it follow the main camera direction)
	private Ray ray;
	/// <summary>
	/// Kept as a field, so the scoring block in Update reads the hit from the last successful
	/// raycast.
	/// </summary>
	private RaycastHit hit;
	/// <summary>
	/// World point where the zhunxing ray met the target trigger. Before scoring, its x is shifted
	/// by finalWindRange, and it is saved to lastArrowHitpos for the camera.
	/// </summary>
	private Vector3 judgeScorePoint;


	//used for making score every frame until the last frame that shooting arrow one time
	private bool flag_hideCollider;

	//used for storage aim info
	private float aim_AngleX;
	/// <summary>
	/// aim_AngleX and aim_AngleY are computed once per shot by the judgeAngle methods and become
	/// the Euler rotation of the real arrow spawned in HideCurrentArrowModelAndShootOneRealArrow.
	/// </summary>
	private float aim_AngleY;
	//used for preventing raycast to be invoked every frame
	private bool flag_JudgeOnce;

	//base obj (targeted arrow need to be shot on it)
	private GameObject model_CenterObj;
	//judge time to zero
	//when player leave the endPosition(a long time the zhunxing has not into the rings)
	private bool timeToZero;

	//check whether bullet followState is normal follow or moving follow
	private bool flag_WhichFllowState;

	//used for detecting whether need to control "gongLa speed" to zero
	private bool flag_hitTheBahuan;

	//preventing add score multi-times per arrow
	private bool flag_scoreJudgeAddOnce;


	//controller camera which can be used for special UI effect
	private Camera ui_cam;

	//used for changing whether this ui has been focused or not (used for preventing game ctroller confficting with player controller code and ui control business)
	public bool buttonFocus;

	//each wind level 's detail value and the reduced value by different stable level gong 
	public float windRange;
	/// <summary>
	/// reducedWindRangeByArrow is set per arrow index in ChangeArrowAndAdjustWindRangeByArrow.
	/// finalWindRange keeps the sign of windRange and is (|windRange| - reduction) / 20, or 0 when
	/// the reduction covers the wind.
	/// </summary>
	public float reducedWindRangeByArrow;
	public float finalWindRange;

	//check stability and bowSight are both used
	public bool daoju_stabilityOn;
	/// <summary>
	/// With daoju_bowSightOn the scored point becomes the target centre, so the shot is judged at
	/// distance 0. nextArrow turns both flags off and saves the item counts as 0.
	/// </summary>
	public bool daoju_bowSightOn;

	//used for judging enemyAi's situation

	//circle's position Vector2
	float Yuan_X;
	float Yuan_Y;
	//R
	float Yuan_R;
	//steer circle's angle(angle between direction firect to enemy's plater direction and direction firect to enemy's target)
	float angle_SteerY;
	float angle_SteerYtemp;
	float angle_SteerX;
	//point on the line that contact to the "player' current zhunxingPosition"
	float Zhixian_X;
	float Zhixian_Y;
	float m1,m2,n1,n2,fuzhu_a,fuzhu_b,fuzhu_c,jiaodianX,jiaodianY;
	//used for storanging zhunxing's pos in last frame,find out whether zhunxing is located on the circle's boarder(used when previous step can't be work well with this calculate pos)
	private Vector3 tempZhunXingPos;
	//enemyMakingJudgement only need one time
	private bool calculateOnce;
	//player model animation need to be control , enemy current can shoot
	private bool flag_currentArrowSheChu;
	//lu hui once
	private bool calculateOver;
	/// <summary>
	/// Set by enemyShoot when the enemy's shejian starts. Update then scores the enemy arrow once,
	/// without the wind shift, and clears it.
	/// </summary>
	private bool enemyRingsJudge;

	//change enemy's aimspeed
	private float enemyAimSpeed;
	//used for makeing judge shoot enables
	private bool enemyShootWorkOnce;

	//distinction value used for finding difference between AI way aiming and right way aiming
	private float distictionAngleRandomX;
	/// <summary>
	/// Random signed offsets picked by randomRotationEnemy from the challenge level;
	/// resetEnemyAIVar sets them back to 0.
	/// </summary>
	private float distictionAngleRandomY;

	private float leftValue;
	private float rightValue;

	//initArrow enemy also have an  random enpoisiton
	private float enemyInitArrowRandomX;
	/// <summary>
	/// Offset of the enemy's arrow from the target centre in initArrowEnemy: the random base number
	/// times the left or up sign times doubleValue.
	/// </summary>
	private float enemyInitArrowRandomY;

	//used for judging whether arrow has been changed(也就是判定是否生成新箭进行射出)
	public bool flag_arrowHasChanged;

	//robot way for makeing random
	int baseNumX;
	int baseNumY;
	/// <summary>
	/// Scales the integer base numbers into world units; for example baseNumX 120 with left -1
	/// gives an x offset of -0.12.
	/// </summary>
	float doubleValue = 0.001f;

	float magnitudeTest;
	float numTest;

	Vector3 testJudgeP;

	/// <summary>
	/// Set together with stabilityDistinguish and aimTargetSpeed in ChangeStabilityByBow; a higher
	/// bow index gets a smaller value.
	/// </summary>
	float gongDistinctSensitivity;
	/// <summary>
	/// Holds the x part of the smoothed aim velocity from the latest UpdateArrowDirection call.
	/// </summary>
	float speed;

	/// <summary>
	/// Stays true until the opening shejianposs clip is skipped by a tap or ends through
	/// OnShejianFinished. While it is true, reset plays shejianposs with all arrows hidden instead
	/// of huxi with the equipped arrow.
	/// </summary>
	public bool flag_firstStartScene = true;

	/// <summary>
	/// Full per-scene setup, called by retry as well. It fills uiCtrl and ui_cam, makes the model,
	/// clears every per-shot flag, rolls the wind, picks the bow and plays the opening clip. Update
	/// depends on it having run, because most of the objects it uses are created or found here.
	/// </summary>
	public void reset()
	{
		playerIsAlive = true;

		Debug.Log("player anim controller reset! ");

		// Taken from the singleton before the camera lookup, which needs the UI object.
		uiCtrl = UIController.instance;


		//generate playercontroller camera
		if(this.ui_cam == null)
		{
			// Found once and reused; Update casts rays from this camera to set buttonFocus.
			this.ui_cam = uiCtrl.gameObject.transform.Find("Camera").GetComponent<Camera>();
		}

		// Must come first, because the Animation lookup, the bow and arrow arrays and zhunxingObj
		// all come from the model it makes.
		GenratePlayerModel();

		//player's certain variable init 
		player.transform.eulerAngles = new Vector3(0,0,0);

		player_FingerMoveRot = new Vector3(0,0,0);

		// Gold levels have no centre object. The scoring code checks model_CenterObj for null, and
		// gold levels use the judging path that gives no ring score.
		if(gameCtrl.flag_goldLevel)
		{
			model_CenterObj = null;
		}
		else
		{
			model_CenterObj = gameCtrl.Model_centerObj;
		}


		if(this._animation == null)
		{
			this._animation = player.GetComponent<Animation>();
		}
		// Speed 0 means the clip played below starts frozen. Update's Prepare branch raises it to
		// 1 on the first frame.
		animationSpeed = 0;
		_animation.Stop();
		shejianpossPlayOver = false;
		lagongPlayOver = false;
		during_lagong = false;
		during_shejian = false;
		shejianPlayOver = false;
		lagongEventPlayOver = false;
		// The drawn arrow model must move at least this far in local z ahead of the player before
		// a real arrow is spawned.
		this.distanceCanChangeArrow = 5f;

		// 0 means the first tap has not happened yet. The next steps run in a fixed order:
		// gongShowWhich is read before ChangeCurrentBowModel uses it, and the wind is rolled
		// before any ChangeArrowAndAdjustWindRangeByArrow call reduces it.
		touchCount = 0;

		//claim gongShowWhich
		this.gongShowWhich = GameDate.gongEquipped;


		//claim windrange wind is 0
		SetWindRangeToLevelDefault();

		//claim current bow direction and xianpos
		ChangeCurrentBowModel();

		//if is the first time start playing game,load shejianposs clip and hide all of the arrows
		//otherwise load "lagon"ing clip on player above model,which is the first clip of the game
		if(flag_firstStartScene)
		{
			Debug.Log("ShejianPoss is playing!");
			playClip(PlayerAnimationClip.Name.shejianposs);
			animationSpeed = 0;
			// No arrow shows during the intro. ChallengeScoreModeShowArrow or OnShejianFinished
			// shows the equipped one when the intro ends.
			HideAllArrowInPlayerModel();
		}
		else
		{
			// On a repeat start the wind was just rolled, so the arrow's reduction is applied to
			// it at once.
			ChangeArrowAndAdjustWindRangeByArrow();
			playClip(PlayerAnimationClip.Name.huxi);
	
		}

		this.flag_WhichFllowState = false;


		//set this role to be alive when it's position has been set
		this.fudong_AngleX = -0.17f;
		// Matches the x of -0.17 used for the model, so the first LookAt faces straight down z.
		this.fudong_AngleY = 0;
		// x and y match fudong_AngleX and fudong_AngleY, so MakePlayerRoateRandom starts with no
		// pending drift.
		targetWhichPlayerLookAt.transform.position = new UnityEngine.Vector3(-0.17f,0f,-8);
		timeToZero = false;
		flag_scoreJudgeAddOnce = true;
		daoju_bowSightOn = false;
		daoju_stabilityOn = false;
		this.enemyRingsJudge = false;


		// Sets calculateOnce to true, so the first enemy frame in Update runs the setup branch
		// before any aiming.
		resetEnemyAIVar();

		this.flag_hitTheBahuan = false;

		// While true, the real arrow's collider is made a trigger. judgeRings sets it false when a
		// ring scores.
		this.flag_hideCollider = true;

		this.flag_arrowHasChanged = false;

		this.flag_JudgeOnce = false;

	}



	/*
	 * =========================================================================
	 * some add common functions
	 * reset()  
	 * resume()   
	 * retry()
	 * nextArrow()
	 * ==========================================================================
	*/

	/*
	 * =======================================================
	 * 动画播放控制
	 * =======================================================
	 */
	private void playClip(PlayerAnimationClip.Name clipName)
	{
		// Stores the name in the shared static PlayerAnimationClip.name, then runs the same switch
		// as the public playClip(). Each case sets the wrap mode and gives the clip animationSpeed
		// as its speed: 0 freezes it and a negative value plays it backwards. The lagong case also
		// hides the "shengzi" child for character 0.
		PlayerAnimationClip.name = clipName;
		switch(PlayerAnimationClip.name)
		{
		    case PlayerAnimationClip.Name.huxi:
		    	_animation.wrapMode = WrapMode.Loop;
				_animation["huxi"].speed = animationSpeed;
				_animation.Play("huxi");
				break;
			case PlayerAnimationClip.Name.lagong:
				_animation.wrapMode = WrapMode.ClampForever;
				_animation["lagong"].speed = animationSpeed;
				_animation.Play("lagong");
				if(GameDate.jueSeEquipped == 0)
				{
					player.transform.Find("shengzi").gameObject.SetActive(false);
					Debug.Log("hide this body!0");
				}
				break;
			case PlayerAnimationClip.Name.shejianposs:
				_animation.wrapMode = WrapMode.ClampForever;
				_animation["shejianposs"].speed = animationSpeed;
				_animation.Play("shejianposs");
				break;
	        case PlayerAnimationClip.Name.shejian:
	        	_animation.wrapMode = WrapMode.ClampForever;
				_animation["shejian"].speed = animationSpeed;
				_animation.Play("shejian");
				break;
			default:
				break;
		}
	}

	/// <summary>
	/// Builds the model only when none exists, choosing prefab 0 or 1 from GameDate.jueSeEquipped.
	/// It then fills the bow and arrow arrays. A model that already exists is reused, and its
	/// "shengzi" child, hidden by lagong, is shown again.
	/// </summary>
	private void GenratePlayerModel()
	{


		//if throw stone jue se is null ,then generat a new model
		if(player == null)
		{
			switch (GameDate.jueSeEquipped) {
				case 0:
					player = Instantiate(playerPrefab[0]) as GameObject;
					break;
				case 1:
					player = Instantiate(playerPrefab[1]) as GameObject;
					break;
				default:
					break;
			}
			player.transform.parent = this.transform;
			// The model sits at local z -10 and the look-at target at z -8, so LookAt turns it
			// over a 2-unit lever.
			player.transform.localPosition = new Vector3(-0.17f,0,-10);
			player.transform.eulerAngles = new Vector3(0,0,0);
			FindAllBowsGameObject();
			FindAllArrowsGameObject();
		}
		else
		{
			if(GameDate.jueSeEquipped == 0)
			{
				player.transform.Find("shengzi").gameObject.SetActive(true);	
			}
		}
	}

	/// <summary>
	/// Bow i is the child "Root_M/gong/gong(i+1)"; for example index 0 is "gong1". There are
	/// GongCount entries.
	/// </summary>
	private void FindAllBowsGameObject()
	{
		allBowsGameObject = new GameObject[GameDate.GongCount];
		for(int i = 0;i < GameDate.GongCount;i++) 
		{
			allBowsGameObject[i] = player.transform.Find("Root_M/gong/" +
						"gong"+(i + 1)).gameObject;
		}
		gongXian = player.transform.Find("gongxian").gameObject;

	}

	/// <summary>
	/// Only the first ArrowHasBoughtCount arrow children are collected. The array is built when the
	/// model is made, so later arrow counts do not resize it.
	/// </summary>
	private void FindAllArrowsGameObject()
	{
		allArrowGameObjects = new GameObject[GameDate.ArrowHasBoughtCount];
		for(int i = 0;i < GameDate.ArrowHasBoughtCount;i++) 
		{
			allArrowGameObjects[i] = player.transform.Find("Root_M/jian/" +
						"jian"+(i + 1)).gameObject;
		}
	}

	public void resume()
	{

	}
	public void retry()
	{
		// A retry is a full reset; the model and its arrays are kept because player is no longer
		// null.
		reset();
	}
	/// <summary>
	/// Readies the next shot without rebuilding anything. It restores the time scale, clears the
	/// per-arrow flags and camera hit flags, rolls fresh wind, applies the arrow reduction and
	/// returns the model to the lagong pose facing straight ahead.
	/// </summary>
	public void nextArrow()
	{
		Time.timeScale = 1.0f;

		animationSpeed = 0;
		this.lagongPlayOver = false;
		during_lagong = false;
		during_shejian = false;
		shejianPlayOver = false;
		lagongEventPlayOver = false;
		// 1 skips the first-tap stage, so the next press starts drawing the bow at once.
		touchCount = 1;

		//claim windrange is 0
		SetWindRangeToLevelDefault();

		ChangeArrowAndAdjustWindRangeByArrow();

		playClip(PlayerAnimationClip.Name.lagong);


		this.flag_WhichFllowState = false;
		this.fudong_AngleX = -0.17f;
		this.fudong_AngleY = 0;
		targetWhichPlayerLookAt.transform.position = new UnityEngine.Vector3(-0.17f,0f,-8);
		timeToZero = false;
		flag_scoreJudgeAddOnce = true;

		if(GameDate.daoju_windBuffEquipped != 0)
			uiCtrl.hideWindBuffBuy();

		// The bow sight lasts one arrow: it is hidden, locked and saved as count 0 and unequipped.
		if(daoju_bowSightOn)
		{
			daoju_bowSightOn = false;
			uiCtrl.hideBowSight();
			uiCtrl.lock_bowSight();
			GameDate.saveDaoju_BowSightCount(0);
			GameDate.saveDaoju_BowSightEquipped(false);
		}

		if(daoju_stabilityOn)
		{
			// The bow's own stability values are restored before the item flag is cleared, undoing
			// daoju_stabilityUse.
			ChangeStabilityByBow();
			daoju_stabilityOn = false;
			uiCtrl.hideStability();
			uiCtrl.lock_stability();
			GameDate.saveDaoju_StabilisersCount(0);
			GameDate.saveDaoju_StabilisersEquipped(false);
		}

		gameCtrl.gravityValueReset();

		uiCtrl.show_DaojuAnchor();

		this.player.transform.eulerAngles = new Vector3(0f,0f,0f);
		// Kept equal to the rotation, so finger-driven rotation starts from zero again.
		this.player_FingerMoveRot = this.player.transform.eulerAngles;

		// judgeRings sets these again for the new arrow; clearing them here keeps one arrow's
		// result from carrying into the next.
		camCtrl.currentArrowScore = 0;
		camCtrl.flag_hitBullEye = false;
		camCtrl.flag_hit10Rings = false;
		camCtrl.flag_hit9Rings = false;
		camCtrl.flag_hitLessThan5Ring = false;

		PlayerState.state = PlayerState.State.Play;
		this.flag_hitTheBahuan = false;

		this.flag_hideCollider = true;

		this.flag_arrowHasChanged = false;

		this.flag_JudgeOnce = false;

		if(gameCtrl.flag_challengeScoreModeOn)
		{
			ChallengeScoreModeController.arrowShootCount++;
		}
	}

	/// <summary>
	/// Returns the enemy turn to its start. calculateOnce makes Update run the one-time setup
	/// first, calculateOver holds back enemyShoot until aiming converges, and
	/// flag_currentArrowSheChu allows one enemy shot.
	/// </summary>
	private void resetEnemyAIVar()
	{
		calculateOnce = true;
		calculateOver = false;
		flag_currentArrowSheChu = true;

		distictionAngleRandomX = 0f;
		distictionAngleRandomY = 0f;

		enemyInitArrowRandomX = 0f;
		enemyInitArrowRandomY = 0f;
		enemyAimSpeed = 0f;
		enemyShootWorkOnce = false;
	}

	/*
	 * 当前对手模型动画控制
	*/
	private void enmeyTurnPlayerAnimationChange()
	{
		// Called through Invoke one second after the enemy turn starts. It draws the bow only if
		// the draw has neither finished nor started.
		if (!lagongPlayOver && animationSpeed <= 0) {
			MakePlayerModelStopAndDrawBowStart();
			during_lagong = true;
		}
	}


	private void 
	MakePlayerModelStopAndDrawBowStart()
	{
		// Speed 2 plays the draw at twice its normal rate.
		animationSpeed = 2;
		playClip(PlayerAnimationClip.Name.lagong);
	}

	/// <summary>
	/// Picks the enemy's aim offsets for this turn. Each band of ChallengeModeLevel gives a fixed
	/// size and a 50% chance of each sign; for example level 7 gives x of ±0.2 and y of ±0.1.
	/// Levels of 25 or more match no branch and keep the previous values.
	/// </summary>
	private void randomRotationEnemy()
	{
		//播放chajian动作，随机角度，随机方位值
		long now = System.DateTime.Now.Ticks;
		// Reseeds Unity's generator from the clock. The cast to int keeps only the low 32 bits of
		// the tick count.
		UnityEngine.Random.seed = (int)now;
		

		//强制开启：区分值两个值在0.1和-0.1中随机，保证每次对手设置的装值为随机插值
		if(GameDate.ChallengeModeLevel < 5)
		{
			if(MathUtil.isProbalityTrue(0.5f))
			{
				this.distictionAngleRandomX = 0.25f;
			}
			else
			{
				this.distictionAngleRandomX = - 0.25f;
			}

			if(MathUtil.isProbalityTrue(0.5f))
			{
				this.distictionAngleRandomY = 0.1f;
			}
			else
			{
				this.distictionAngleRandomY = -0.1f;
			}
		}
		else if (GameDate.ChallengeModeLevel < 10) {
			if (MathUtil.isProbalityTrue(0.5f)) {
				this.distictionAngleRandomX = 0.2f;
			} else {
				this.distictionAngleRandomX = -0.2f;
			}
			if (MathUtil.isProbalityTrue(0.5f)) {
				this.distictionAngleRandomY = 0.1f;
			} else {
				this.distictionAngleRandomY = -0.1f;
			}
		}
		else if (GameDate.ChallengeModeLevel < 15) {
			if (MathUtil.isProbalityTrue(0.5f)) {
				this.distictionAngleRandomX = 0.15f;
			} else {
				this.distictionAngleRandomX = -0.15f;
			}
			if (MathUtil.isProbalityTrue(0.5f)) {
				this.distictionAngleRandomY = 0.05f;
			} else {
				this.distictionAngleRandomY = -0.05f;
			}
		}
		else if (GameDate.ChallengeModeLevel < 20) {
			if (MathUtil.isProbalityTrue(0.5f)) {
				this.distictionAngleRandomX = 0.075f;
			} else {
				this.distictionAngleRandomX = -0.075f;
			}
			distictionAngleRandomY = 0f;
		}
		else if (GameDate.ChallengeModeLevel < 25) {
			if (MathUtil.isProbalityTrue(0.5f)) {
				this.distictionAngleRandomX = 0.05f;
			} else {
				this.distictionAngleRandomX = -0.05f;
			}
			distictionAngleRandomY = 0f;
		}
	}


	public void showTeXiao()
	{
	}
	public void hideTeXiao()
	{
		// Delegates to the ArrowEffectControl singleton.
		ArrowEffectControl.instance.hide();
	}



	private Vector2 touchInitPos = new Vector2();

	//set wind rangered in a normal level
	public void SetWindRangeToLevelDefault()
	{
		// Chooses windRange and the wind display in one of three ways. Normal levels use the scene
		// and whichLevel band, challenge score mode uses roundLevel, and challenge mode uses
		// ChallengeModeLevel. In each band the sign is a coin flip and the size is drawn between
		// fixed bounds, and changeWindForce gets true for positive wind.
		if(!gameCtrl.flag_challengeModeOn)
		{
			if(!gameCtrl.flag_challengeScoreModeOn)
			{
				// Scene values other than 0 to 3 leave windRange and the display as they were.
				switch (GameDate.showWhichScene)
				{
				    case 0:
				    	// In scene 0, levels 1 to 10 have no wind; the other scenes have up to 0.9
				    	// even there.
				    	if (GameDate.whichLevel <= 10)
				    	{
							uiCtrl.changeStrengthWind_tex(0);
							windRange = 0;
					    	uiCtrl.changeWindForce(true,0);
						} 
						else if (GameDate.whichLevel <= 15)
						{
					    	uiCtrl.changeStrengthWind_tex(0);
					    	// Example: scene 0, level 12 gives display strength 0 and wind in 1.1
					    	// to 1.9, or -1.9 to -1.1.
					    	if(MathUtil.isProbalityTrue(0.5f))
					    	{
					    		windRange = MathUtil.getRandomNum(1.1f,1.9f);
					    		uiCtrl.changeWindForce(true,windRange);
					    	}
					    	else
					    	{
					    		windRange = MathUtil.getRandomNum(-1.9f,-1.1f);
					    		uiCtrl.changeWindForce(false,windRange);
					    	}
						}
						else if (GameDate.whichLevel <= 20)
						{
					    	uiCtrl.changeStrengthWind_tex(0);
					    	if(MathUtil.isProbalityTrue(0.5f))
					    	{
					    		windRange = MathUtil.getRandomNum(2.1f,3.1f);
					    		uiCtrl.changeWindForce(true,windRange);
					    	}
					    	else
					    	{
					    		windRange = MathUtil.getRandomNum(-3.1f,-2.1f);
					    		uiCtrl.changeWindForce(false,windRange);
					    	}
						}
						else if (GameDate.whichLevel <= 25)
						{
					    	uiCtrl.changeStrengthWind_tex(1);
					    	if(MathUtil.isProbalityTrue(0.5f))
					    	{
					    		windRange = MathUtil.getRandomNum(3.1f,3.9f);
					    		uiCtrl.changeWindForce(true,windRange);
					    	}
					    	else
					    	{
					    		windRange = MathUtil.getRandomNum(-3.9f,-3.1f);
					    		uiCtrl.changeWindForce(false,windRange);
					    	}
						}
						else
						{
					    	uiCtrl.changeStrengthWind_tex(2);
					    	if(MathUtil.isProbalityTrue(0.5f))
					    	{
					    		windRange = MathUtil.getRandomNum(4.1f,4.9f);
					    		uiCtrl.changeWindForce(true,windRange);
					    	}
					    	else
					    	{
					    		windRange = MathUtil.getRandomNum(-4.9f,-4.1f);
					    		uiCtrl.changeWindForce(false,windRange);
					    	}
						}			    	
				        break;
				    case 1:
				    	if (GameDate.whichLevel <= 10)
				    	{
					    	uiCtrl.changeStrengthWind_tex(0);
					    	if(MathUtil.isProbalityTrue(0.5f))
					    	{
					    		windRange = MathUtil.getRandomNum(0.1f,0.9f);
					    		uiCtrl.changeWindForce(true,windRange);
					    	}
					    	else
					    	{
					    		windRange = MathUtil.getRandomNum(-0.9f,-0.1f);
					    		uiCtrl.changeWindForce(false,windRange);
					    	}
						} 
						else if (GameDate.whichLevel <= 15)
						{
					    	uiCtrl.changeStrengthWind_tex(1);
					    	if(MathUtil.isProbalityTrue(0.5f))
					    	{
					    		windRange = MathUtil.getRandomNum(1.1f,1.9f);
					    		uiCtrl.changeWindForce(true,windRange);
					    	}
					    	else
					    	{
					    		windRange = MathUtil.getRandomNum(-1.9f,-1.1f);
					    		uiCtrl.changeWindForce(false,windRange);
					    	}
						}
						else if (GameDate.whichLevel <= 20)
						{
					    	uiCtrl.changeStrengthWind_tex(1);
					    	if(MathUtil.isProbalityTrue(0.5f))
					    	{
					    		windRange = MathUtil.getRandomNum(2.1f,2.9f);
					    		uiCtrl.changeWindForce(true,windRange);
					    	}
					    	else
					    	{
					    		windRange = MathUtil.getRandomNum(-2.9f,-2.1f);
					    		uiCtrl.changeWindForce(false,windRange);
					    	}
						}
						else if (GameDate.whichLevel <= 25)
						{
					    	uiCtrl.changeStrengthWind_tex(2);
					    	if(MathUtil.isProbalityTrue(0.5f))
					    	{
					    		windRange = MathUtil.getRandomNum(3.1f,3.9f);
					    		uiCtrl.changeWindForce(true,windRange);
					    	}
					    	else
					    	{
					    		windRange = MathUtil.getRandomNum(-3.9f,-3.1f);
					    		uiCtrl.changeWindForce(false,windRange);
					    	}
						}
						else
						{
					    	uiCtrl.changeStrengthWind_tex(2);
					    	if(MathUtil.isProbalityTrue(0.5f))
					    	{
					    		windRange = MathUtil.getRandomNum(4.1f,4.9f);
					    		uiCtrl.changeWindForce(true,windRange);
					    	}
					    	else
					    	{
					    		windRange = MathUtil.getRandomNum(-4.9f,-4.1f);
					    		uiCtrl.changeWindForce(false,windRange);
					    	}
						}	
				        break;
				    case 2:
				    	if (GameDate.whichLevel <= 10)
				    	{
					    	uiCtrl.changeStrengthWind_tex(0);
					    	if(MathUtil.isProbalityTrue(0.5f))
					    	{
					    		windRange = MathUtil.getRandomNum(0.1f,0.9f);
					    		uiCtrl.changeWindForce(true,windRange);
					    	}
					    	else
					    	{
					    		windRange = MathUtil.getRandomNum(-0.9f,-0.1f);
					    		uiCtrl.changeWindForce(false,windRange);
					    	}
						} 
						else if (GameDate.whichLevel <= 15)
						{
					    	uiCtrl.changeStrengthWind_tex(1);
					    	if(MathUtil.isProbalityTrue(0.5f))
					    	{
					    		windRange = MathUtil.getRandomNum(1.1f,1.9f);
					    		uiCtrl.changeWindForce(true,windRange);
					    	}
					    	else
					    	{
					    		windRange = MathUtil.getRandomNum(-1.9f,-1.1f);
					    		uiCtrl.changeWindForce(false,windRange);
					    	}
						}
						else if (GameDate.whichLevel <= 20)
						{
					    	uiCtrl.changeStrengthWind_tex(1);
					    	if(MathUtil.isProbalityTrue(0.5f))
					    	{
					    		windRange = MathUtil.getRandomNum(2.1f,2.9f);
					    		uiCtrl.changeWindForce(true,windRange);
					    	}
					    	else
					    	{
					    		windRange = MathUtil.getRandomNum(-2.9f,-2.1f);
					    		uiCtrl.changeWindForce(false,windRange);
					    	}
						}
						else if (GameDate.whichLevel <= 25)
						{
					    	uiCtrl.changeStrengthWind_tex(2);
					    	if(MathUtil.isProbalityTrue(0.5f))
					    	{
					    		windRange = MathUtil.getRandomNum(3.1f,3.9f);
					    		uiCtrl.changeWindForce(true,windRange);
					    	}
					    	else
					    	{
					    		windRange = MathUtil.getRandomNum(-3.9f,-3.1f);
					    		uiCtrl.changeWindForce(false,windRange);
					    	}
						}
						else
						{
					    	uiCtrl.changeStrengthWind_tex(2);
					    	if(MathUtil.isProbalityTrue(0.5f))
					    	{
					    		windRange = MathUtil.getRandomNum(4.1f,4.9f);
					    		uiCtrl.changeWindForce(true,windRange);
					    	}
					    	else
					    	{
					    		windRange = MathUtil.getRandomNum(-4.9f,-4.1f);
					    		uiCtrl.changeWindForce(false,windRange);
					    	}
						}	
				        break;
				    case 3:
				    	if (GameDate.whichLevel <= 10)
				    	{
					    	uiCtrl.changeStrengthWind_tex(0);
					    	if(MathUtil.isProbalityTrue(0.5f))
					    	{
					    		windRange = MathUtil.getRandomNum(0.1f,0.9f);
					    		uiCtrl.changeWindForce(true,windRange);
					    	}
					    	else
					    	{
					    		windRange = MathUtil.getRandomNum(-0.9f,-0.1f);
					    		uiCtrl.changeWindForce(false,windRange);
					    	}
						} 
						else if (GameDate.whichLevel <= 15)
						{
					    	uiCtrl.changeStrengthWind_tex(1);
					    	if(MathUtil.isProbalityTrue(0.5f))
					    	{
					    		windRange = MathUtil.getRandomNum(1.1f,1.9f);
					    		uiCtrl.changeWindForce(true,windRange);
					    	}
					    	else
					    	{
					    		windRange = MathUtil.getRandomNum(-1.9f,-1.1f);
					    		uiCtrl.changeWindForce(false,windRange);
					    	}
						}
						else if (GameDate.whichLevel <= 20)
						{
					    	uiCtrl.changeStrengthWind_tex(1);
					    	if(MathUtil.isProbalityTrue(0.5f))
					    	{
					    		windRange = MathUtil.getRandomNum(2.1f,2.9f);
					    		uiCtrl.changeWindForce(true,windRange);
					    	}
					    	else
					    	{
					    		windRange = MathUtil.getRandomNum(-2.9f,-2.1f);
					    		uiCtrl.changeWindForce(false,windRange);
					    	}
						}
						else if (GameDate.whichLevel <= 25)
						{
					    	uiCtrl.changeStrengthWind_tex(2);
					    	if(MathUtil.isProbalityTrue(0.5f))
					    	{
					    		windRange = MathUtil.getRandomNum(3.1f,3.9f);
					    		uiCtrl.changeWindForce(true,windRange);
					    	}
					    	else
					    	{
					    		windRange = MathUtil.getRandomNum(-3.9f,-3.1f);
					    		uiCtrl.changeWindForce(false,windRange);
					    	}
						}
						else
						{
					    	uiCtrl.changeStrengthWind_tex(2);
					    	if(MathUtil.isProbalityTrue(0.5f))
					    	{
					    		windRange = MathUtil.getRandomNum(4.1f,4.9f);
					    		uiCtrl.changeWindForce(true,windRange);
					    	}
					    	else
					    	{
					    		windRange = MathUtil.getRandomNum(-4.9f,-4.1f);
					    		uiCtrl.changeWindForce(false,windRange);
					    	}
						}	
				        break;
				    default:
				        break;

				}
			}
			else
			{
				if(ChallengeScoreModeController.roundLevel > 1)
				{
					// Display strength is roundLevel - 1 clamped to 0..2; for example round 4
					// gives 2.
					int _tempValue = Mathf.Clamp((ChallengeScoreModeController.roundLevel - 1),0,2);
					uiCtrl.changeStrengthWind_tex(_tempValue);

					// tempInt is roundLevel clamped to 2..6, so the band is tempInt - 1.9 to
					// tempInt - 1.1. Round 2 gives 0.1 to 0.9, round 4 gives 2.1 to 2.9, and round
					// 9 or more stays at 4.1 to 4.9.
					int _tempInt = Mathf.Clamp(ChallengeScoreModeController.roundLevel,2,6);
					if(MathUtil.isProbalityTrue(0.5f))
					{
						windRange = MathUtil.getRandomNum(_tempInt - 1.9f,_tempInt - 1.1f);
						uiCtrl.changeWindForce(true,windRange);					
					}
					else
					{
						windRange = MathUtil.getRandomNum(1.1f - _tempInt,1.9f - _tempInt);
						uiCtrl.changeWindForce(false,windRange);					
					}
				}
				else
				{
			    	// Round 1 or lower in challenge score mode has no wind.
			    	uiCtrl.changeStrengthWind_tex(0);
		    		windRange = 0;
		    		uiCtrl.changeWindForce(true,0);
				}
			}
			
		}
		else
		{
			switch(GameDate.ChallengeModeLevel)
			{
				// Challenge levels come in groups of five, each one band stronger: 1 to 5 give 0.1
				// to 0.9, up to 21 to 25 giving 4.1 to 4.9.
				case 1:
				case 2:
				case 3:
				case 4:
				case 5:
			    	uiCtrl.changeStrengthWind_tex(0);
			    	if(MathUtil.isProbalityTrue(0.5f))
			    	{
			    		windRange = MathUtil.getRandomNum(0.1f,0.9f);
			    		uiCtrl.changeWindForce(true,windRange);
			    	}
			    	else
			    	{
			    		windRange = MathUtil.getRandomNum(-0.9f,-0.1f);
			    		uiCtrl.changeWindForce(false,windRange);
			    	}
			        break;
			    case 6:
			    case 7:
			    case 8:
			    case 9:
			    case 10:
			    	uiCtrl.changeStrengthWind_tex(1);
			    	if(MathUtil.isProbalityTrue(0.5f))
			    	{
			    		windRange = MathUtil.getRandomNum(1.1f,1.9f);
			    		uiCtrl.changeWindForce(true,windRange);
			    	}
			    	else
			    	{
			    		windRange = MathUtil.getRandomNum(-1.9f,-1.1f);
			    		uiCtrl.changeWindForce(false,windRange);
			    	}
			        break;
			    case 11:
			    case 12:
			    case 13:
			    case 14:
			    case 15:
			    	uiCtrl.changeStrengthWind_tex(1);
			    	if(MathUtil.isProbalityTrue(0.5f))
			    	{
			    		windRange = MathUtil.getRandomNum(2.1f,2.9f);
			    		uiCtrl.changeWindForce(true,windRange);
			    	}
			    	else
			    	{
			    		windRange = MathUtil.getRandomNum(-2.9f,-2.1f);
			    		uiCtrl.changeWindForce(false,windRange);
			    	}
			        break;
			    case 16:
			    case 17:
			    case 18:
			    case 19:
			    case 20:
			    	uiCtrl.changeStrengthWind_tex(2);
			    	if(MathUtil.isProbalityTrue(0.5f))
			    	{
			    		windRange = MathUtil.getRandomNum(3.1f,3.9f);
			    		uiCtrl.changeWindForce(true,windRange);
			    	}
			    	else
			    	{
			    		windRange = MathUtil.getRandomNum(-3.9f,-3.1f);
			    		uiCtrl.changeWindForce(false,windRange);
			    	}
			        break;
			    case 21:
			    case 22:
			    case 23:
			    case 24:
			    case 25:
			    	uiCtrl.changeStrengthWind_tex(2);
			    	if(MathUtil.isProbalityTrue(0.5f))
			    	{
			    		windRange = MathUtil.getRandomNum(4.1f,4.9f);
			    		uiCtrl.changeWindForce(true,windRange);
			    	}
			    	else
			    	{
			    		windRange = MathUtil.getRandomNum(-4.9f,-4.1f);
			    		uiCtrl.changeWindForce(false,windRange);
			    	}
			        break;
			    // Levels of 0 or below and above 25 fall here and get the strongest band.
			    default:
			    	uiCtrl.changeStrengthWind_tex(2);
			    	if(MathUtil.isProbalityTrue(0.5f))
			    	{
			    		windRange = MathUtil.getRandomNum(4.1f,4.9f);
			    		uiCtrl.changeWindForce(true,windRange);
			    	}
			    	else
			    	{
			    		windRange = MathUtil.getRandomNum(-4.9f,-4.1f);
			    		uiCtrl.changeWindForce(false,windRange);
			    	}
			    	break;
			}
		}
	}
	private void HideAllArrowInPlayerModel()
	{
		for(int i = 0;i < allArrowGameObjects.Length;i++)
		{
			allArrowGameObjects[i].SetActive(false);
		}
	}
	//change  arrow level by  arrow gameObject which has be locked
	public void ChangeArrowAndAdjustWindRangeByArrow()
	{
		// Shows only the equipped arrow and takes its ArrowModelShow as currentArrow. It then
		// looks up the arrow's wind reduction and computes finalWindRange.
		arrowShowWhich = GameDate.arrowEquipped;
		for(int i = 0;i < allArrowGameObjects.Length;i++)
		{
			allArrowGameObjects[i].SetActive(i == arrowShowWhich);
		}

		//arrowModelShow init and make data referesh
		currentArrow = allArrowGameObjects[arrowShowWhich].GetComponent<ArrowModelShow>();	

		// Arrow indices above 7 keep the reduction set for the previous arrow.
		switch(arrowShowWhich)
		{
			case 0 :
				reducedWindRangeByArrow = 0f;
				break;
			case 1 :
				reducedWindRangeByArrow = 1f;
				break;
			case 2 :
				reducedWindRangeByArrow = 2f;
				break;
			case 3 :
				reducedWindRangeByArrow = 3f;
				break;
			case 4 :
				reducedWindRangeByArrow = 3.5f;
				break;
			case 5 :
				reducedWindRangeByArrow = 4f;
				break;
			case 6 :
				reducedWindRangeByArrow = 4.5f;
				break;
			case 7 :
				reducedWindRangeByArrow = 5f;
				break;
			default :
				break;
		}

		// Example: windRange -3.5 with arrow 2 (reduction 2) gives -(3.5 - 2) / 20 = -0.075. With
		// arrow 4 (reduction 3.5) it gives 0.
		if(windRange > 0)
		{
			if(Mathf.Abs(windRange) - reducedWindRangeByArrow > 0f)
			{
				finalWindRange = (Mathf.Abs(windRange) - reducedWindRangeByArrow) / 20;
			}
			else
			{
				finalWindRange  = 0f;
			}
		}
		else if(windRange < 0)
		{
			if(Mathf.Abs(windRange) - reducedWindRangeByArrow > 0f)
			{
				finalWindRange = -(Mathf.Abs(windRange) - reducedWindRangeByArrow) / 20;
			}
			else
			{
				finalWindRange = 0f;
			}
		}
		else
		{
			finalWindRange = 0f;
		}
	}
	//if it's nessary to hide current arrowModelShow?
	public void HideCurrentArrowModelAndShootOneRealArrow()
	{
		// Called once the drawn arrow model has moved far enough. It hides that model, spawns a
		// real arrow at the saved zhunxing position with the computed aim rotation, and charges
		// the arrow to whichever counters the current mode uses.
		if(currentArrow != null)
		{
			currentArrow.hide();
		}
		// Uses rem_ZhunXingPos, saved when shejian started, so aim movement during the release
		// animation does not shift the spawn point.
		GameObject _arrowObj0 = Instantiate(arrowObj[arrowShowWhich],rem_ZhunXingPos,Quaternion.Euler(aim_AngleX,aim_AngleY,0)) as GameObject;
		_arrowObj0.transform.parent = arrowStorage;
		// The spawned Arrow component is stored in the same field, so later distance checks in
		// Update and enemyShoot read the flying arrow.
		currentArrow = _arrowObj0.GetComponent<Arrow>();
		flag_arrowHasChanged = true;
	
		gameCtrl.arrowHasUsed++;
		// The counters stop at 0 instead of going negative.
		if(gameCtrl.arrow_InitCount != 0)
		{
			gameCtrl.arrow_InitCount--;
		}
		if(gameCtrl.flag_challengeScoreModeOn)
		{
			GameDate.ChallengeScoreModeArrowCount--;
		}

		if(gameCtrl.flag_TwoPlayerModeOn)
		{
			twoPlayerModeCtrl.arrowInitCountTwoPlayerMode--;
		}

		if (!gameCtrl.flag_challengeScoreModeOn && !gameCtrl.flag_TwoPlayerModeOn) {
			if (gameCtrl.arrow_MaxCount != 0) {
				gameCtrl.arrow_MaxCount--;
			}
		}

		//make player who can see " follow position(which turn to be an transition between the arrow to a certain zhunxing pos)"
		if((gameCtrl.arrow_InitCount == 0 && !gameCtrl.flag_goldLevel && !flag_hideCollider && !gameCtrl.flag_challengeModeOn && !gameCtrl.flag_challengeScoreModeOn && !gameCtrl.flag_TwoPlayerModeOn)
				|| (gameCtrl.arrow_MaxCount == 0 && !gameCtrl.flag_goldLevel && !flag_hideCollider && !gameCtrl.flag_challengeModeOn && !gameCtrl.flag_challengeScoreModeOn && !gameCtrl.flag_TwoPlayerModeOn) 
				|| (gameCtrl.arrow_InitCount == 0 && !flag_hideCollider && gameCtrl.flag_challengeModeOn && challengeModeCtrl.playerTurn))
		{
			// Follow mode turns on for the last arrow of a normal level that scored a ring, or for
			// the player's last arrow in challenge mode. The camera then does the smooth look-at
			// follow instead of the normal follow.
			flag_WhichFllowState = true;
		}

		//make bullet hole to be hiden ,player then can look throw the rings
		if(flag_hideCollider)
		{
			// An arrow that scored no ring gets a trigger collider, so it passes through the
			// target.
			currentArrow.GetComponent<BoxCollider>().isTrigger = true;
		}

		// The first real shot ends the tutorial's third step and clears the first-play flag once.
		if(GameDate.is_Tutorial || GameDate.firstPlay)
		{

		
			uiCtrl.hideStep3();
			if(GameDate.firstPlay)
				GameDate.saveFirstPlay(false);
		}

		if(this.gameCtrl.isGravityOn)
		{
			// With gravity on, the range warning is hidden as soon as an arrow leaves.
			this.uiCtrl.hidebowRangeWarning();
		}

	}

	public void ChangeCurrentBowModel()
	{
		// Only the bow at gongShowWhich stays active, and zhunxingObj becomes that bow's "sign"
		// child. Every ray, aim and spawn point uses it, so it must be set before Update aims.
		for(int i = 0;i < allBowsGameObject.Length;i++)
		{
			if(i != gongShowWhich)
			{
				allBowsGameObject[i].SetActiveRecursively(false);
			}else{
				allBowsGameObject[i].SetActiveRecursively(true);
				zhunxingObj = allBowsGameObject[i].transform.Find("sign").gameObject;
			}
		}
		// Stability follows the bow, so changing bows also changes the aim smoothing.
		ChangeStabilityByBow();
	}

	public void ChangeStabilityByBow()
	{
		// A higher bow index gives a higher stabilityDistinguish and aimTargetSpeed and a lower
		// gongDistinctSensitivity. Indices outside 0 to 5 leave the previous values.
		switch (gongShowWhich)
				{
				    case 0:
				        stabilityDistinguish = 2.8f;
				        aimTargetSpeed = 1.0f;
				        this.gongDistinctSensitivity = 0.00001f;
				        break;
				    case 1:
				        stabilityDistinguish = 2.9f;
				        aimTargetSpeed = 1.1f;
				        this.gongDistinctSensitivity = 0.000009f;
				        break;
				    case 2:
				        stabilityDistinguish = 3f;
				        aimTargetSpeed = 1.2f;
				        this.gongDistinctSensitivity = 0.000008f;
				        break;
				    case 3:
				        stabilityDistinguish = 3.1f;
				        aimTargetSpeed = 1.3f;
				        this.gongDistinctSensitivity = 0.000007f;
				        break;
				    case 4:
				        stabilityDistinguish = 3.2f;
				        aimTargetSpeed = 1.4f;
				        this.gongDistinctSensitivity = 0.000006f;
				        break;
				    case 5:
				        stabilityDistinguish = 3.3f;
				        aimTargetSpeed = 1.5f;
				        this.gongDistinctSensitivity = 0.000005f;
				        break;
				    default:
				        break;

				}
	}

	/// <summary>
	/// Applies the values of bow 5 for one arrow; nextArrow puts back the equipped bow's values
	/// through ChangeStabilityByBow.
	/// </summary>
	public void daoju_stabilityUse()
	{
		stabilityDistinguish = 3.3f;
		aimTargetSpeed = 1.5f;
		this.gongDistinctSensitivity = 0.000005f;
	}

	private void MakePlayerRoateRandom()
	{

		//随机的改变"指向值"与"瞄准向量"
		if(Time.frameCount % 20 == 0)
		{
			//改变fudongAngle
			long now=System.DateTime.Now.Ticks;  
	 		UnityEngine.Random.seed = (int)now;
			// Every 20th frame the clock-seeded generator picks a new point near (-0.17, 0): x
			// from -0.18 to -0.16 and y from -0.01 to 0.01.
			fudong_AngleX = UnityEngine.Random.Range(-0.18f,-0.16f) ;
			fudong_AngleY = UnityEngine.Random.Range(-0.01f,0.01f);
		}
		// Lerp with t equal to deltaTime moves the target a small share of the way each frame,
		// about 1.6% at 60 frames per second, so the model sways slowly.
		targetWhichPlayerLookAt.transform.position = new UnityEngine.Vector3((Mathf.Lerp(targetWhichPlayerLookAt.transform.position.x,fudong_AngleX,Time.deltaTime)),
																				(Mathf.Lerp(targetWhichPlayerLookAt.transform.position.y,fudong_AngleY,Time.deltaTime)),
																				targetWhichPlayerLookAt.transform.position.z);
		player.transform.LookAt(targetWhichPlayerLookAt.transform);
	}






	private void ChangeRotation()
	{

	
										
	}

	/// <summary>
	/// Turns the enemy model each frame toward the centre plus a fixed level offset. enemyAimSpeed
	/// grows by 0.05 per call, so the turn speeds up. The target point is the one MathToolZeng
	/// returns for the segment from the camera to realTargetPos and a Sphere built from the player
	/// and zhunxing positions, and the rotation is found with two temporary objects destroyed in
	/// the same call. Within 0.15 degrees on both axes the target animation stops; within 0.1
	/// degrees calculateOver lets Update start enemyShoot.
	/// </summary>
	public void enemyAIAim()
	{
		//返回新的心中点。此时心中点以及在目标点上
		//因为已经不受摄相机限制
		this.enemyAimSpeed += 0.05f;

		//获得世界坐标系下初始化箭头位置，消除位置偏差
		Vector3 offset = AIFirstArrowOffsetToCenter();

		//偏差跟随目标移动，这样就是世界坐标
		//Target 实际上是在zhunxing 的基础上移动了一个偏差距离，当Target移动，这个偏差也会随着Target移动而移动
		//再说远一点就是偏差，因为本身相对Zhunxing就有了一个偏差，zhunxing会向着target移动，所以最终Target偏差会是 0
		//最终，之前瞄准的目标zhunxing位置会永远瞄准中心位置，这样理论就达到了最终结果
		Vector3 realTargetPos = model_CenterObj.transform.position + offset;

		//看向世界坐标系下的新目标，计算任意点到此世界坐标的瞄准向量
		Vector3 intersect = MathToolZeng.IntersectionBetweenSegmentAndSphereVersion2(new Segment(this.camCtrl.cam.transform.position,realTargetPos),new Sphere( this.player.transform.position,this.zhunxingObj.transform.position));
		//获取跟踪方向与zhunxing之间的偏移量
		Vector3 difference = intersect - zhunxingObj.transform.position;

		//创建新的target
		GameObject newtarget = new GameObject("Target");
		newtarget.transform.SetParent(player.transform);
		// The helper first sits straight ahead of the model at the zhunxing's distance, then moves
		// by the intersection offset.
		newtarget.transform.localPosition = Vector3.forward * Vector3.Distance(player.transform.position,zhunxingObj.transform.position);
		//将 zhunxing 移动到 intersect 指向的点上，此时看着的瞄准点会是intersect
		newtarget.transform.position += difference;

		//创建一个隐形的 转化器
		GameObject temp = new GameObject("temp");
		// The temp object copies the model's transform, so LookAt yields the wanted rotation
		// without turning the model at once.
		temp.transform.SetParent(player.transform.parent);
		temp.transform.position = player.transform.position;
		temp.transform.localScale = player.transform.localScale;
		temp.transform.rotation = player.transform.rotation;

		//让枪口看向目标点
		temp.transform.LookAt(newtarget.transform);
		// Slerp t is enemyAimSpeed times deltaTime; after 20 calls enemyAimSpeed is 1.0, giving t
		// of about 0.017 at 60 frames per second.
		Quaternion r = temp.transform.rotation;

		//设置枪口平滑的朝向，由当前枪口朝向 到 新方向
		//枪口朝向根据 瞄准点变化在变化，所以发射角度一直在变化
		player.transform.rotation = Quaternion.Slerp(player.transform.rotation,r,this.enemyAimSpeed * Time.deltaTime);

		//敌人去掉两个标志
		Destroy(temp);
		Destroy(newtarget);

		// Euler angles are compared raw, so the check counts only when both values are on the same
		// side of the 0/360 wrap.
		if(Mathf.Abs(r.eulerAngles.x - player.transform.eulerAngles.x) <= 0.15f)
		{
			if(Mathf.Abs(r.eulerAngles.y - player.transform.eulerAngles.y) <= 0.15f)
			{
				this.gameCtrl.bahuan_AnimationSpeed = 0f;
			}
		}

		if(Mathf.Abs(r.eulerAngles.x - player.transform.eulerAngles.x) <= 0.1f)
		{
			if(Mathf.Abs(r.eulerAngles.y - player.transform.eulerAngles.y) <= 0.1f)
			{
				calculateOver = true;
			}
		}	

	}



	private Vector3 AIFirstArrowOffsetToCenter()
	{
		// Maps ChallengeModeLevel to an accuracy step from 6 to 10, then the step to a fixed
		// offset. For example level 3 gives step 7 and offset (0.13, 0.13). Levels outside 0 to 24
		// keep step 10, the smallest offset, (0.02, -0.02).
		int checkLevel = 10;

		switch(GameDate.ChallengeModeLevel)
		{
			case 0 : 
				checkLevel = 10;
				break;
		    case 1:
		    	checkLevel = 6;
		        break;
		    case 2:
		    	checkLevel = 6;
		        break;
		    case 3:
		    	checkLevel = 7;
		        break;
		    case 4:
		    	checkLevel = 8;
		        break;
		    case 5:
		    	checkLevel = 8;
		        break;
		    case 6:
		    	checkLevel = 8;
		        break;
		    case 7:
		    	checkLevel = 8;
		        break;
		    case 8:
		    	checkLevel = 9;
		        break;
		    case 9:
		    	checkLevel = 9;
		        break;
		    case 10:
		    	checkLevel = 9;
		        break;
		    case 11:
		    	checkLevel = 9;
		        break;
		    case 12:
		    	checkLevel = 10;
		        break;
		    case 13:
		    	checkLevel = 9;
		        break;
		    case 14:
		    	checkLevel = 9;
		        break;
		    case 15:
		    	checkLevel = 9;
		        break;
		    case 16:
		    	checkLevel = 9;
		        break;
		    case 17:
		    	checkLevel = 9;
		        break;

		    case 18:
		    	checkLevel = 10;
		        break;
		    case 19:
		    	checkLevel = 10;
		        break;
		    case 20:
		    	checkLevel = 10;
		        break;
		    case 21:
		    	checkLevel = 10;
		        break;
		    case 22:
		    	checkLevel = 10;
		        break;
		    case 23:
		    	checkLevel = 10;
		        break;
		    case 24:
		    	checkLevel = 10;
		        break;
		    default:
		        break;
		}

		float x;
		float y;
		switch (checkLevel) {
		case 6 : 
			x = 0.18f;
			y = -0.2f;
			break;
		case 7 :
			x = 0.13f;
			y = 0.13f;
			break;
		case 8 :
			x = -0.1f;
			y = 0.11f;
			break;
		case 9 :
			x = -0.055f;
			y = -0.085f;
			break;
		case 10 :
			x = 0.020f;
			y = -0.02f;
			break;
		default:
			x = y = 0;
			break;
		}

		return new Vector3(x,y,0);
	}
	//根据情况进行瞄准点的设定
	private void MakePlayerAimByLevel(int challengeModeLevel)
	{
		// Moves the model sideways so the zhunxing lies on the line from the camera to a point 0.1
		// right and 0.1 up from the model centre.
		Transform modelTrans = model_CenterObj.transform;

		Transform camTrans = CameraController.instance.cam.transform;

		Transform zhunxingTrans = zhunxingObj.transform;

		Vector3 modelPos = modelTrans.position;
		modelPos += new Vector3(0.1f,0.1f,0);

		Vector3 zhunxingPos = zhunxingTrans.position;

		// x is the fraction of the camera-to-centre depth at which the zhunxing sits; for example
		// camera z -12, centre z 0 and zhunxing z -9 give 0.25.
		float x = (zhunxingPos.z - camTrans.position.z)/(modelPos.z - camTrans.position.z);

		// Linear interpolation along that line at fraction x gives the point at the zhunxing's
		// depth.
		float interPointY = (1 - x) * camTrans.position.y + x * modelPos.y;

		float interPointX = (1 - x) * camTrans.position.x + x * modelPos.x;

		Vector3 interPoint = new Vector3(interPointX,interPointY,zhunxingPos.z);

		Vector3 difference = interPoint - zhunxingPos;
		// Shifting the whole model by the gap puts the zhunxing exactly on the line.
		player.transform.position += difference;





	}
	public void enemyAIAimNew()
	{
		print(this.model_CenterObj.transform.TransformPoint(model_CenterObj.transform.localPosition).x);
		print("-----------------------------Aiming----------------------");
		print(model_CenterObj.transform.localPosition.x + "    " + model_CenterObj.transform.position.x);
		// Points the model at a fixed spot 0.77 along the centre object's right axis and -1.23
		// along its up axis, in world space.
		this.player.transform.rotation = Quaternion.LookRotation(
			model_CenterObj.transform.position
			+ model_CenterObj.transform.right * 0.77f
			+ model_CenterObj.transform.up * -1.23f
			- this.player.transform.position);
	}


	/// <summary>
	/// Fires the enemy's arrow without an aiming phase. Its offset from the target centre is a
	/// random integer in a level range scaled by 0.001, with signs that tend to alternate between
	/// arrows. If arrows remain it spawns the arrow and scores it at once; otherwise it gives the
	/// enemy the required score and ends the challenge.
	/// </summary>
	public void initArrowEnemy()
	{
		long now=System.DateTime.Now.Ticks;  
		UnityEngine.Random.seed = (int)now;
		int rangeMin = 0;
		int rangeMax = 0;
		// Higher levels narrow the range; for example level 1 gives 120 to 220 (0.12 to 0.22
		// units), and levels 21 to 24 give 0 to 50. Levels matching no case keep 0 to 0, so the
		// offset is 0.
		switch(GameDate.ChallengeModeLevel)
		{
			case 1 : 
				rangeMin = 120;
				rangeMax = 220;
				break;
			case 2 : 
				rangeMin = 100;
				rangeMax = 200;
				break;
			case 3 : 
				rangeMin = 85;
				rangeMax = 170;
				break;
			case 4 : 
				rangeMin = 65;
				rangeMax = 155;
				break;
			case 5 : 
				rangeMin = 40;
				rangeMax = 130;
				break;
			case 6 : 
				rangeMin = 30;
				rangeMax = 110;
				break;
			case 7 : 
				rangeMin = 20;
				rangeMax = 100;
				break;
			case 8 : 
				rangeMin = 20;
				rangeMax = 90;
				break;
			case 9 : 
				rangeMin = 20;
				rangeMax = 75;
				break;	
			case 10 : 
				rangeMin = 35;
				rangeMax = 50;
				break;

			case 11:
			case 12:
			case 13:
			case 14:
			case 15:
				rangeMin = 20;
				rangeMax = 60;
				break;
			case 16:
			case 17:
			case 18:
			case 19:
			case 20:
				rangeMin = 0;
				rangeMax = 58;
				break;	
			case 21:
			case 22:
			case 23:
			case 24:
				rangeMin = 0;
				rangeMax = 50;
				break;			
			case 0:
				rangeMin = 0;
				rangeMax = 25;
				break;
			default :
				break;
		}

		// The integer overload of Random.Range excludes the maximum.
		baseNumX = UnityEngine.Random.Range(rangeMin,rangeMax);
		baseNumY = UnityEngine.Random.Range(rangeMin,rangeMax);

		// left and up start at 1. After a positive side the chance of positive again is 0.3, after
		// a negative side it is 0.7, so the arrow tends to switch sides.
		if(left > 0)
		{
			percentLeft = 0.3f;
		}
		else
		{
			percentLeft = 0.7f;
		}

		if(up > 0)
		{
			percentUp = 0.3f;
		}
		else
		{
			percentUp = 0.7f;
		}

		if(MathUtil.isProbalityTrue(percentLeft))
		{
			left = 1;
		}
		else
		{
			left = -1;
		}

		if(MathUtil.isProbalityTrue(percentUp))
		{
			up = 1;
		}
		else
		{
			up = -1;
		}



		// Example: baseNumX 100 with left -1 gives -0.1.
		enemyInitArrowRandomX = baseNumX * left * doubleValue;
		enemyInitArrowRandomY = baseNumY * up * doubleValue;


		if(gameCtrl.arrow_InitCount != 0)
		{
			SetWindRangeToLevelDefault();
			// The arrow appears 13 units in front of the centre on z, already displaced by the
			// offset.
			GameObject _arrowObj0 = Instantiate(arrowObj[arrowShowWhich],new Vector3(model_CenterObj.transform.position.x + enemyInitArrowRandomX,
				model_CenterObj.transform.position.y + enemyInitArrowRandomY,
				model_CenterObj.transform.position.z - 13),
				Quaternion.Euler(0,0,0)) as GameObject;

			_arrowObj0.transform.parent = arrowStorage;
			currentArrow = _arrowObj0.GetComponent<Arrow>();
			showTeXiao();
			playWhichAudioClip(1);
			gameCtrl.arrowHasUsed++;
			gameCtrl.arrow_InitCount--;
			if(gameCtrl.flag_challengeScoreModeOn)
			{
				GameDate.ChallengeScoreModeArrowCount--;
			}

			gameCtrl.arrow_MaxCount--;
			// Only x and y count, so the score matches the distance of the offset from the centre.
			this.judgeScoreEnemeyGet(Vector2.Distance(new Vector2(_arrowObj0.transform.position.x,_arrowObj0.transform.position.y),new Vector2(model_CenterObj.transform.position.x,model_CenterObj.transform.position.y)));

		}
		else
		{
			// With no arrows left, the enemy is credited with the required score and the game
			// moves to ChallengeModeOver.
			gameCtrl.challengeMode_enemyScore = GameDate.require_Score;	
			GameState.state = GameState.State.ChallengeModeOver;
		}

	}

	public void judgeScoreEnemeyGet(float value)
	{
		camCtrl.flag_hitBullEye = false;
		// Distance bands in world units: up to 0.06 scores 10, up to 0.12 scores 9, and so on down
		// to 1 at 0.6. Beyond 0.6 nothing is added and currentArrowScore is left unchanged.
		// Example: 0.1 scores 9.
		if (value <= 0.030f)
		{
			camCtrl.currentArrowScore = 10;
		    camCtrl.currentScore += 10;
		}
		else if (value <= 0.060f)
		{
			camCtrl.currentArrowScore = 10;
		    camCtrl.currentScore += 10;
		}
		else if(value <= 0.120f)
		{
			camCtrl.currentArrowScore = 9;
		    camCtrl.currentScore += 9;
		}
		else if (value <= 0.180f)
		{
			camCtrl.currentArrowScore = 8;
		    camCtrl.currentScore += 8;
		}
		else if (value <= 0.240f)
		{
			camCtrl.currentArrowScore = 7;
			camCtrl.currentScore += 7;
		}
		else if (value <= 0.300f)
		{
			camCtrl.currentArrowScore = 6;
			camCtrl.currentScore += 6;
		}
		else if (value <= 0.360f)
		{
			camCtrl.currentArrowScore = 5;
		    camCtrl.currentScore += 5;
		}
		else if (value <= 0.420f)
		{
			camCtrl.currentArrowScore = 4;
		    camCtrl.currentScore += 4;
		}
		else if (value <= 0.495f)
		{
			camCtrl.currentArrowScore = 3;
		    camCtrl.currentScore += 3;
		}
		else if (value <= 0.550f)
		{
			camCtrl.currentArrowScore = 2;
		    camCtrl.currentScore += 2;
		}
		else if (value <= 0.600f)
		{
			camCtrl.currentArrowScore = 1;
		    camCtrl.currentScore += 1;
		}
		
	}



	/// <summary>
	/// Aiming from screen input: touch on Android and iPhone, mouse in the Windows editor. Each
	/// frame adds a small step to the look-at target, clamps it, and makes the model look at it.
	/// </summary>
	private void ChangeRotationTest()
	{

		//pc端使用mouse控制角色转向，对targetobj添加unity个标准相机watch组件
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			//check
			if(Input.GetTouch(0).phase == TouchPhase.Began)
			{
				// The touch start is the anchor; later offsets are measured from it, so holding
				// the finger away from it keeps moving the target every frame.
				touchInitPos = Input.GetTouch(0).position;
				rvChange = 0f;
				rhChange = 0f;
			}
			else if(Input.GetTouch(0).phase == TouchPhase.Moved)
			{
				
				//比例系统
				Vector2 screenPos = Input.GetTouch(0).position - touchInitPos;
				// Scaling by screen factors makes the same finger distance give the same step on
				// different resolutions.
				screenPos.x *= GameDate.SCREEN_SCALE_WIDTH_REC;
				screenPos.y *= GameDate.SCREEN_SCALE_HEIGHT_REC;
				this.rh = screenPos.x * 0.00004f;
				this.rv = screenPos.y * 0.00004f;
			}
			// The smoothing rate is stabilityDistinguish times deltaTime, so a bow with a higher
			// value follows the finger faster.
			rvChange = Mathf.Lerp(this.rvChange,rh,this.stabilityDistinguish * Time.deltaTime);
			rhChange = Mathf.Lerp(this.rhChange,rv,this.stabilityDistinguish * Time.deltaTime);

			targetWhichPlayerLookAt.transform.position += new Vector3(rvChange,rhChange,0f);		

			//范围限制（对target自身的x方向位移进行限制）
			if(targetWhichPlayerLookAt.transform.position.x >= 0.2f)
			{
				targetWhichPlayerLookAt.transform.position = new Vector3(0.2f,
					  													 targetWhichPlayerLookAt.transform.position.y,
					 													 targetWhichPlayerLookAt.transform.position.z);
			}
			else if(targetWhichPlayerLookAt.transform.position.x <= -0.5f)
			{
				targetWhichPlayerLookAt.transform.position = new Vector3(-0.5f,
					  													 targetWhichPlayerLookAt.transform.position.y,
					 													 targetWhichPlayerLookAt.transform.position.z);
			}
			//范围限制（对target自身的y方向位移进行限制）
			if(Mathf.Abs(targetWhichPlayerLookAt.transform.position.y) >= 0.3f)
			{
				// Keeps |y| at 0.3 with its sign; for example y -0.35 becomes -0.3.
				targetWhichPlayerLookAt.transform.position = new Vector3(targetWhichPlayerLookAt.transform.position.x,
					 													 targetWhichPlayerLookAt.transform.position.y * 0.3f / Mathf.Abs(targetWhichPlayerLookAt.transform.position.y),
					 													 targetWhichPlayerLookAt.transform.position.z);
			}


			player.transform.LookAt(targetWhichPlayerLookAt.transform);
		}
		// In the editor x is clamped at -0.4 instead of -0.5.
		if(Application.platform == RuntimePlatform.WindowsEditor)
		{
			this.rh = Input.GetAxis("Mouse X") * 0.01f;
			this.rv = Input.GetAxis("Mouse Y") * 0.01f;

			player_FingerMoveRot.x -= rv;
			player_FingerMoveRot.y += rh;


			rhChange =  rh;
			rvChange =  rv;

			//pos是个相对值，第二frame的相对于第一frame有累进的值，rotation和pos值在后期会进行插值完成相应的值；
			targetWhichPlayerLookAt.transform.position += new Vector3(rhChange,rvChange,0f);		

			//范围限制（对target自身的x方向位移进行限制）
			if(targetWhichPlayerLookAt.transform.position.x >= 0.2f)
			{
				targetWhichPlayerLookAt.transform.position = new Vector3(0.2f,
					  													 targetWhichPlayerLookAt.transform.position.y,
					 													 targetWhichPlayerLookAt.transform.position.z);
			}
			else if(targetWhichPlayerLookAt.transform.position.x <= -0.4f)
			{
				targetWhichPlayerLookAt.transform.position = new Vector3(-0.4f,
					  													 targetWhichPlayerLookAt.transform.position.y,
					 													 targetWhichPlayerLookAt.transform.position.z);
			}
			//范围限制（对target自身的y方向位移进行限制）
			if(Mathf.Abs(targetWhichPlayerLookAt.transform.position.y) >= 0.3f)
			{
				targetWhichPlayerLookAt.transform.position = new Vector3(targetWhichPlayerLookAt.transform.position.x,
					 													 targetWhichPlayerLookAt.transform.position.y * 0.3f / Mathf.Abs(targetWhichPlayerLookAt.transform.position.y),
					 													 targetWhichPlayerLookAt.transform.position.z);
			}


			player.transform.LookAt(targetWhichPlayerLookAt.transform);
								

		}

	}

	Vector3 touchInitPosMouse = new Vector3();
	/// <summary>
	/// Indexes 1 and 2 both play the shoot clip; any other index plays nothing.
	/// </summary>
	public void playWhichAudioClip(int index)
	{
		if(index == 1)
		{
			AudioCtroller.instance.playClip(AudioName._audioarrowShoot);
		}
		else if(index == 2)
		{
			AudioCtroller.instance.playClip(AudioName._audioarrowShoot);

		}
	}
	public void ChallengeScoreModeShowArrow()
	{
		// Shows the equipped arrow and applies its wind reduction; Update calls it when a tap ends
		// the intro.
		ChangeArrowAndAdjustWindRangeByArrow();
	}

	public void twoPlayerChangeModel()
	{
		// Points scoring and aiming at the current centre object from gameCtrl.
		model_CenterObj = gameCtrl.Model_centerObj;
	}


	/*
	   ----------------------------------新代码-------------------------------------------
	*/


	Vector3 aimTargetVelocity = new Vector3();
	public float aimTargetSpeed = 1f;
	/// <summary>
	/// Step per frame is velocityMax * 0.00001 * aimVelocity, so at full aim velocity 20 the target
	/// moves 0.008 units.
	/// </summary>
	public float velocityMax = 40f; // 速度最大值的调试值
	/// <summary>
	/// Pixels of finger travel that produce the full aim length; 125 pixels gives 20 * 125 / 250 =
	/// 10, half speed.
	/// </summary>
	public float aimTouchScale = 250f; // 屏幕精调对速度的影响



	Vector3 aimVelocity = new Vector3();
	/// <summary>
	/// Maximum length of the aim velocity vector; UpdateAimVelocity clamps to it.
	/// </summary>
	float aimVelocityLength = 20f;
	float arrowLength = 0.82f;
	float ratio = 1f;
	// judge arrow hit target and record to pause game
	Vector3 lastArrowHitpos = Vector3.zero;
	/// <summary>
	/// Remember the side of the previous enemy arrow; initArrowEnemy reads them to bias the next
	/// one.
	/// </summary>
	int left = 1, up = 1;// 控制敌人射箭左右上下方向的方向位
	float percentLeft = 0.5f, percentUp = 0.5f; // 控制敌人射箭左右上下方向的概率
	/// <summary>
	/// Current touch aiming. Began sets the anchor and zeroes both velocities. Moved updates the
	/// target velocity, moves the aim and may add idle sway. Stationary, Ended and Canceled move
	/// the aim without sway, so the smoothed velocity can settle.
	/// </summary>
	private void ChangeRotationNewControl()
	{
		// first touch to init the value
		if(Input.GetTouch(0).phase == TouchPhase.Began)
		{
			Vector2 touchpos = Input.GetTouch(0).position;
			touchInitPos.Set(touchpos.x,touchpos.y);
			aimTargetVelocity.Set(0,0,0);
			aimVelocity.Set(0,0,0);
		}
		// most of the time player is moving
		else if(Input.GetTouch(0).phase == TouchPhase.Moved)
		{
			UpdateAimVelocity(Input.GetTouch(0).position);
			UpdateArrowDirection(0.000019f);
			IdleAimVelocity(0.5f);
		}
		// several frame extra for catching "stop"
		else
		{
			UpdateAimVelocity(Input.GetTouch(0).position);
			UpdateArrowDirection(0.000019f);
		}

	}



	// 根据输入，获取目标向量
	private void UpdateAimVelocity(Vector2 touchNowPos)
	{

		
		// The target velocity comes from the offset to the touch anchor, not from frame-to-frame
		// motion, so holding a finger off the anchor keeps turning the aim.
		Vector2 touchOffset = touchNowPos - touchInitPos;

		aimTargetVelocity = aimVelocityLength * (touchOffset / aimTouchScale);

		// 将目标向量限制在一定范围内，确保一定非负
		// 最后得到很重要的参数ratio，会影响后面的转动量
		float ratio = 0f;
		// Example: offset (300, 400) pixels is 500 long, giving 40 before clamping; it is cut to
		// 20 and ratio is 1.
		if(aimTargetVelocity.magnitude > aimVelocityLength)
		{
			aimTargetVelocity = aimTargetVelocity.normalized * aimVelocityLength;
			ratio = 1f;
		}
		else
		{
			// A zero offset gives ratio 0, and normalizing a zero vector gives zero, so the target
			// velocity stays zero.
			ratio = aimTargetVelocity.magnitude / aimVelocityLength;
		}

		// 浮点错误
		ratio = Mathf.Clamp(ratio, 0f, 1f);

		// 将目标向量转换到合适的范围
		aimTargetVelocity = aimTargetVelocity.normalized * aimVelocityLength * ratio;


	}

	// 根据目标向量，平滑更改瞄准方向
	private void UpdateArrowDirection(float ratio)
	{
		// Lookat 方法在地面参考坐标下旋转，枪口便会转动
		Vector3 arrowDirection = targetWhichPlayerLookAt.transform.position;

		// 平滑设置当前方向向量
		// Time.deltaTime 增量值，aimTargetSpeed
		aimVelocity = Vector3.Lerp(aimVelocity, aimTargetVelocity, Time.deltaTime * aimTargetSpeed * 10f);


		// aimVelocity has just moved toward the target by t = deltaTime * aimTargetSpeed * 10; for
		// example aimTargetSpeed 1.2 at deltaTime 0.02 gives t 0.24. The float argument is not
		// read.
		speed = aimVelocity.x;

		// direction属于局部参考系
		arrowDirection.x += velocityMax * 0.00001f * aimVelocity.x;
		arrowDirection.y += velocityMax * 0.00001f * aimVelocity.y;

		// 在局部坐标进行限制
		arrowDirection.x = Mathf.Clamp(arrowDirection.x, -0.5f, 0.2f);
		// The look-at target's world position is clamped to x -0.5 to 0.2 and y -0.2 to 0.3, which
		// bounds how far the model can turn.
		arrowDirection.y = Mathf.Clamp(arrowDirection.y, -0.2f, 0.3f);
		targetWhichPlayerLookAt.transform.position = arrowDirection;
		// The model looks at the clamped point, matching the stored target position.
		player.transform.LookAt(arrowDirection);
	}

	// 当前看向的方向不够大时，随机一个轻微的方向量
	// 保持一定的精度
	private void IdleAimVelocity(float ratio)
	{
		// Once the smoothed velocity is within 0.01 of its target, a new small random target is
		// picked, so a still finger still shows sway.
		if(Vector3.Distance(aimTargetVelocity,aimVelocity) < 0.01f)
		{
			// With ratio 0.5 this is 20 * 0.5 / 20 = 0.5 per axis.
			float r = aimVelocityLength * ratio / 20;
			aimTargetVelocity = new Vector3(UnityEngine.Random.Range(-r,r),UnityEngine.Random.Range(-r,r),0);
		}
	}



	// ---------------------------------------其他控制部分--------------------------------------
	void Awake () {
		instance = this;
		// Only touch 0 is read anywhere in this class.
		Input.multiTouchEnabled = false;
		// The object tagged "Target" must exist when the scene starts; reset and the aim code move
		// it.
		targetWhichPlayerLookAt = GameObject.FindGameObjectWithTag("Target");
	}
	// main core
	void Update () {

		// Before gameplay logic, a ray from the UI camera decides whether the press is on UI.
		// buttonFocus then stops the press from counting as the first tap.
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			if(Input.touchCount != 0)
			{
				if(Input.GetTouch(0).phase == TouchPhase.Began)
				{

					Ray ray = this.ui_cam.ScreenPointToRay(Input.GetTouch(0).position);
					RaycastHit hit;
					//判断currentui是否被触碰
					if(Physics.Raycast(ray,out hit,256))
					{
						buttonFocus = true;
					}
					else
					{
						buttonFocus = false;
					}
				}
			}
		}
		// In the editor buttonFocus is refreshed every frame the mouse button is held, not only on
		// the press.
		if(Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor)
		{
			if(Input.GetMouseButton(0))
			{
					Ray ray = this.ui_cam.ScreenPointToRay(Input.mousePosition);
					RaycastHit hit;
					//判断currentui是否被触碰
					if(Physics.Raycast(ray,out hit,256))
					{
						buttonFocus = true;
					}
					else
					{
						buttonFocus = false;
					}
			}
		}

		if(PlayerState.state == PlayerState.State.Prepare)
		{
			// The first Prepare frame starts the current clip at normal speed.
			if(animationSpeed == 0)
			{
				animationSpeed = 1;
				playClip();
			}

			if(flag_firstStartScene)
			{
				if(this._animation == null)
				{
					this._animation = player.GetComponent<Animation>();
				}
				// The intro can be skipped only before shejianposs reaches 97% and before the
				// first tap. A touch, a mouse press or a gold level skips it: the arrow shows,
				// lagong is set frozen, the camera moves and the state becomes Play.
				if(this._animation["shejianposs"].normalizedTime < 0.97f && touchCount == 0)
				{
					if(Input.touchCount != 0)
					{
						if(Input.GetTouch(0).phase == TouchPhase.Began)
						{
							Debug.Log("Get Key Down");
							this.ChallengeScoreModeShowArrow();
							shejianpossPlayOver = true;
							PlayerAnimationClip.name = PlayerAnimationClip.Name.lagong;
							animationSpeed = 0;
							playClip();
							CameraController.instance.changePosition();
							PlayerState.state = PlayerState.State.Play;
							flag_firstStartScene = false;
						}
					}
					if(Input.GetMouseButtonDown(0) || ((gameCtrl.flag_goldLevel == true) && (shejianpossPlayOver == false)))
					{
						Debug.Log(gameCtrl.flag_goldLevel);
						Debug.Log(shejianpossPlayOver);
						Debug.Log("Turn foward at once!!!");
						this.ChallengeScoreModeShowArrow();
						shejianpossPlayOver = true;
						PlayerAnimationClip.name = PlayerAnimationClip.Name.lagong;
						animationSpeed = 0;
						playClip();
						CameraController.instance.changePosition();
						PlayerState.state = PlayerState.State.Play;
						flag_firstStartScene = false;
					}
				}
			}
			else
			{
				// After the first scene, Prepare goes straight to Play.
				shejianpossPlayOver = true;
				PlayerState.state = PlayerState.State.Play;
			}

		}
		// Aim, draw, release and scoring run only in these game states; any other state freezes
		// the model's clip below.
		if(GameState.state == GameState.State.NormalLevel || GameState.state == GameState.State.GoldLevel || GameState.state == GameState.State.Tutorial)
		{




			if(PlayerState.state == PlayerState.State.Play)
			{
				/*
				 *	挑战模式
				 */

				//静态炮台挑战模式
				if(touchCount >= 1 && Input.touchCount == 0 && !Input.GetMouseButton(0))
				{
					// Enemy turn: after the player's first tap, with no input held, the first
					// frame does setup and each later frame calls enemyAIAim.
					if(gameCtrl.flag_challengeModeOn == true && challengeModeCtrl.playerTurn == false)
					{
						//enemy touch play one
						//touchCount < 50 make this player state to makeOver state
						if(calculateOnce)
						{
							Debug.Log("OnPhone ttouch");
							MakePlayerRoateRandom();
							PlayerAnimationClip.name = PlayerAnimationClip.Name.lagong;
							animationSpeed = 0;
							playClip();
							// Invoked by name after one second, so the method name must stay
							// enmeyTurnPlayerAnimationChange.
							this.Invoke("enmeyTurnPlayerAnimationChange",1f);

							randomRotationEnemy();
							calculateOnce = false;
						}
						else
						{
								enemyAIAim();
						}
					}
				}
				// Gold levels allow aiming before the first tap.
				if(touchCount >= 1 || (touchCount == 0 && gameCtrl.flag_goldLevel))
				{
					if(Input.touchCount != 0 || Input.GetMouseButton(0))
					{
						if((gameCtrl.flag_challengeModeOn == false) || (gameCtrl.flag_challengeModeOn == true && challengeModeCtrl.playerTurn == true))
						{
							//change player's rotation and eulerAngles
							if(this.uiCtrl.flag_canNotResponseMove == false)
							{
								// The UI can block aiming through flag_canNotResponseMove.
								ChangeRotationNewControl();
							}
						}	
					}
				}

				//player has begun to move if player stop currently
				if(lagongPlayOver)
				{
					// The UI timer counts only while the bow is fully drawn and input is held.
					if(Input.touchCount != 0 || Input.GetMouseButton(0))
					{
						uiCtrl.bool_ToStartCountTime = true;
					}
					else
					{
						uiCtrl.bool_ToStartCountTime = false;
					}	
				}		
				else
				{
					uiCtrl.bool_ToStartCountTime = false;
				}	
				/*
				* 挑战模式结束
				*/							
				if((gameCtrl.flag_challengeModeOn == false) || (gameCtrl.flag_challengeModeOn == true && challengeModeCtrl.playerTurn == true))
				{
						// Player-controlled shot flow, reached only after the intro is over.
						if(this.shejianpossPlayOver)
						{

							if(Input.touchCount != 0)
							{
								//make decide , whether Guli will come forward when touch is Began
								if(!buttonFocus)
								{
									// Before the first tap a touch only makes the model sway.
									if(this.touchCount == 0 && Input.touchCount != 0)
								{
									this.MakePlayerRoateRandom();
								}

									//touch throw 
									if(this.touchCount == 0)
									{
										// A Stationary touch counts like Ended here, so holding
										// the finger still also registers the first tap; gold
										// levels count with any touch.
										if(Input.touches[0].phase == TouchPhase.Ended || Input.touches[0].phase == TouchPhase.Stationary || gameCtrl.flag_goldLevel)
										{
											touchCount++;

											if(touchCount == 1)
											{
												PlayerAnimationClip.name = PlayerAnimationClip.Name.lagong;
												animationSpeed = 0;
												playClip();
												CameraController.instance.changePosition();

												if (GameDate.is_Tutorial || GameDate.firstPlay)
												{
													uiCtrl.showStep2();
												}
												

											}
											Debug.Log("touch count bacome to: " + touchCount);
										}
									}
								if(touchCount == 1)
								{

									if(Input.GetMouseButton(0))
									{	
										// Draws at speed 2 with its sound, once per draw: later
										// frames see animationSpeed above 0 and skip.
										if(!lagongPlayOver && animationSpeed <= 0)
										{


											PlayerAnimationClip.name = PlayerAnimationClip.Name.lagong;
											animationSpeed = 2;
											playClip();
											AudioCtroller.instance.playClip(AudioName._audiolagong);
											during_lagong = true;
											uiCtrl.hide_DaojuAnchor();

											if (GameDate.is_Tutorial || GameDate.firstPlay)
											{
												uiCtrl.showStep3();
											}
										}
										//装弹完毕，lagon状态终止
										if(during_lagong && !_animation.IsPlaying("lagong"))
										{
											// The draw counts as complete once during_lagong is
											// set and the Animation no longer reports lagong as
											// playing.
											lagongPlayOver = true;
											during_lagong = false;
										}

									}
								}
								// While drawing, lifting or holding the finger still plays lagong
								// backwards at speed -2, stops the sound and shows the item anchor
								// again.
								if(during_lagong)
								{
									if(Input.touches[0].phase == TouchPhase.Ended || Input.touches[0].phase == TouchPhase.Stationary)
									{
										//lagong playing clip goes forward as two times as beigging
										animationSpeed = -2;
										playClip();
										AudioCtroller.instance.stopClip(AudioName._audiolagong);

										uiCtrl.show_DaojuAnchor();

										if (GameDate.is_Tutorial || GameDate.firstPlay)
										{
										
											uiCtrl.showStep2();
										}
										
									}
								}


								}

								// After a full draw, releasing or holding still saves the zhunxing
								// position for the spawn and starts shejian at speed 1.
								if(lagongPlayOver)
								{
									if(Input.touches[0].phase == TouchPhase.Ended || Input.touches[0].phase == TouchPhase.Stationary)
									{
										this.rem_ZhunXingPos = this.zhunxingObj.transform.position;
										PlayerAnimationClip.name = PlayerAnimationClip.Name.shejian;
										animationSpeed = 1;
										playClip();
									}
								}



							}

							// Past 40% of shejian the release is far enough along to start
							// checking how far the arrow model has moved.
							if(this._animation["shejian"].normalizedTime >= 0.4f)
							{
								shejianPlayOver = true;
							}
							//physis     prepare arrow position is position 0(arrow used to be shoot is position 1) when an arrow jumps to point 1 from point 0,the difference value in "z" position and player arrow zcounter AIM will change immadiately
							//临界点，判断距离时候已经大于比较值
							if(this.shejianPlayOver )
							{
								// The real arrow appears only after the arrow model is 5 local
								// units ahead of the player. The camera then follows it by one of
								// three paths: the smooth look-at follow, the normal follow, or
								// the gravity layer change.
								if(currentArrow.transform.localPosition.z - player.transform.localPosition.z >= this.distanceCanChangeArrow)
								{

									HideCurrentArrowModelAndShootOneRealArrow();
									camCtrl.enableMotionBlur();

									if(!gameCtrl.isGravityOn)
									{
										if(flag_WhichFllowState)
									{
										//设置脚为显示状态
										if(GameDate.jueSeEquipped == 0)
										{
											player.transform.FindChild("shengzi").gameObject.SetActive(true);
										}
										//切换为true后，courtine将持续进行运行
										camCtrl.bool_smoothFollow = true;
										// With the bow sight the camera aims at the target centre;
										// otherwise it aims at the point saved when the shot was
										// scored.
										if(daoju_bowSightOn)
										{
											camCtrl.smoothLookPosChangeNew(this.model_CenterObj.transform.position,this.rem_ZhunXingPos);
										}
										else
										{
						
											camCtrl.smoothLookPosChangeNew(lastArrowHitpos,this.rem_ZhunXingPos);
										}
		
									}
									else
									{
										//没有设置脚为显示状态
										camCtrl.bool_CanFollow = true;
										camCtrl.normalFollowPosChange();
									}
								}
								else
								{
									camCtrl.gravityFollowChangeLayer();
								}


									// Over stops this flow until nextArrow sets Play again.
									PlayerState.state = PlayerState.State.Over;
								}	
							}

						}
				}
				else
				{
					//玩家1挑战模式结束后将立即射出箭，没有定位点。把定位点设置到机器的BodyCenter点上，无弧度联系
					//静态靶台挑战模式:游戏规则，敌人没有瞄准心，只有一次的机会，射出的箭会直接射出，必然会脱靶，玩家一方情况：
					// 1）在玩家一或玩家二出箭并射中目标且射箭的玩家已经先出箭结束瞄准心归零
					// 2）玩家出箭后，玩家自身的瞄准心结束了计算，此时敌人出剑 1.5妙后立即即计算目标，目标计算完毕后立即发射箭。敌人瞄准心归零
					if(calculateOver)
					{
						// The "shengzi" child is shown again once per enemy turn.
						if(!enemyShootWorkOnce)
						{
							if(GameDate.jueSeEquipped == 0)
							{
									player.transform.Find("shengzi").gameObject.SetActive(true);
							}

							enemyShootWorkOnce = true;
						}
						// StartCoroutine runs on every frame while calculateOver is true, so
						// several enemyShoot runs can be waiting at once. Clearing lagongPlayOver
						// and flag_currentArrowSheChu limits the turn to one shot.
						StartCoroutine(enemyShoot()); 
						
					}
				}	





				// Scoring happens once per arrow: flag_JudgeOnce is set by every branch that
				// scores, and only nextArrow or reset clears it.
				if(zhunxingObj != null  && !flag_JudgeOnce)
				{
					// The ray runs from the game camera through the zhunxing, so the scored point
					// is where the sight appears to sit on screen.
					ray = new Ray(camCtrl.cam.transform.position, zhunxingObj.transform.position - camCtrl.cam.transform.position);
					Debug.DrawLine(ray.origin, hit.point, Color.green);

					if(!gameCtrl.isGravityOn)
					{
						if (Physics.Raycast(ray, out hit, 1000))
						{
							// Only an object named "Trigger" gives a ring score; other hits use
							// the balloon or no-hit paths.
							if (hit.transform.name.CompareTo("Trigger") == 0)
							{
								judgeScorePoint = hit.point;
								Debug.DrawLine(ray.origin, hit.point, Color.green);
								if (model_CenterObj != null)
								{

									// The centre is the centre of the renderer's bounds, and both
									// it and the hit point are flattened to z 0 before measuring.
									Vector3 targetCenter = model_CenterObj.GetComponent<Renderer>().bounds.center;
									if (Input.touchCount != 0 && lagongPlayOver)
									{
										//touch Ended
										if(Input.touches[0].phase == TouchPhase.Ended || Input.touches[0].phase == TouchPhase.Stationary)
										{
											gameCtrl.bahuan_AnimationSpeed = 0f;
											if (!daoju_bowSightOn) {
												targetCenter = new Vector3 (targetCenter.x, targetCenter.y, 0);
												// Example: centre (0, 1.5), hit (0.05, 1.5) and wind
												// 0.075 give x 0.125, a distance of 0.125 and 8
												// points.
												judgeScorePoint.x = judgeScorePoint.x + finalWindRange;
												Vector3 playerShootObjPos0 = new Vector3 (judgeScorePoint.x, judgeScorePoint.y, 0);
												float value = Vector3.Distance (targetCenter, playerShootObjPos0);
												judgeRings (value, judgeScorePoint);
											} else {
												// With the bow sight the hit is moved to the centre
												// and judged at distance 0, a bullseye.
												judgeScorePoint = targetCenter;
												judgeRings (0, judgeScorePoint);
											}
											judgeAngle_RayHit ();

											timeToZero = false;
											this.lastArrowHitpos = judgeScorePoint;
											this.flag_JudgeOnce = true;

										}
									}
									// Set by timeForShoot, this scores the shot even without a
									// touch release.
									if (timeToZero)
									{
										gameCtrl.bahuan_AnimationSpeed = 0f;
										if (!daoju_bowSightOn) {
											targetCenter = new Vector3 (targetCenter.x, targetCenter.y, 0);
											judgeScorePoint.x = judgeScorePoint.x + finalWindRange;
											Vector3 playerShootObjPos0 = new Vector3 (judgeScorePoint.x, judgeScorePoint.y, 0);
											float value = Vector3.Distance (targetCenter, playerShootObjPos0);
											judgeRings (value, judgeScorePoint);
										} else {
											judgeScorePoint = targetCenter;
											judgeRings (0, judgeScorePoint);
										}
										judgeAngle_RayHit ();
										this.lastArrowHitpos = judgeScorePoint;
										this.flag_JudgeOnce = true;

										timeToZero = false;
									}
									// The enemy shot is scored without the wind shift.
									if (enemyRingsJudge)
									{
										gameCtrl.bahuan_AnimationSpeed = 0f;
										targetCenter = new Vector3(targetCenter.x, targetCenter.y, 0);
										Vector3 playerShootObjPos0 = new Vector3(judgeScorePoint.x, judgeScorePoint.y, 0);
										float value = Vector3.Distance(targetCenter, playerShootObjPos0);
										judgeRings(value, judgeScorePoint);
										judgeAngle_RayHit();
										enemyRingsJudge = false;
										this.lastArrowHitpos = judgeScorePoint;
										this.flag_JudgeOnce = true;

									}

								}
							}
							else if (hit.transform.tag.CompareTo("BalloonTrigger") == 0)
							{
								//touch judge
								judgeScorePoint = hit.point;
								Debug.DrawLine(ray.origin, hit.point, Color.green);
								// Balloon hits give no ring score; they only play the sound and
								// fix the aim angles.
								if (Input.touchCount != 0 && lagongPlayOver)
								{
									//touch
									if(Input.touches[0].phase == TouchPhase.Ended || Input.touches[0].phase == TouchPhase.Stationary)
									{

										playWhichAudioClip(1);
										judgeScorePoint.x = judgeScorePoint.x + finalWindRange;


										judgeAngle_RayHit();
										timeToZero = false;
										this.flag_JudgeOnce = true;
									}
								}
								if (timeToZero)
								{
									playWhichAudioClip(1);
									judgeScorePoint.x = judgeScorePoint.x + finalWindRange;


									judgeAngle_RayHit();
									this.flag_JudgeOnce = true;
									timeToZero = false;
								}
							}
							else
							{
								// A ray that hits something else is judged without rings; gold
								// levels use a judge that never scores rings.
								if (gameCtrl.flag_goldLevel)
								{
									judegRingsNoRayHitGoldLevel();
								}
								else
								{
									judgeRingsNoRayHit();
								}

							}
						}
						else
						{
							if (gameCtrl.flag_goldLevel)
							{
								judegRingsNoRayHitGoldLevel();
							}
							else
							{
								judgeRingsNoRayHit();
							}

						}
					}
					else
					{
						// With gravity on, every shot takes the angle-only judging path.
						judegRingsNoRayHitGoldLevel();
					}
				}
			}
		}
		else //if main state not normalLevel
		{
			//leve state控制模型动画的播放在模型出现后的第一个frame进行动画的播放，动画播放速度设置为 0
			animationSpeed = 0;
			// The name is left as it was and the clip is frozen at speed 0.
			playClip();
		}

	}
	/// <summary>
	/// Works as an animation event target. It acts only before the first tap: it ends the intro,
	/// shows the arrow, loops huxi at speed 1 and sets Play.
	/// </summary>
	public void OnShejianFinished()
	{
		//关键点条件判断sheJian finish condition
		//使用animationEvent，告诉什么时候脚停止摆动，并隐藏掉相应的动画
		if(touchCount == 0)
		{	
			shejianpossPlayOver = true;
			this.ChangeArrowAndAdjustWindRangeByArrow();
			PlayerAnimationClip.name = PlayerAnimationClip.Name.huxi;
			animationSpeed = 1;
			playClip();
			PlayerState.state = PlayerState.State.Play;
			flag_firstStartScene = false;
		}
	}

	IEnumerator enemyShoot() {
		// Each run does one pass after a 0.6 second wait, so shot progress is checked by whichever
		// run wakes in a later frame.
		yield return new WaitForSeconds(0.6F);

		if(during_lagong && !_animation.IsPlaying("lagong"))
		{
			lagongPlayOver = true;
			during_lagong = false;
		}
		//故障进行么有进行终止，导致lagon会进行一次终止并加载shejian
		//产生的效果是player们在被敌方攻击的时候看起来都会有一成摄箭动作
		//解决方法：使用厡单的逻辑条件进行限制enemyShoot的启用，敌方瞄准状态下时 不要射箭
		if(flag_currentArrowSheChu && !calculateOnce)
		{
			if(angle_SteerX >= 360)
			{
				angle_SteerX -= 360;
			}
			if(lagongPlayOver)
			{
				// Saving the zhunxing position and clearing lagongPlayOver means only one waiting
				// run starts shejian.
				this.rem_ZhunXingPos = this.zhunxingObj.transform.position;
				PlayerAnimationClip.name = PlayerAnimationClip.Name.shejian;
				animationSpeed = 1;
				playClip();
				lagongPlayOver = false;
				// Tells Update to score the enemy arrow on its next frame.
				enemyRingsJudge = true;

			}
			if(this._animation["shejian"].normalizedTime >= 0.4f)
			{
				shejianPlayOver = true;
			}


			//临界点，判断距离时候已经大于比较值
			if(this.shejianPlayOver )
			{
				// As in the player flow, the real arrow appears once the model is 5 units ahead.
				// Clearing flag_currentArrowSheChu stops any later run from shooting again.
				if(currentArrow.transform.localPosition.z - player.transform.localPosition.z >= this.distanceCanChangeArrow)
				{
						HideCurrentArrowModelAndShootOneRealArrow();
						camCtrl.enableMotionBlur();
						if(flag_WhichFllowState)
						{
							if(daoju_bowSightOn)
							{
								camCtrl.smoothLookPosChangeNew(this.model_CenterObj.transform.position,this.rem_ZhunXingPos);
							}
							else
							{
								camCtrl.smoothLookPosChangeNew(lastArrowHitpos,this.rem_ZhunXingPos);
							}
							camCtrl.bool_smoothFollow = true;
						}
						else
						{
							camCtrl.bool_CanFollow = true;
							camCtrl.normalFollowPosChange();
						}
						PlayerState.state = PlayerState.State.Over;
						flag_currentArrowSheChu = false;
				}	
			}

		}

	}


	/*
	 * =======================================================
	 * 动画播放控制
	 * =======================================================
	 */
	public void playClip()
	{
		// Plays whatever PlayerAnimationClip.name holds, so callers set the name first. It uses
		// the same wrap modes and speed rule as the private overload.
		switch(PlayerAnimationClip.name)
		{
		    case PlayerAnimationClip.Name.huxi:
		    	_animation.wrapMode = WrapMode.Loop;
				_animation["huxi"].speed = animationSpeed;
				_animation.Play("huxi");
				break;
			case PlayerAnimationClip.Name.lagong:
				_animation.wrapMode = WrapMode.ClampForever;
				_animation["lagong"].speed = animationSpeed;
				_animation.Play("lagong");
				if(GameDate.jueSeEquipped == 0)
				{
					player.transform.Find("shengzi").gameObject.SetActive(false);
				}
				break;
			case PlayerAnimationClip.Name.shejianposs:
				_animation.wrapMode = WrapMode.ClampForever;
				_animation["shejianposs"].speed = animationSpeed;
				_animation.Play("shejianposs");
				break;
	        case PlayerAnimationClip.Name.shejian:
	        	_animation.wrapMode = WrapMode.ClampForever;
				_animation["shejian"].speed = animationSpeed;
				_animation.Play("shejian");
				break;
			default:
				break;
		}
	}

	public void timeForShoot()
	{
		// timeToZero makes Update score the shot on its next frame even without a touch release;
		// the zhunxing position is saved for the spawn and shejian starts.
		timeToZero = true;
		this.rem_ZhunXingPos = this.zhunxingObj.transform.position;
		PlayerAnimationClip.name = PlayerAnimationClip.Name.shejian;
		animationSpeed = 1;
		playClip();
	}

	public void waitToRun()
	{
		// Setting during_shejian makes later judgeAngle calls keep the angles they already have.
		during_shejian = true;
	}

//---------old Judgement way--------------
	//设置瞄准标记zhunxingObject的瞄准点的位置进行计算，计算用地平面摄箭与相机深度值来  射箭发射点代表新的玩家射击发射点，射击角度是射击发射点与zhuxingObject的偏差
	public void judgeRingsNoRayHit()
	{
		//每次judgeRings用的都是model_CenterObj中心点进行计算的，而有些时候箭头不一定会射到0的原点影响判断
		Vector3 targetCenter = model_CenterObj.GetComponent<Renderer>().bounds.center;


		// Used when the ray misses the target trigger. Without the bow sight only the aim angles
		// are fixed and no ring is scored. With it the point becomes the centre and scores a
		// bullseye.
		if(Input.touchCount != 0 && lagongPlayOver)
		{
			if(Input.touches[0].phase == TouchPhase.Ended || Input.touches[0].phase == TouchPhase.Stationary)
			{
				playWhichAudioClip(1);
				gameCtrl.bahuan_AnimationSpeed = 0f;
				if(!daoju_bowSightOn)
				{
					judgeAngle_NoRayHit();
				}
				else
				{
					judgeScorePoint = targetCenter;
					judgeAngle_RayHit();
					judgeRings(0,judgeScorePoint);
				}
				timeToZero = false;
				this.flag_JudgeOnce = true;
			}
		}
		if(timeToZero)
		{
			playWhichAudioClip(1);
			gameCtrl.bahuan_AnimationSpeed = 0f;
			if(!daoju_bowSightOn)
			{
				judgeAngle_NoRayHit();
			}
			else
			{
				judgeScorePoint = targetCenter;
				judgeAngle_RayHit();
				judgeRings(0,judgeScorePoint);
			}
			timeToZero = false;
			this.flag_JudgeOnce = true;
		}
	}

	public void judegRingsNoRayHitGoldLevel()
	{

		// Gold levels never score rings here; the shot only fixes its angles and plays the sound.
		if(Input.touchCount != 0 && lagongPlayOver)
		{
			if(Input.touches[0].phase == TouchPhase.Ended || Input.touches[0].phase == TouchPhase.Stationary)
			{
				playWhichAudioClip(1);
				judgeAngle_NoRayHit();
				timeToZero = false;
				this.flag_JudgeOnce = true;
			}
		}
		if(timeToZero)
		{
			playWhichAudioClip(1);
			judgeAngle_NoRayHit();
			timeToZero = false;
			this.flag_JudgeOnce = true;
		}
	}
	public void judgeAngle_NoRayHit()
	{
		// Angles are computed only while during_shejian is false, so the first judge call of a
		// shot fixes them.
		if(!during_shejian)
		{
			testJudgeP = judgeScorePoint;
			// Rad2Deg converts radians to degrees. The pitch is negated because a positive x
			// Euler angle tilts the arrow down. Example: the sight 0.1 above the camera at a depth
			// of 10 gives atan(0.01) = 0.57 degrees, so aim_AngleX is about -0.57.
			aim_AngleX = Mathf.Rad2Deg * Mathf.Atan(-(zhunxingObj.transform.position.y - camCtrl.cam.transform.position.y) / (zhunxingObj.transform.position.z - camCtrl.cam.transform.position.z ));
			// Yaw is atan(dx / dz) from camera to sight; for example dx 0.2 at depth 10 gives
			// about 1.15 degrees to the right.
			aim_AngleY = Mathf.Rad2Deg * Mathf.Atan((zhunxingObj.transform.position.x - camCtrl.cam.transform.position.x)/(zhunxingObj.transform.position.z - camCtrl.cam.transform.position.z ));

		}
		during_shejian = true;
	}

	public void judgeAngle_RayHit()
	{
		// Same lock as judgeAngle_NoRayHit, but the angles run from the zhunxing to the hit point,
		// so the arrow heads for the spot the ray found.
		if(!during_shejian)
		{
			testJudgeP = judgeScorePoint;

			aim_AngleX = Mathf.Rad2Deg * Mathf.Atan(-(judgeScorePoint.y - zhunxingObj.transform.position.y) / (judgeScorePoint.z - zhunxingObj.transform.position.z));
			aim_AngleY = Mathf.Rad2Deg * Mathf.Atan((judgeScorePoint.x - zhunxingObj.transform.position.x)/(judgeScorePoint.z - zhunxingObj.transform.position.z ));
		}
		during_shejian = true;
	}
	//----------------------------------




	//每次射箭，抛出一个新的箭矢后，箭矢会短暂的显示，然后在继续视图聚焦的时候箭矢消失，提高视图的沉浸感
	private void judgeRings(float value, Vector3 lastFrame)
	{
		// Runs at most once per arrow. It maps the distance from the centre to points, updates the
		// camera's counters and hit flags, and marks the arrow as a hit so its collider stays
		// solid. A bullseye turns on the follow camera; other rings turn it off.
		if(flag_scoreJudgeAddOnce)
		{
			// Bands: up to 0.03 is a bullseye for 10, up to 0.06 is 10, up to 0.12 is 9, then
			// about 0.06 per point down to 1 at 0.6. Example: 0.2 scores 7.
			if(value <= 0.030f)
			{
				camCtrl.flag_hitBullEye = true;
				camCtrl.currentArrowScore = 10;
				camCtrl.currentScore += 10;
				camCtrl.hit_TheBullEyeCount ++;
			    camCtrl.moreThan_10RingsCount ++;
			    camCtrl.moreThan_9RingsCount ++;
			    flag_WhichFllowState = true;
			    flag_hideCollider = false;
			    flag_hitTheBahuan = true;

				playWhichAudioClip(2);
				flag_scoreJudgeAddOnce = false;
			}
			else if (value <= 0.060f)
			{
				camCtrl.flag_hit10Rings = true;
				camCtrl.currentArrowScore = 10;
				camCtrl.currentScore += 10;
			    camCtrl.moreThan_10RingsCount ++;
			    camCtrl.moreThan_9RingsCount += 1;
			    flag_WhichFllowState = false;
			    flag_hideCollider = false;
			    flag_hitTheBahuan = true;

			    // The spawn happens later and lowers arrow_InitCount, so a count of 1 here means
			    // this is the last arrow.
			    if((gameCtrl.arrow_InitCount == 1 && !flag_hideCollider && !gameCtrl.flag_challengeModeOn)
							|| (gameCtrl.arrow_MaxCount == 1 && !flag_hideCollider && !gameCtrl.flag_challengeModeOn) 
							|| (gameCtrl.arrow_InitCount == 1 && !flag_hideCollider && gameCtrl.flag_challengeModeOn && challengeModeCtrl.playerTurn))
				{
					playWhichAudioClip(2);
				}
				else
			{
				playWhichAudioClip(1);

			}

				flag_scoreJudgeAddOnce = false;
			}
			else if(value <= 0.120f)
			{

				camCtrl.flag_hit9Rings = true;
				camCtrl.currentArrowScore = 9;
				camCtrl.currentScore += 9;
			    camCtrl.moreThan_9RingsCount += 1;
			    flag_WhichFllowState = false;
			    flag_hideCollider = false;
			    flag_hitTheBahuan = true;


			    if((gameCtrl.arrow_InitCount == 1 && !flag_hideCollider && !gameCtrl.flag_challengeModeOn)
							|| (gameCtrl.arrow_MaxCount == 1 && !flag_hideCollider && !gameCtrl.flag_challengeModeOn) 
							|| (gameCtrl.arrow_InitCount == 1 && !flag_hideCollider && gameCtrl.flag_challengeModeOn && challengeModeCtrl.playerTurn))
				{
					playWhichAudioClip(2);

				}
				else
			{
				playWhichAudioClip(1);

			}

				flag_scoreJudgeAddOnce = false;
			}
			else if (value <= 0.180f)
			{
				camCtrl.currentArrowScore = 8;
				camCtrl.currentScore += 8;
			    flag_WhichFllowState = false;
			    flag_hideCollider = false;
			    flag_hitTheBahuan = true;

			    if((gameCtrl.arrow_InitCount == 1 && !flag_hideCollider && !gameCtrl.flag_challengeModeOn)
							|| (gameCtrl.arrow_MaxCount == 1 && !flag_hideCollider && !gameCtrl.flag_challengeModeOn) 
							|| (gameCtrl.arrow_InitCount == 1 && !flag_hideCollider && gameCtrl.flag_challengeModeOn && challengeModeCtrl.playerTurn))
				{
					playWhichAudioClip(2);

				}
				else
			{
				playWhichAudioClip(1);

			}

				flag_scoreJudgeAddOnce = false;


			}
			else if (value <= 0.240f)
			{
			    

				camCtrl.currentArrowScore = 7;
				camCtrl.currentScore += 7;
			    flag_WhichFllowState = false;
			    flag_hideCollider = false;
			    flag_hitTheBahuan = true;

			    if((gameCtrl.arrow_InitCount == 1 && !flag_hideCollider && !gameCtrl.flag_challengeModeOn)
							|| (gameCtrl.arrow_MaxCount == 1 && !flag_hideCollider && !gameCtrl.flag_challengeModeOn) 
							|| (gameCtrl.arrow_InitCount == 1 && !flag_hideCollider && gameCtrl.flag_challengeModeOn && challengeModeCtrl.playerTurn))
				{
					playWhichAudioClip(2);

				}
				else
			{
				playWhichAudioClip(1);
			}

				flag_scoreJudgeAddOnce = false;
			}
			else if (value <= 0.300f)
			{
				camCtrl.currentArrowScore = 6;
				camCtrl.currentScore += 6;
			    flag_WhichFllowState = false;
			    flag_hideCollider = false;
			    flag_hitTheBahuan = true;

			    if((gameCtrl.arrow_InitCount == 1 && !flag_hideCollider && !gameCtrl.flag_challengeModeOn)
							|| (gameCtrl.arrow_MaxCount == 1 && !flag_hideCollider && !gameCtrl.flag_challengeModeOn) 
							|| (gameCtrl.arrow_InitCount == 1 && !flag_hideCollider && gameCtrl.flag_challengeModeOn && challengeModeCtrl.playerTurn))
				{
					playWhichAudioClip(2);

				}
				else
			{
				playWhichAudioClip(1);

			}

				flag_scoreJudgeAddOnce = false;
			}
			else if (value <= 0.360f)
			{
				camCtrl.flag_hitLessThan5Ring = true;
				camCtrl.currentArrowScore = 5;
				camCtrl.currentScore += 5;
			    flag_WhichFllowState = false;
			    flag_hideCollider = false;
			    flag_hitTheBahuan = true;

			    if((gameCtrl.arrow_InitCount == 1 && !flag_hideCollider && !gameCtrl.flag_challengeModeOn)
							|| (gameCtrl.arrow_MaxCount == 1 && !flag_hideCollider && !gameCtrl.flag_challengeModeOn) 
							|| (gameCtrl.arrow_InitCount == 1 && !flag_hideCollider && gameCtrl.flag_challengeModeOn && challengeModeCtrl.playerTurn))
				{
					playWhichAudioClip(2);

				}
				else
			{
				playWhichAudioClip(1);
			}

				flag_scoreJudgeAddOnce = false;
			}
			else if (value <= 0.420f)
			{
				camCtrl.flag_hitLessThan5Ring = true;
				camCtrl.currentArrowScore = 4;
				camCtrl.currentScore += 4;
			    flag_WhichFllowState = false;
			    flag_hideCollider = false;
			    flag_hitTheBahuan = true;

			    if((gameCtrl.arrow_InitCount == 1 && !flag_hideCollider && !gameCtrl.flag_challengeModeOn)
							|| (gameCtrl.arrow_MaxCount == 1 && !flag_hideCollider && !gameCtrl.flag_challengeModeOn) 
							|| (gameCtrl.arrow_InitCount == 1 && !flag_hideCollider && gameCtrl.flag_challengeModeOn && challengeModeCtrl.playerTurn))
				{
					playWhichAudioClip(2);
				}
				else
			{
				playWhichAudioClip(1);
			}

				flag_scoreJudgeAddOnce = false;
			}
			else if (value <= 0.495f)
			{
				camCtrl.flag_hitLessThan5Ring = true;
				camCtrl.currentArrowScore = 3;
				camCtrl.currentScore += 3;
			    flag_WhichFllowState = false;
			    flag_hideCollider = false;
			    flag_hitTheBahuan = true;

			    if((gameCtrl.arrow_InitCount == 1 && !flag_hideCollider && !gameCtrl.flag_challengeModeOn)
							|| (gameCtrl.arrow_MaxCount == 1 && !flag_hideCollider && !gameCtrl.flag_challengeModeOn) 
							|| (gameCtrl.arrow_InitCount == 1 && !flag_hideCollider && gameCtrl.flag_challengeModeOn && challengeModeCtrl.playerTurn))
				{
					playWhichAudioClip(2);

				}
				else
			{
				playWhichAudioClip(1);

			}

				flag_scoreJudgeAddOnce = false;
			}
			else if (value <= 0.545f)
			{
				camCtrl.flag_hitLessThan5Ring = true;
				camCtrl.currentArrowScore = 2;
				camCtrl.currentScore += 2;
			    flag_WhichFllowState = false;
			    flag_hideCollider = false;
			    flag_hitTheBahuan = true;

			    if((gameCtrl.arrow_InitCount == 1 && !flag_hideCollider && !gameCtrl.flag_challengeModeOn)
							|| (gameCtrl.arrow_MaxCount == 1 && !flag_hideCollider && !gameCtrl.flag_challengeModeOn) 
							|| (gameCtrl.arrow_InitCount == 1 && !flag_hideCollider && gameCtrl.flag_challengeModeOn && challengeModeCtrl.playerTurn))
				{
					playWhichAudioClip(2);

				}
				else
			{
				playWhichAudioClip(1);

			}

				flag_scoreJudgeAddOnce = false;
			}
			else if (value <= 0.600f)
			{
				camCtrl.flag_hitLessThan5Ring = true;
				camCtrl.currentArrowScore = 1;
				camCtrl.currentScore += 1;
			    flag_WhichFllowState = false;
			    flag_hideCollider = false;
			    flag_hitTheBahuan = true;

			    if((gameCtrl.arrow_InitCount == 1 && !flag_hideCollider && !gameCtrl.flag_challengeModeOn)
							|| (gameCtrl.arrow_MaxCount == 1 && !flag_hideCollider && !gameCtrl.flag_challengeModeOn) 
							|| (gameCtrl.arrow_InitCount == 1 && !flag_hideCollider && gameCtrl.flag_challengeModeOn && challengeModeCtrl.playerTurn))
				{
					playWhichAudioClip(2);

				}
				else
			{
				playWhichAudioClip(1);

			}

				flag_scoreJudgeAddOnce = false;
			}
			else
			{
				// A miss adds no points, marks the low-ring flag, leaves flag_hideCollider true so
				// the arrow becomes a trigger, and still ends scoring for the arrow.
				camCtrl.flag_hitLessThan5Ring = true;

				AudioCtroller.instance.playClip(AudioName._audioarrowShoot);
				flag_scoreJudgeAddOnce = false;
			}


		}

	}
	
}
