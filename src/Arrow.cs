/*
 * Flies a fired arrow each physics step while isAlive is true. In the normal, gold and tutorial
 * states it sets the rigidbody velocity along the arrow's forward axis and spins it about that
 * axis. With gravity on, finalController solves a ballistic arc once, and later steps tilt the
 * pitch along that arc. With gravity off, checkPosition ends the flight once the arrow passes its
 * limit. checkPosition, hide and the ground trigger all clear isAlive, which makes FixedUpdate
 * return at once, and they report the miss to the camera, animation and UI singletons.
 */
using UnityEngine;
using System;

public class Arrow : ArrowModelShow {

	public Transform rayOrigin;
	RaycastHit hitInfo;
	int aninalRaycastLayer;
	public GameObject bleedPrefab;
	Vector3 bleedPos;
	GameObject bleedPosObj;
	GameController gameCtrl;
	public bool isAlive;              //子弹是内否已经碰撞，该值用来限制玩家连射，用来控制动画
	private Rigidbody rig;
	private BoxCollider boxC;
	/// <summary>
	/// Base speed; Awake adds GameDate.showWhichScene, and the velocity formulas add
	/// showWhichScene*2 again, so scene 1 gives 15 + 2 = 17 before scaling.
	/// </summary>
	private int flySpeed=14;

	public bool flag_enterBalloon;

	private float moveDistance;
	private float countTime;
	bool hasAnimEnter=false;
	float deltaYCache;
	float deltaZpos;
	float angelX;
	bool remberOnce=false;

	float g;
	float angle;
	float temVelocity;
	private float currentTime;
	float temVelocityX;
	float temVelocityY;
	float c;
	float z;
	float s;
	float time_Move;
	float t1;
	float t2;
	float h_pasheng;

	float lastFrameAngle;
	float Vy_lastFrame;
	bool flag_once=true;

    private float timeToMakeCameraFollow=0;//为了限制子弹飞行中调用CameraFollowArrow方法的次数

    private BoxCollider boxClid;

	void Awake()
	{
		aninalRaycastLayer = LayerMask.GetMask("AnimalRaycast"); //动物射线层
        bleedPosObj = transform.Find("BleedingPos").gameObject;
        isAlive = true; //在被制后，，得到新的bow脚本时，将值置为true，表明引一支箭射击
		flag_enterBalloon = false; //默认刚开始没有进入气球
		rig = transform.GetComponent<Rigidbody> ();
		boxC = transform.GetComponent<BoxCollider> ();
		// Read once per arrow; finalController uses it as the horizontal range, and the fallback
		// pitch nudges compare it to exact float values.
		moveDistance = GameController.instance.gravityValueDistance;

		timeToMakeCameraFollow = 0;
	    flag_once = true;
	    flySpeed += GameDate.showWhichScene;

	    // Fetches the same BoxCollider as boxC; hide destroys it through boxC.
	    boxClid = this.GetComponent<BoxCollider>();
	}

