/*
 * Spawns the target animals for a round and keeps every spawned object in existingAnimals, so the
 * next spawn call can destroy the previous ones first. Each Creat method clears old animals, moves
 * its base positions along z by a per-scene amount taken from GameDate.showWhichScene, spawns a
 * count that depends on the scene and adds to the matching GameDate counter. Walking animals come
 * from coroutines and start their DOTweenPath movement as they spawn. Attacking bears come one at
 * a time and alternate between two prefabs and two positions.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TargetCreator : MonoBehaviour {

    public static TargetCreator instance;

    public GameObject paperStag;
    public GameObject realStag;
    public GameObject albinoStag;
    public GameObject walkingBear;
    public GameObject walkingCheetah;
    public GameObject firstWalkingCheetah;
    public GameObject attackingBear;
    public GameObject secondAttackingBear;

    [HideInInspector]
    public List<GameObject> existingAnimals;

    //         入侵标靶最多6个， 最少3个; 
    //             冻层标靶 6 ;

    //卡纸鹿的坐标// 
    Vector3[] paperStagPosArray = { new Vector3(0, 0, 20), new Vector3(2.5f,0,23), new Vector3(-5.5f,0,26), new Vector3(5.5f, 0 , 29), new Vector3(-8.5f, 0, 32), new Vector3 (8.5f , 0, 35) };
    /// <summary>
    /// These are working copies: the base arrays never change, and each spawn call rewrites the
    /// copies with the scene's z offset.
    /// </summary>
    Vector3[] paperStagPosArrayNew = new Vector3[6];

    //好鹿坐标// 
    Vector3[] realStagPosArray = { new Vector3(0, 0, 10), new Vector3(-11.5f,0,8), new Vector3(-6f,0,6), new Vector3(3, 0 , 12), new Vector3(8.5f, 0, 14), new Vector3 (13.5f , 0, 16) };
    Vector3[] realStagPosArrayNew = new Vector3[6];

    //白鹿坐标// 
    Vector3[] albinoStagPosArray = { new Vector3(11.5f,0,21), new Vector3(0,0,23), new Vector3(-6.5f,0,25), new Vector3(-13.5f, 0 , 22), new Vector3(4.5f, 0, 24), new Vector3 (15.5f , 0, 26) };
    Vector3[] albinoStagPosArrayNew = new Vector3[6];

    //走路笨熊坐标 //
    Vector3[] walkingBearPosArray = { new Vector3(-13f, 0, 18), new Vector3(-2, 0, 25), new Vector3(-15f,0,36), new Vector3(0, 0 , 43) };
    Vector3[] walkingBearPosArrayNew = new Vector3[4];

    //走路猎豹坐标 //
    Vector3[] walkingCheetahPosArray = { new Vector3(-4.6f, 0.7f,10), new Vector3(-22, 0.7f, 17), new Vector3(-22,0.7f ,24), new Vector3(-22, 0.7f, 31)};
    Vector3[] walkingCheetahPosArrayNew = new Vector3[4];

    //乱跑熊坐标 //
    Vector3 attackingBearPos1 = new Vector3(9, 0, 12) ;
    Vector3 attackingBearPos2 = new Vector3(-9, 0, 12);





	// Use this for initialization
	void Awake () 
    {
        instance = this;
        existingAnimals = new List<GameObject>();
	}

    /// <summary>
    ///  清除上个关卡还没删除的动物（应对被穿越、关卡太难放不下的情况）
    /// </summary>
    public void ClearExistingAnimals()
    {
        if (existingAnimals.Count == 0)
        {
            Debug.Log("no animals need to be cleared");
            return;
        }
        // Destroyed objects are not removed from the list, so it keeps growing. The null check
        // skips entries Unity has already destroyed, because == null is true for them.
        foreach (GameObject go in existingAnimals)
        {
            if (go != null)
            {
                Destroy(go);
            }
        }
    }

    public void CreatPaperStag()
    {
        ClearExistingAnimals();
        GameDate.paperStagNum = 0;     
        for (int i = 0 ; i < 6 ; i ++)
        {
            // Scene 1 moves every position 4 units further along z; for example, (0,0,20) becomes
            // (0,0,24).
            paperStagPosArrayNew[i] = paperStagPosArray[i] + new Vector3(0, 0, GameDate.showWhichScene * 4);

        }

        //  生成的个数为场景编码+3  例如冰川场景则为生成 1+3=4个
        for (int i = 0; i < GameDate.showWhichScene + 3; i++)
        {
            // showWhichScene must be from 0 to 3. Scene 3 spawns six, using every position, and a
            // higher value would index past the array.
            GameObject obj = Instantiate(paperStag, paperStagPosArrayNew[i], Quaternion.identity);
            existingAnimals.Add(obj);
            GameDate.paperStagNum++;
        }

    }

    public void CreatRealStag()
    {
        ClearExistingAnimals();
        GameDate.realStagNum = 0;
        for (int i = 0; i < 6; i++)
        {
            float tmpZ = 0;
            // Scene 0 keeps the base positions. Other scenes add 12 plus 5 per scene; scene 2, for
            // example, adds 22 and moves (0,0,10) to (0,0,32).
            if (GameDate.showWhichScene != 0)
            {
                tmpZ = 12;
            }
            realStagPosArrayNew[i] = realStagPosArray[i] + new Vector3(0, 0, tmpZ + GameDate.showWhichScene * 5);

        }

        //生成的个数为场景编码+3  例如冰川场景则为生成 1+3=4个
        for (int i = 0; i < GameDate.showWhichScene + 3; i++)
        {
            GameObject obj = Instantiate(realStag, realStagPosArrayNew[i], Quaternion.identity);
            existingAnimals.Add(obj);
            GameDate.realStagNum++;

        }
    }

    public void CreatAlbinoStag()
    {
        ClearExistingAnimals();
        GameDate.albinoStagNum = 0;
        for (int i = 0; i < 6; i++)
        {
            // The offset is 3 units per scene, so scene 3 moves (11.5,0,21) to (11.5,0,30).
            albinoStagPosArrayNew[i] = albinoStagPosArray[i] + new Vector3(0, 0, GameDate.showWhichScene * 3);
        }
        //生成的个数为场景编码+3  例如冰川场景则为生成 1+3=4个
        for (int i = 0; i < GameDate.showWhichScene + 3; i++)
        {
            
            GameObject obj = Instantiate(albinoStag, albinoStagPosArrayNew[i], Quaternion.identity);
            existingAnimals.Add(obj);
            GameDate.albinoStagNum++;

        }

    }

    public void CreatWalkingBear()
    {
        // The coroutine's first part, including ClearExistingAnimals and all of the bear spawning,
        // runs inside StartCoroutine before this method returns.
        StartCoroutine(DelayCreateWalkingBear());

    }

    public void CreatWalkingCheetah()
    {
        StartCoroutine(DelayCreateWalkingCheetah());
    }

    public void CreateFirstAttackingBear()
    {
        // Old animals are cleared only while attackingBearNum is 0, so bears spawned later in the
        // same round are kept.
        if (GameDate.attackingBearNum == 0)        //只有一个熊的时候先clear
        {
            ClearExistingAnimals();
            GameDate.attackingBearNum = 0;
        }
        // Resets the kill count that CreateNextAttackingBear uses to choose between the two
        // prefabs.
        GameDate.alreadyKilledAttackingBearNum = 0;
        GameObject obj = Instantiate(attackingBear, attackingBearPos1, Quaternion.identity);
        existingAnimals.Add(obj);
        GameDate.attackingBearNum++;

    }

    public void CreateNextAttackingBear()
    {
        if (GameDate.attackingBearNum == 0)        //只有一个熊的时候先clear
        {
            ClearExistingAnimals();
            GameDate.attackingBearNum = 0;
        }
        GameObject obj = null;
        // An odd kill count spawns the second prefab at x = -9, and an even count spawns the first
        // prefab at x = 9. After one kill, for example, the second bear appears at (-9,0,12).
        if (GameDate.alreadyKilledAttackingBearNum % 2 == 1)
        {
            obj = Instantiate(secondAttackingBear, attackingBearPos2, Quaternion.identity);
        }
        else
        {
            obj = Instantiate(attackingBear, attackingBearPos1, Quaternion.identity);
        }
        existingAnimals.Add(obj);
        GameDate.attackingBearNum++;
    }

    /// <summary>
    /// Spawns a prefab and restarts its DOTweenPath. The prefab must carry that component;
    /// otherwise GetComponent returns null and the restart call throws.
    /// </summary>
    GameObject RestartThis(GameObject prefab,Vector3 pos)
    {
        GameObject obj = null;
        obj = Instantiate(prefab, pos, Quaternion.identity);
        DG.Tweening.DOTweenPath tw = obj.GetComponent<DG.Tweening.DOTweenPath>();
        tw.DORestart(true);
        return obj;
    }

    IEnumerator DelayCreateWalkingCheetah()
    {
        ClearExistingAnimals();
        GameDate.walkingCheetahNum = 0;
        for (int i = 0 ; i < walkingCheetahPosArray.Length ; i ++)
        {
            walkingCheetahPosArrayNew[i] = walkingCheetahPosArray[i] + new Vector3(0, 0, GameDate.showWhichScene * 4);
        }
        DG.Tweening.DOTweenPath[] tw = new DG.Tweening.DOTweenPath[4];


        //生成的个数为场景编码+2  例如冰川场景则为生成 1+2=3个
        for (int i = 0; i < Mathf.Clamp(GameDate.showWhichScene + 2, 2, 4); i++)
        {
            GameObject obj =null;
            // The count is showWhichScene + 2, clamped to 2–4: scene 0 gives 2 and scene 3 gives
            // 4, one for each of the four positions. Only the first cheetah uses the
            // firstWalkingCheetah prefab.
            if (i == 0)
            {
                obj = Instantiate(firstWalkingCheetah, walkingCheetahPosArrayNew[i], Quaternion.identity);
            }
            else
            {
                obj = Instantiate(walkingCheetah, walkingCheetahPosArrayNew[i], Quaternion.identity);
            }                           
            existingAnimals.Add(obj);
            GameDate.walkingCheetahNum++;
            tw[i] = obj.GetComponent<DG.Tweening.DOTweenPath>();
            tw[i].DORestart(true);
            // The coroutine waits 5 seconds after each spawn, so with 4 cheetahs the last one
            // appears 15 seconds after the first.
            yield return new WaitForSeconds(5);
        }
        yield return null;
    }

    IEnumerator DelayCreateWalkingBear()
    {
        ClearExistingAnimals();
        GameDate.walkingBearNum = 0;
        for (int i = 0; i < 4; i++)
        {
            walkingBearPosArrayNew[i] = walkingBearPosArray[i] + new Vector3(0, 0, GameDate.showWhichScene * 3);
        }
        DG.Tweening.DOTweenPath[] tw = new DG.Tweening.DOTweenPath[4];

        //生成的个数为场景编码+2  例如冰川场景则为生成 1+2=3个
        for (int i = 0; i < Mathf.Clamp(GameDate.showWhichScene + 2, 2, 3); i++)
        {
            
            // The count is clamped to 2–3, so scenes 2 and 3 both get 3 bears. There is no wait
            // inside the loop, so all of them spawn in the same frame.
            GameObject obj = Instantiate(walkingBear, walkingBearPosArrayNew[i], Quaternion.identity);
            existingAnimals.Add(obj);
            GameDate.walkingBearNum++;

            tw[i] = obj.GetComponent<DG.Tweening.DOTweenPath>();
            tw[i].DORestart(true);
        }
        yield return null;
    }

}
