using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using static PlayBuild;

// The prefabs the play scenes instantiate (SCENES.md §5): boards, player models, arrows, balloons,
// animals, the bird flock and the blood effect. Each is registered under a player-side path and
// fetched with Host.Prefab by the scene builder. Roots are built inactive so nothing wakes in the template.
public static class PlayPrefabs
{
	public const string BoardStatic = "Play/Bahuan";
	public const string BoardMoving = "Play/BahuanMove";
	public const string PlayerPrefix = "Play/Player";       // + 0..1
	public const string ArrowPrefix = "Play/Arrow";         // + 0..7
	public const string BalloonPrefix = "Play/Balloon";     // + 0..8
	public const string PaperStag = "Play/PaperStag";
	public const string RealStag = "Play/RealStag";
	public const string AlbinoStag = "Play/AlbinoStag";
	public const string WalkingBear = "Play/WalkingBear";
	public const string WalkingCheetah = "Play/WalkingCheetah";
	public const string FirstWalkingCheetah = "Play/FirstWalkingCheetah";
	public const string AttackingBear = "Play/AttackingBear";
	public const string SecondAttackingBear = "Play/SecondAttackingBear";
	public const string BirdMove = "Play/BirdMove";
	public const string Bleed = "Play/Bleed";

	// The sight, in player-local coordinates (SCENES.md §8.3).
	public static readonly Vector3 SignLocal = new Vector3(0.17f, 1.61874f, 0.6f);

	public static void Register()
	{
		Host.RegisterPrefab(BoardStatic, () => Board("Bahuan", false));
		Host.RegisterPrefab(BoardMoving, () => Board("BahuanMove", true));
		for (int i = 0; i < 2; i++)
		{
			int role = i;
			Host.RegisterPrefab(PlayerPrefix + role, () => Player(role));
		}
		Host.RegisterPrefab(Bleed, () => Node("Bleed", null, Vector3.zero, false));
		for (int i = 0; i < 8; i++)
		{
			int n = i;
			Host.RegisterPrefab(ArrowPrefix + n, () => Arrow(n));
		}
		for (int i = 0; i < 9; i++)
		{
			int n = i;
			Host.RegisterPrefab(BalloonPrefix + n, () => Balloon(n));
		}
		Host.RegisterPrefab(PaperStag, PaperStagPrefab);
		Host.RegisterPrefab(RealStag, () => Stag("RealStag", false));
		Host.RegisterPrefab(AlbinoStag, () => Stag("AlbinoStag", true));
		Host.RegisterPrefab(WalkingBear, WalkingBearPrefab);
		Host.RegisterPrefab(WalkingCheetah, () => Cheetah("WalkingCheetah"));
		Host.RegisterPrefab(FirstWalkingCheetah, () => Cheetah("FirstWalkingCheetah"));
		Host.RegisterPrefab(AttackingBear, () => AttackingBearPrefab("AttackingBear"));
		Host.RegisterPrefab(SecondAttackingBear, () => AttackingBearPrefab("SecondAttackingBear"));
		Host.RegisterPrefab(BirdMove, () => Node("BirdMove", null, Vector3.zero, false));
	}

	// §5.1: root with Animation Bahuan_Move (loop); children bahuanban (solid, BahuanTriggerJudge),
	// Sphere_center (Renderer at the rings' centre) and Trigger (thin trigger in front, for the aim ray).
	static GameObject Board(string name, bool moving)
	{
		GameObject root = Node(name, null, Vector3.zero, false);
		Animation anim = root.AddComponent<Animation>();
		AnimationClip move = Clip(anim, "Bahuan_Move", 4f, WrapMode.Loop);
		if (moving)
		{
			// the board's parts go sideways back and forth, 1 u either way; the root keeps the level's position
			foreach (string part in new[] { "bahuanban", "Sphere_center", "Trigger" })
				move.SetCurve(part, typeof(Transform), "localPosition.x",
					new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(1f, 1f), new Keyframe(3f, -1f), new Keyframe(4f, 0f)));
		}
		anim.clip = move;
		anim.playAutomatically = true;

		GameObject ban = Node("bahuanban", root, new Vector3(0f, 0f, 0.05f));
		Box(ban, new Vector3(1.3f, 1.3f, 0.1f), Vector3.zero, false);
		ban.AddComponent<BahuanTriggerJudge>();

		GameObject center = Node("Sphere_center", root, Vector3.zero);
		Renderer r = center.AddComponent<Renderer>();
		r.localBounds = new Bounds(Vector3.zero, new Vector3(0.05f, 0.05f, 0.05f));

