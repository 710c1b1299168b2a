/*
 * Holds a scene-wide handle to the trail and mist effects, set in Awake. Arrow.Start calls
 * ChangeMat to apply the texiaoMats entry at index GameDate.daoju_TexiaoEquipped to the trail;
 * hide moves the mist and reset re-enables the trail.
 */
using UnityEngine;
using DG.Tweening;

public class ArrowEffectControl : MonoBehaviour {

    public static ArrowEffectControl instance;

    float _EmissionRate;
    ParticleSystem _ps;
    float _startSpeed;
    bool flag_hideEffect;

    TrailRenderer trail;

    public Material[] texiaoMats;

    ParticleSystem mist;
    bool flag_startMove = false;

	// Use this for initialization
	void Awake () {
        instance = this;

        trail = transform.Find("Trail").GetComponent<TrailRenderer>();

        mist = transform.Find("mist_clouds").GetComponent<ParticleSystem>();
	}


    void Start()
    {

	}

    public void hide()
    {
        mist.transform.localPosition = new Vector3(0, 0, .6f);
    }

    public void reset()
    {
        trail.enabled = true;
    }

    public void ChangeMat()
    {
        trail.material = texiaoMats[GameDate.daoju_TexiaoEquipped];
    }
}