	void Start()
	{
        // ArrowEffectControl.instance is only set in that component's Awake, so without one in the
        // scene the trail material is left as it is.
        if (ArrowEffectControl.instance)
        {
            ArrowEffectControl.instance.ChangeMat();
        }
		gameCtrl=GameController.instance;
	}
	void FixedUpdate()
	{
		if (isAlive == false)
			return;

		//飞行过程控制
		if (GameState.state == GameState.State.NormalLevel ||
		    GameState.state==GameState.State.GoldLevel || 
		    GameState.state==GameState.State.Tutorial) 
			//正常模式的飞行  包括金牌模式的飞行
		{
			if(gameCtrl.isGravityOn)
			{
				//这一支箭引重力之后
				if (flag_once == true) 
				{
					// Run only on the first gravity step, because it samples the launch pitch and
					// position; on later steps those values would already have moved.
					finalController();
					flag_once = false;
				}

				// Rolling about local z leaves the forward axis unchanged, so this spin does not
				// alter the velocity direction computed next.
				transform.localEulerAngles+=new Vector3(0.0f,0.0f,30.0f);
				if(gameCtrl.flag_goldLevel==false)
					rig.velocity=transform.TransformDirection(Vector3.forward)*14*CameraController.instance.smoothFollow_TimeScale;
				else
					rig.velocity=transform.TransformDirection(Vector3.forward)*(flySpeed+GameDate.showWhichScene*2)*3;  //临时改变

				timeToMakeCameraFollow+=Time.deltaTime;
				// The timer is not reset here, so camera following starts after 0.05 s of flight
				// and then runs on every step.
				if (timeToMakeCameraFollow >= 0.05f) {
					GravityCamerafollow ();
				}

				// Zero means finalController saw no upward launch pitch, so no arc exists and the
				// fixed nudges below are used.
				if(temVelocity!=0)
				{
					// Pitch turns linearly with forward travel from -angle (nose up) to
					// lastFrameAngle (nose down). For example, angle 20, lastFrameAngle 40,
					// moveDistance 20 and 10 travelled give tt = 60*10/20 = 30, so the pitch is
					// 10.
					float tt=(lastFrameAngle+angle) * (transform.position.z-z)/moveDistance;
					transform.eulerAngles=new Vector3(-angle+tt,transform.eulerAngles.y,transform.eulerAngles.z);
				}
				else
				{
					//做修正
					if(moveDistance==10)
					{
						// Exact float matches: only these five distances get a downward pitch
						// nudge, larger for shorter ranges; any other distance leaves the pitch
						// unchanged.
						transform.eulerAngles += new Vector3 (0.5f, 0, 0);
					}
					else if(moveDistance==15.6f)
					{
						transform.eulerAngles += new Vector3 (0.4f, 0, 0);
					}
					else if(moveDistance==19.8f)
					{
						transform.eulerAngles += new Vector3 (0.3f, 0, 0);
					}
					else if(moveDistance==21.6f)
					{
						transform.eulerAngles += new Vector3 (0.2f, 0, 0);
					}
					else if(moveDistance==25.8f)
					{
						transform.eulerAngles += new Vector3 (0.1f, 0, 0);
					}
				}
			}
			else
			{
				//没引重力
				if(!CameraController.instance.bool_smoothFollow)
				{
					//没开启smoothFollow
					if(gameCtrl.flag_goldLevel==false)
						rig.velocity = transform.TransformDirection (Vector3.forward) * (flySpeed+GameDate.showWhichScene*2)
							* CameraController.instance.smoothFollow_TimeScale;
					else
						rig.velocity = transform.TransformDirection (Vector3.forward) * (flySpeed+GameDate.showWhichScene*2)
							* 3;//临时改变
				}
				else
				{
					//开启了smoothFollow
					if(gameCtrl.flag_goldLevel==false)
						rig.velocity=transform.TransformDirection(Vector3.forward)*14*CameraController.instance.smoothFollow_TimeScale;
					else
						rig.velocity = transform.TransformDirection (Vector3.forward) * (flySpeed+GameDate.showWhichScene*2)
							* 3;//临时改变
				}

				//先处理子弹飞行范围检测
				checkPosition();


				// Roll per step follows the time scale: exactly 0.2 gives 20 degrees, below 0.3
				// gives 40*scale (0.25 gives 10), otherwise 30.
				if(CameraController.instance.smoothFollow_TimeScale==0.2f)
				   transform.localEulerAngles+=new Vector3(0.0f,0.0f,20.0f);
				else if(CameraController.instance.smoothFollow_TimeScale<0.3f)
					transform.localEulerAngles+=new Vector3(0.0f,0.0f,40*CameraController.instance.smoothFollow_TimeScale);
				else
					transform.localEulerAngles+=new Vector3(0.0f,0.0f,30.0f);
			}
		}
	}