		// spans z -0.03..-0.01 in front of the board face at z 0; bahuanban spans 0..0.1
		GameObject trigger = Node("Trigger", root, new Vector3(0f, 0f, -0.02f));
		Box(trigger, new Vector3(1.3f, 1.3f, 0.02f), Vector3.zero, true);
		return root;
	}

	// §5.2: Animation (shejianposs, huxi, lagong, shejian) with events, PlayerAnimationEvent, FrameEvent;
	// Root_M/gong/gong1..6/sign and Root_M/jian/jian1..8 (ArrowModelShow). No colliders.
	static GameObject Player(int role)
	{
		GameObject root = Node("Player" + role, null, Vector3.zero, false);
		Animation anim = root.AddComponent<Animation>();
		Clip(anim, "shejianposs", 2f, WrapMode.Default, 1.0f, "ChallengeScoreModeShowArrow", 1.98f, "OnShejianPossFinished");
		Clip(anim, "huxi", 2f, WrapMode.Loop);
		// short, so that a typed draw (one frame per `drag`) completes in about five drags
		Clip(anim, "lagong", 0.2f, WrapMode.Once, 0.19f, "lagongEventPlayOver");
		Clip(anim, "shejian", 0.5f, WrapMode.ClampForever);
		root.AddComponent<PlayerAnimationEvent>();
		root.AddComponent<FrameEvent>();

		GameObject rootM = Node("Root_M", root);
		GameObject gong = Node("gong", rootM);
		for (int i = 1; i <= 6; i++)
		{
			GameObject bow = Node("gong" + i, gong);
			Node("sign", bow, SignLocal);
		}
		GameObject jian = Node("jian", rootM);
		for (int i = 1; i <= 8; i++)
		{
			GameObject a = Node("jian" + i, jian);
			a.AddComponent<ArrowModelShow>();
		}
		Node("gongxian", root);
		Node("shengzi", root);
		return root;
	}

	// §5.3: Arrow, Rigidbody (no gravity), solid BoxCollider 0.05x0.05x0.8, Renderer, tag Arrow; children
	// [0] BleedingPos, [1] model, [2] trail (TrailRenderer), [3] effect (ArrowEffectControl).
	static GameObject Arrow(int n)
	{
		GameObject root = Node("Arrow" + n, null, Vector3.zero, false);
		root.tag = "Arrow";
		Rigidbody rb = root.AddComponent<Rigidbody>();
		rb.useGravity = false;
		rb.isKinematic = false;
		Box(root, new Vector3(0.05f, 0.05f, 0.8f), Vector3.zero, false);
		Renderer r = root.AddComponent<Renderer>();
		r.localBounds = new Bounds(Vector3.zero, new Vector3(0.05f, 0.05f, 0.8f));

		Node("BleedingPos", root, new Vector3(0f, 0f, 0.3f));
		Node("model", root);
		GameObject trail = Node("trail", root);
		trail.AddComponent<TrailRenderer>();
		GameObject effect = Node("effect", root);
		GameObject t = Node("Trail", effect);
		t.AddComponent<TrailRenderer>();
		GameObject mist = Node("mist_clouds", effect);
		mist.AddComponent<ParticleSystem>();
		ArrowEffectControl fx = Host.Add<ArrowEffectControl>(effect);
		Material[] mats = new Material[9];
		for (int i = 0; i < mats.Length; i++)
			mats[i] = new Material((Shader)null);
		fx.texiaoMats = mats;

		global::Arrow arrow = Host.Add<global::Arrow>(root, "bleedPrefab", "rayOrigin");
		arrow.bleedPrefab = Host.Prefab(Bleed);
		arrow.rayOrigin = root.transform;
		return root;
	}

	// §5.4: Balloon (type by index: 3 red, 3 yellow, 3 blue) with a trigger collider about 0.5 across.
	static GameObject Balloon(int n)
	{
		GameObject root = Node("Balloon" + n, null, Vector3.zero, false);
		SphereCollider s = root.AddComponent<SphereCollider>();
		s.radius = 0.25f;
		s.isTrigger = true;
		global::Balloon b = root.AddComponent<global::Balloon>();
		b.ballType = (BallType)(n % 3);
		b.MultipleX = 1f;
		b.MultipleY = 1f;
		return root;
	}

	// §5.5: plain root; child board with OnPaperAnimalCollision and a solid box 1.2 x 1.2 at height 0.5-1.7.
	static GameObject PaperStagPrefab()
	{
		GameObject root = Node("PaperStag", null, Vector3.zero, false);
		GameObject board = Node("PaperStagBoard", root, new Vector3(0f, 1.1f, 0f));
		Box(board, new Vector3(1.2f, 1.2f, 0.1f), Vector3.zero, false);
		board.AddComponent<OnPaperAnimalCollision>();
		return root;
	}

	// A hit part: trigger box, OnRealAnimalCollision, tag.
	static void Part(GameObject animal, string name, string tag, Vector3 pos, Vector3 size)
	{
		GameObject p = Node(name, animal, pos);
		p.tag = tag;
		Box(p, size, Vector3.zero, true);
		p.AddComponent<OnRealAnimalCollision>();
	}

	// head, neck and body of a four-legged animal; parts do not overlap and stay above the ground
	static void StagParts(GameObject root)
	{
		Part(root, "Body", "AnimalBody", new Vector3(0f, 1.05f, 0f), new Vector3(0.7f, 0.5f, 1.4f));
		Part(root, "Neck", "AnimalNeck1", new Vector3(0f, 1.5f, 0.6f), new Vector3(0.6f, 0.3f, 0.6f));
		Part(root, "Head", "AnimalHead", new Vector3(0f, 1.85f, 0.9f), new Vector3(0.6f, 0.3f, 0.6f));
	}

	// §5.6 stags: Animator Walking (loop) / Eating or Jumping / Dead.
	static GameObject Stag(string name, bool albino)
	{
		GameObject root = Node(name, null, Vector3.zero, false);
		Animator an = root.AddComponent<Animator>();
		if (albino)
		{
			PlayAnimals.StagStates(an, "Jumping", "IsJumping", 1f);
			root.AddComponent<AlbinoStagAnimation>();
		}
		else
		{
			PlayAnimals.StagStates(an, "Eating", "IsEating", 3f);
			root.AddComponent<RealStagAnimation>();
		}
		StagParts(root);
		return root;
	}

	// An animal that walks 30 u sideways and back on its path, forever; its script restarts the path.
	static GameObject Walker(string name, string walkState, float duration)
	{
		GameObject root = Node(name, null, Vector3.zero, false);
		PlayAnimals.WalkerStates(root.AddComponent<Animator>(), walkState);
		DOTweenPath path = root.AddComponent<DOTweenPath>();
		path.wayPoints = new List<Vector3> { new Vector3(30f, 0f, 0f) };
		path.isRelative = true;
		path.duration = duration;
		path.loops = -1;
		path.loopType = LoopType.Yoyo;
		path.orientType = OrientType.ToPath;
		path.autoPlay = false;
		return root;
	}

	static GameObject WalkingBearPrefab()
	{
		GameObject root = Walker("WalkingBear", "Walking", 15f);
		root.AddComponent<WalkingBearAnimation>();
		Part(root, "Body", "AnimalBody", new Vector3(0f, 0.8f, 0f), new Vector3(0.9f, 0.8f, 1.6f));
		Part(root, "Head", "AnimalHead", new Vector3(0f, 1.1f, 1.2f), new Vector3(0.6f, 0.5f, 0.6f));
		return root;
	}

	static GameObject Cheetah(string name)
	{
		GameObject root = Walker(name, "Running", 8f);
		root.AddComponent<WalkingCheetahAnimation>();
		Part(root, "Body", "WalkingCheetah", new Vector3(0f, 0.3f, 0f), new Vector3(0.6f, 0.5f, 1.4f));
		Part(root, "Head", "WalkingCheetah", new Vector3(0f, 0.65f, 1.05f), new Vector3(0.6f, 0.3f, 0.6f));
		return root;
	}

	// Walks from its spawn point to just in front of the archer, then attacks (onComplete).
	static GameObject AttackingBearPrefab(string name)
	{
		GameObject root = Node(name, null, Vector3.zero, false);
		Animator an = root.AddComponent<Animator>();
		PlayAnimals.AttackerStates(an);
		DOTweenPath path = root.AddComponent<DOTweenPath>();
		path.wayPoints = new List<Vector3> { new Vector3(0f, 0f, -7f) };
		path.isRelative = false;
		path.duration = 12f;
		path.loops = 1;
		path.orientType = OrientType.ToPath;
		path.autoPlay = true;
		path.onCompleteMethod = "OnAttackingBearArriving";
		root.AddComponent<AttackingBearAnimation>();
		Part(root, "Body", "AttackingBear", new Vector3(0f, 0.9f, 0f), new Vector3(1.0f, 1.0f, 1.0f));
		Part(root, "Head", "AttackingBear", new Vector3(0f, 1.5f, 0.85f), new Vector3(0.6f, 0.5f, 0.6f));
		return root;
	}
}
