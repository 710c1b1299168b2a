/*
 * Holds the UI objects for each level slot, indexed by level, and switches their look. Other code
 * registers each level's label, sprite, lock, medal and star objects through the set methods, then
 * calls the Change methods with the same index. Awake publishes the component through the static
 * instance field and replaces every array with an empty one, so registrations made before Awake
 * are lost.
 */
using UnityEngine;

public class UI_LevelController : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake, so the last instance to wake replaces any earlier one.
    /// </summary>
    public static UI_LevelController instance;

    private GameObject[] labels = new GameObject[40];
    private UISlicedSprite[] sprites = new UISlicedSprite[40];
    private GameObject[] levelLocks = new GameObject[40];
    private GameObject[] medalAns = new GameObject[40];
    private GameObject[] medalLiangs = new GameObject[40];
    private GameObject[] star01s = new GameObject[40];
    private GameObject[] star02s = new GameObject[40];
    private GameObject[] star03s = new GameObject[40];

    private void Awake()
    {
        instance = this;
        // labels gets 41 slots while the other arrays get 40, so index 40 is accepted only by
        // setLabels and ChangeLabels.
        labels = new GameObject[41];
        sprites = new UISlicedSprite[40];
        levelLocks = new GameObject[40];
        medalAns = new GameObject[40];
        medalLiangs = new GameObject[40];
        star01s = new GameObject[40];
        star02s = new GameObject[40];
        star03s = new GameObject[40];
    }

    public void setLabels(int index, GameObject o) {
        labels[index] = o;
    }
    public void setSprites(int index, UISlicedSprite s) {
        sprites[index] = s;
    }
    public void setLevelLocks(int index, GameObject o)
    {
        levelLocks[index] = o;
    }
    public void setMedalAns(int index, GameObject o)
    {
        medalAns[index] = o;
    }
    public void setMedalLiangs(int index, GameObject o)
    {
        medalLiangs[index] = o;
    }
    public void setStar01s(int index, GameObject o)
    {
        star01s[index] = o;
    }
    public void setStar02s(int index, GameObject o)
    {
        star02s[index] = o;
    }
    public void setStar03s(int index, GameObject o)
    {
        star03s[index] = o;
    }
    public void ChangeLabels(int level,bool enabel) {
        if (enabel) {
            // True dims the label to alpha 150/255 (about 0.59) and false makes it opaque; an
            // object without a UILabel throws here.
            labels[level].GetComponent<UILabel>().color = new Color(1,1,1,150f/255f);
        } else {
            labels[level].GetComponent<UILabel>().color = new Color(1, 1, 1, 1);
        }
    }
    public void ChangeSprites(int level, bool enabel)
    {
        if (enabel)
        {
            sprites[level].color = new Color(1, 1, 1, 150f / 255f);
        }
        else
        {
            sprites[level].color = new Color(1, 1, 1, 1);
        }
    }
    public void ChangeLocks(int level, bool enabel)
    {
        // Locking shows the lock icon and hides the label, then the two calls below dim the label
        // and sprite; unlocking reverses all four.
        if (enabel)
        {
            levelLocks[level].SetActive(true);
            labels[level].SetActive(false);
        }
        else
        {
            levelLocks[level].SetActive(false);
            labels[level].SetActive(true);
        }
        ChangeLabels(level, enabel);
        ChangeSprites(level, enabel);
    }

    public void ChangeMedals(int level, bool enabel)
    {
        if (enabel)
        {
            // A lit medal always replaces the dark one, whatever the star count.
            medalAns[level].SetActive(false);
            medalLiangs[level].SetActive(true);
        }
        else
        {
            // Unlit, the dark medal shows only if GameDate.LevelStarCount records at least one
            // star for this level.
            if (GameDate.LevelStarCount[level] >= 1)
            {
                medalAns[level].SetActive(true);
            }
            else {
                medalAns[level].SetActive(false);
            }
            medalLiangs[level].SetActive(false);
        }
    }
    public void ChangeStars(int level, int count)
    {
        // Shows the first count stars, so count 2 shows star01 and star02 only; counts outside 0
        // to 3 change nothing.
        if (count == 0) {
            star01s[level].SetActive(false);
            star02s[level].SetActive(false);
            star03s[level].SetActive(false);
        }
        else if (count == 1)
        {
            star01s[level].SetActive(true);
            star02s[level].SetActive(false);
            star03s[level].SetActive(false);
        }
        else if (count == 2)
        {
            star01s[level].SetActive(true);
            star02s[level].SetActive(true);
            star03s[level].SetActive(false);
        }
        else if (count == 3)
        {
            star01s[level].SetActive(true);
            star02s[level].SetActive(true);
            star03s[level].SetActive(true);
        }
    }

}