	//Arrow 的checkPosition方法，行为，隔一段路程break掉一支箭。
	//新增在金牌模式下不在屏幕不回收箭的处理
	public override void checkPosition()
	{
		if (GameController.instance.flag_goldLevel) 
		{
			// Non-balloon gold rounds let the arrow go 50 units past the gold endpoint; balloon
			// rounds allow only 3.5.
			if (GameDate.bonusType != GameDate.BonusType.Ballon) 
			{
				//回收在金牌关下，没有航行到终点就消失的箭
				if (boxClid.isTrigger) 
				{
					boxClid.isTrigger = false;
				}
				if (transform.position.z >= GameController.instance.flag_endPointGoldLevel + 50) 
				{
					Debug.Log ("the arrow goes too far away!");
					isAlive = false;
					// Deactivating the object also stops its FixedUpdate calls.
					this.gameObject.active = false;

					if (GameController.instance.flag_goldLevel)
						PlayerAnimationCtroller.instance.hideTeXiao ();
					
					CameraController.instance.bool_LookbahuanModel = true;

					// Arrows that entered a balloon are not counted as misses.
					if (flag_enterBalloon == false) 
					{
						CameraController.instance.missed_ArrowCount += 1;
						UIController.instance.showMiss ();
					}
				}
			}

			//气球结束后，让箭消失
			else 
			{
				if (transform.position.z >= GameController.instance.flag_endPointGoldLevel + 3.5f) 
				{
					isAlive = false;
					this.gameObject.active = false;

					if (GameController.instance.flag_goldLevel)
						PlayerAnimationCtroller.instance.hideTeXiao ();

					CameraController.instance.bool_LookbahuanModel = true;

					if (flag_enterBalloon == false) 
					{
						CameraController.instance.missed_ArrowCount += 1;
						UIController.instance.showMiss ();
					}
				}
			}


			//控制金牌模式下的flag      气球模式没有放置过程
			if(GameController.instance.flag_goldLevel==false)
			{
				if (transform.position.z >= GameController.instance.flag_endPointGoldLevel) {
					PlayerAnimationCtroller.instance.hideTeXiao ();
				}
			}
           
        } 
		else
		{
			//在正常模式下，【1、飞过靶飞出去，箭不显示； 】
			if (transform.position.z >= GameController.instance.currentLevel_BahuanModel.transform.position.z + 3.5f) 
			{
				// In normal mode, passing 3.5 units beyond the target model's z counts as a miss
				// and removes the arrow.
				isAlive = false;
				this.gameObject.active = false;
				PlayerAnimationCtroller.instance.hideTeXiao ();
				CameraController.instance.bool_LookbahuanModel = true;

				//本来是在网络金币界面播放了Miss动画，后来更改， 修改为，飞的太远，射击失败miss，
				CameraController.instance.missed_ArrowCount++;
				UIController.instance.showMiss ();

				// In challenge mode, a miss on the opponent's turn raises the camera's
				// flag_enemyCanInit.
				if (GameController.instance.flag_challengeModeOn == true && ChallengeModeController.instance.playerTurn == false) {
					CameraController.instance.flag_enemyCanInit = true;
				}
			}
		}
	}




	/// <summary>
	/// Unlike the base version, the arrow stays visible: removing the Rigidbody and collider
	/// freezes it where it stopped.
	/// </summary>
	public override void hide()
	{
		isAlive = false;
		Destroy (rig);
		Destroy (boxC);

		// Depends on child order: child 2 must carry a TrailRenderer, and child 3 is the object
		// switched off.
		transform.GetChild (2).GetComponent<TrailRenderer> ().enabled = false;
		transform.GetChild (3).gameObject.SetActive (false);

		PlayerAnimationCtroller.instance.hideTeXiao ();
		CameraController.instance.bool_LookbahuanModel = true;
	}

    public void ShowBleedingEffect()
    {
        bleedPos = bleedPosObj.transform.position;
        // Blood spawns only in gold rounds whose bonus is neither PaperStag nor Ballon; parenting
        // makes it travel with the arrow.
        if (gameCtrl.flag_goldLevel && GameDate.bonusType != GameDate.BonusType.PaperStag && GameDate.bonusType != GameDate.BonusType.Ballon)//在金牌模式下射击动物
        {
            GameObject go = Instantiate(bleedPrefab, bleedPos, Quaternion.identity) as GameObject;
            go.transform.parent = bleedPosObj.transform;
        }
    }


	void OnTriggerEnter(Collider other)
	{
		// The isAlive check stops a second report after hide; the collider name must be exactly
		// "Ground".
		if (isAlive && other.transform.name.CompareTo("Ground") == 0) 
		{
			hide ();

			UIController.instance.showMiss ();

			if(GameController.instance.isGravityOn)
			{
				UIController.instance.showBuyBowDialoge();
			}
		}
	}






