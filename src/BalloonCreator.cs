/*
 * Lays out nine balloon prefabs in one of three patterns (a ring, an X or a 3×3 grid) under
 * balloonStorage, and spawns a hit effect on request. reset must run first: it builds the two
 * curves that bend the ring's sides and fills order, whose entries pick which prefab goes in each
 * slot. createBalloon picks the pattern, fixes the start point and hands it to one or two
 * builders. Each pattern uses order[0] to order[8] once.
 */
using DG.Tweening;
using UnityEngine;


public class BalloonCreator : MonoBehaviour
{
    /// <summary>
    /// Set by reset, not by Awake, so it is null until reset has run.
    /// </summary>
    public static BalloonCreator instance;
    public Transform balloonStorage;
    public GameObject[] balloonPerfab;
    public GameObject balloonHitEffect;

    private const int goldTypeCount = 3;

    public const int Type_Oshape = 0;
    public const int Type_Xshape = 1;
    public const int Type_Tianshape = 2;


    /// <summary>
    /// Entries are used as indexes into balloonPerfab, one per balloon slot.
    /// </summary>
    private int[] order = null;

    private AnimationCurve curve_Oshape;
    private AnimationCurve curve_OppsiteOshape;

    /// <summary>
    /// Serves both as the time span of curve_Oshape and as the last loop index of the ring builder.
    /// </summary>
    private int curve_OCount = 5;
    private int curve_OppsiteOCount = 5;
    private int curve_XCount = 4;
    private int curve_OppsiteXCount = 4;
    private int curve_tianCount = 9;
    
    /// <summary>
    /// Must run before createBalloon: with order still null, the first order[...] lookup throws.
    /// </summary>
    public void reset()
    {
        instance = this;
		#region 构造曲线
		Keyframe[] list = new Keyframe[5];
        list[0] = new Keyframe(0, 0);
        // Only the end keys get a slope; the middle keys keep the default flat tangents.
        list[0].outTangent = 1;
        // Keys sit at times 0, 1.25, 2.5, 3.75 and 5 with values 0, 2, 4, 2, 0, so the curve
        // bulges out in the middle and returns to 0 at both ends.
        list[1] = new Keyframe(0.25f * curve_OCount, 2);
        list[2] = new Keyframe(0.5f * curve_OCount, 4);
        list[3] = new Keyframe(0.75f * curve_OCount, 2);
        list[4] = new Keyframe(curve_OCount, 0);
        list[4].inTangent = -1;

        curve_Oshape = new AnimationCurve(list);


        Keyframe[] list2 = new Keyframe[5];
        list2[0] = new Keyframe(0, 0);
        list2[0].outTangent = 1;
        // Mirror of the first curve, with negated values so this side bulges toward negative x.
        list2[1] = new Keyframe(0.25f * curve_OppsiteOCount, -2);
        list2[2] = new Keyframe(0.5f * curve_OppsiteOCount, -4);
        list2[3] = new Keyframe(0.75f * curve_OppsiteOCount, -2);
        list2[4] = new Keyframe(curve_OppsiteOCount, 0);
        list2[4].inTangent = -1;

        curve_OppsiteOshape = new AnimationCurve(list2);
		#endregion


		order = MathUtil.getRandomNums(0,9, 9);
    }

    public void destroyAllBalloon()
    {
        // Children are collected before any are destroyed, so the indexes stay valid while the
        // loop reads them.
        GameObject[] gameObjs = new GameObject[transform.GetChildCount()];
        if (gameObjs.Length == 0)
        {
            return;
        }

        for (int i = 0; i < gameObjs.Length; i++)
        {
            gameObjs[i] = transform.GetChild(i).gameObject;
        }

        for (int i = 0; i < gameObjs.Length; i++)
        {
            GameObject.Destroy(gameObjs[i]);
        }
    }


    //生成对应图案
    public void createBalloon(int type, Vector3 startPos)
    {
        // Only startPos.z is kept; each case replaces x and y. An unknown type spawns nothing.
        switch (type)
        {
            case Type_Oshape:
                startPos = new Vector3(0, 3.5f, startPos.z);
                creat_Oshape(curve_Oshape, curve_OCount, startPos);
                creatOppsite_Oshape(curve_OppsiteOshape, curve_OppsiteOCount, startPos);
                break;
            case Type_Xshape:
                // The X's arm runs from x = -1.4 to +1.4 in steps of 0.7.
                startPos = new Vector3(-1.4f, 3.5f, startPos.z);//-0.7*2=-1.4
                creat_Xshape(curve_XCount, startPos);
                creatOppsite_Xshape(curve_OppsiteXCount, startPos);
                break;
            case Type_Tianshape:
                startPos = new Vector3(-1, 3.5f, startPos.z);
                creat_Tianshape(curve_tianCount, startPos);
                break;
            default:
                break;
        }
    }