	public  void bowGravityRange()
	{
		// The start pitch and z come from the player's currentArrow, not from this transform, and
		// are captured on the first call only.
		if (hasAnimEnter == false) 
		{
			countTime=0;
			hasAnimEnter=true;

			angelX=PlayerAnimationCtroller.instance.currentArrow.transform.eulerAngles.x;
			deltaZpos= PlayerAnimationCtroller.instance.currentArrow.transform.position.z;
			Debug.Log(angelX);
		}


		//本方法控制子弹从出引开始到进入排回收桶之间的运动
		//保证命中目标全部掉在排的回收桶
		if (this.transform.position.y >= 0) {
			// An x angle above 300 is nose-up. The pitch then mirrors across the path: with angelX
			// 340 it goes from 340 to 360 at the midpoint and to 380 (20 down) at moveDistance.
			if(angelX>300)
			{
				//设置方向
				transform.eulerAngles=new Vector3(angelX+(360-angelX)*2*(transform.position.z-deltaZpos)/((moveDistance-deltaZpos)),
					transform.eulerAngles.y,transform.eulerAngles.z);


				// Here moveDistance serves as an absolute target z; for a start z of 0 and a
				// moveDistance of 20, the midpoint is 10.
				float midPoint=deltaZpos+(moveDistance-deltaZpos)/2;

				if(remberOnce==false)
				{
					if(transform.position.z>= midPoint)
					{
						deltaYCache=transform.position.y;
						remberOnce=true;
					}
				}

				if(remberOnce)
				{
					// Past the midpoint, y falls linearly from the cached height. The centre
					// reaches extents.z*sin(descent) when z is extents.z*cos(descent) short of
					// moveDistance, which puts the arrow's tip at y = 0 on moveDistance.
					transform.position=new Vector3(transform.position.x,
					                               deltaYCache-
					                               (deltaYCache-this.GetComponent<Renderer>().bounds.extents.z*
					 Mathf.Sin(Mathf.Deg2Rad*(360-angelX)))*
					                               (transform.position.z-midPoint)/
					                               (moveDistance-midPoint-this.GetComponent<Renderer>().bounds.extents.z*
					 Mathf.Cos(Mathf.Deg2Rad*(360-angelX))),
					                               transform.position.z);
					Debug.Log(transform.position.y);
				}

			}
			else
			 transform.eulerAngles+=new Vector3(0.1f,0.0f,0.0f);

		}

		// The camera follows on every call, whatever the height.
		CameraController.instance.gravityFollowArrow ();
	}



	//{g,angle,z,y,s,temVelocityX,temVelocityY,c z 含义不变，
	//t1 抛物线第一个点的飞行时间
	//t2 抛物线 第二个点的飞行时间
	public float calculateVelocity()
	{
		// Only pitches from 340 to 360 (up to 20 degrees nose-up) are solved.
		if (transform.eulerAngles.x >=340) {
			g = 9.81f;
			angle = 360-transform.eulerAngles.x;//弓箭和水平线的夹角
			z = transform.position.z; //Z轴位置不变
			float y = transform.position.y;

			float temVX2_coef = 2 * Mathf.Sin (Mathf.Deg2Rad * angle) * Mathf.Cos (Mathf.Deg2Rad * angle) / g;
			float temVX_coef= Mathf.Cos(Mathf.Deg2Rad*angle) * Mathf.Sqrt (2 * Mathf.Abs(y) / g);
			c = z-20;

			// Takes the positive root of a*v^2 + b*v + c = 0, with a = 2*sin*cos/g, b =
			// cos*sqrt(2|y|/g) and c = z - 20.
			float temVelX = (-1 * temVX_coef + Mathf.Sqrt (temVX_coef * temVX_coef - 4 * temVX2_coef * c)) / (2 * temVX2_coef);
			temVelocity = temVelX;
			GetComponent<Rigidbody>().useGravity = true;
			return temVelocity;
		} else {
			angle=transform.eulerAngles.x;
			temVelocity=0;
			return temVelocity;
		}
	}

	public void finalController()
	{
		if (transform.eulerAngles.x>300) {
			g = 9.81f;
			angle = 360-transform.eulerAngles.x;//弓箭和水平线的夹角
			z = transform.position.z; //Z轴位置不变
			float y = transform.position.y;

			s=moveDistance;



			// Launch speed that lands s further on at height zero from height y. With y = 0 and 45
			// degrees, v^2 = s*g, so s = 20 gives about 14.0.
			temVelocity= s*g*Mathf.Sqrt(1/(2*(y*g*Mathf.Cos(Mathf.Deg2Rad*angle)*Mathf.Cos(Mathf.Deg2Rad*angle)
				+Mathf.Sin(Mathf.Deg2Rad*angle)*Mathf.Cos(Mathf.Deg2Rad*angle)*s*g)));


			// Time to the apex; h_pasheng is the rise and t2 the fall from the apex to the ground.
			// Continuing the example: t1 ≈ 1.01, h ≈ 5.0, t2 ≈ 1.01.
			t1=temVelocity*Mathf.Sin(Mathf.Deg2Rad*angle)/g;


			h_pasheng=t1*t1*g/2;
			t2=Mathf.Sqrt((y+h_pasheng)*2/g);
			Vy_lastFrame=g*t2;

			// Descent angle at landing in degrees; in the 45-degree example both speed components
			// are about 9.9, which gives 45.
			lastFrameAngle=Mathf.Rad2Deg*Mathf.Atan(Vy_lastFrame/(temVelocity*Mathf.Cos(Mathf.Deg2Rad*angle)));

		} else {
			angle=transform.eulerAngles.x;
			// A zero speed makes FixedUpdate use the fixed nudges instead of the arc.
			temVelocity=0;
		}
	}

    public void GravityCamerafollow()
    {
        CameraController.instance.gravityFollowArrow();
    }

}