    //生成  ○形
    private void creat_Oshape(AnimationCurve curve, int count, Vector3 startPos)
    {
        GameObject obj = GameObject.Instantiate<GameObject>(balloonPerfab[order[0]]);
        obj.transform.parent = balloonStorage;
        // An extra centre balloon at x = 0 and y = 3.5 - 1.2 = 2.3, just below the skipped i = 2
        // row at 2.5.
        obj.transform.localPosition = new Vector3(curve.Evaluate(0) * 0.5f,  startPos.y - 1.2f, startPos.z);
        
        for (int i = 0; i < count + 1; i++)
        {
            // With count 5, rows i = 0,1,3,4,5 take order[1..5], so this side uses order[0..5].
            if (i != 2)
            {
                GameObject obj2;
                int orderIndex = 0;
                if (i == 0)
                {
                    orderIndex = 1;
                }
                else if (i == 1)
                {
                    orderIndex = 2;
                }
                else if (i == 3)
                {
                    orderIndex = 3;
                }
                else if (i == 4)
                {
                    orderIndex = 4;
                }else if (i == 5)
                {
                    orderIndex = 5;
                }
                obj2 = GameObject.Instantiate<GameObject>(balloonPerfab[order[orderIndex]]);
                obj2.transform.parent = balloonStorage;
                // x is half the curve value and each row drops by 0.5, so y runs from 3.5 down to
                // 1.0.
                obj2.transform.localPosition = new Vector3(curve.Evaluate(i) * 0.5f,  startPos.y - i * 0.5f, startPos.z);
            }
        }
    }
    //生成 另一边 ○形
    private void creatOppsite_Oshape(AnimationCurve curve, int count, Vector3 startPos)
    {
        for (int i = 0; i < count + 1; i++)
        {
            // Rows 0 and count lie at x = 0 and were already placed by creat_Oshape. Skipping them
            // and row 2 leaves rows 1, 3 and 4 for order[6..8].
            if (i != 0&&i!=2 && i!= count)
            {

                GameObject obj2;
                int orderIndex = 0;
                if (i == 1)
                {
                    orderIndex = 6;
                }
                else if (i == 3)
                {
                    orderIndex = 7;
                }
                else if (i == 4)
                {
                    orderIndex = 8;
                }
                obj2 = GameObject.Instantiate<GameObject>(balloonPerfab[order[orderIndex]]);
                obj2.transform.parent = balloonStorage;
                obj2.transform.localPosition = new Vector3(curve.Evaluate(i) * 0.5f,  startPos.y - i * 0.5f, startPos.z);

            }
        }
    }
    //生成 X形状
    private void creat_Xshape(int count, Vector3 startPos)
    {
        for (int i = 0; i < count + 1; i++)
        {
            GameObject obj = GameObject.Instantiate<GameObject>(balloonPerfab[order[i]]);
            obj.transform.parent = balloonStorage;
            // With count 4 this gives x = -1.4, -0.7, 0, 0.7, 1.4 while y falls from 3.5 to 1.5.
            obj.transform.localPosition = new Vector3(startPos.x + 0.7f * i,  startPos.y - i * 0.5f, startPos.z);
        }
    }
    //创建另一边的 X形状
    private void creatOppsite_Xshape(int count, Vector3 startPos)
    {
        for (int i = 0; i < count + 1; i++)
        {
            // Row 2 mirrors to x = 0, the centre the first arm already holds.
            if (i != 2)
            {
                GameObject obj;
                int orderIndex = 0;
                if (i == 0)
                {
                    orderIndex = 5;
                }
                else if (i == 1)
                {
                    orderIndex = 6;
                }
                else if (i == 3)
                {
                    orderIndex = 7;
                }
                else if (i == 4)
                {
                    orderIndex = 8;
                }
                obj = GameObject.Instantiate<GameObject>(balloonPerfab[order[orderIndex]]);
                obj.transform.parent = balloonStorage;
                // Negating x mirrors the first arm, so this one runs from 1.4 down to -1.4.
                obj.transform.localPosition = new Vector3(-(startPos.x + 0.7f * i),  startPos.y - i * 0.5f, startPos.z);
            }
        }
    }

    //创建 天形状
    private void creat_Tianshape(int count, Vector3 startPos)
    {

        // With count 9, i / 3 picks the row and i % 3 the column. Columns sit at x = -1, 0, 1 and
        // rows at y = 3.5, 2.5, 1.5.
        for (int i = 0; i < count; i++)
        {
            GameObject obj = GameObject.Instantiate<GameObject>(balloonPerfab[order[i]]);
            obj.transform.parent = balloonStorage;
            if (i <= 2)
            {
                obj.transform.localPosition = new Vector3(startPos.x + i, startPos.y,  startPos.z);
            }
            else if (i <= 5)
            {
                obj.transform.localPosition = new Vector3(startPos.x + (i - 3), startPos.y - 1,  startPos.z);
            }
            else
            {
                obj.transform.localPosition = new Vector3(startPos.x + (i - 6), startPos.y - 2,  startPos.z);
            }
        }
    }

    public void InitHitEffect(Transform target)
    {
        // Placed at the target's world position and not parented to anything.
        GameObject.Instantiate<GameObject>(balloonHitEffect, target.position, Quaternion.identity);
    }


}
