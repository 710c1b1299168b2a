/*
 * Drives one level button: Awake parses the level index from the object's name, finds the
 * background sprite and seven children, and passes each to UI_LevelController.instance with that
 * index. changeLabel styles the button from GameDate: a locked level shows the lock and a dimmed
 * label and background, and an unlocked one shows a medal variant and one to three stars. reset
 * hides all children except the label.
 */
using UnityEngine;

public class UI_Level_Show : MonoBehaviour {
	public static UI_Level_Show instance;
	private int currentLevel;

	private GameObject[] levelObj;

	private UISlicedSprite bg;

	public void reset(){
		// Starts at 1 so the label at index 0 is left as it is.
		for (int x = 1; x < 7; x++) {
			levelObj[x].SetActive(false);
		}
	}
	void Awake () {
		instance = this;
		
		// Drops the first five characters and subtracts one, so a name like Level3 gives index 2;
		// a name whose remainder is not an integer makes int.Parse throw.
		currentLevel = int.Parse (transform.name.Remove (0, 5))-1;
		
		
		bg = transform.Find ("Sprite").GetComponent<UISlicedSprite> ();
		UI_LevelController.instance.setSprites (currentLevel, bg);
		
		// Slot order: 0 label, 1 lock, 2 to 4 stars, 5 medalAn, 6 medalLiang; changeLabel and
		// reset depend on these indices.
		levelObj = new GameObject[7];
		
		levelObj [0] = transform.Find ("Label").gameObject;
		UI_LevelController.instance.setLabels (currentLevel, levelObj [0]);
		
		levelObj [1] = transform.Find ("lock").gameObject;
		UI_LevelController.instance.setLevelLocks (currentLevel, levelObj [1]);
		
		levelObj [2] = transform.Find ("star_01").gameObject;
		UI_LevelController.instance.setStar01s (currentLevel, levelObj [2]);
		
		levelObj [3] = transform.Find ("star_02").gameObject;
		UI_LevelController.instance.setStar02s (currentLevel, levelObj [3]);
		
		levelObj [4] = transform.Find ("star_03").gameObject;
		UI_LevelController.instance.setStar03s (currentLevel, levelObj [4]);
		
		levelObj [5] = transform.Find ("medalAn").gameObject;
		UI_LevelController.instance.setMedalAns (currentLevel, levelObj [5]);
		
		levelObj [6] = transform.Find ("medalLiang").gameObject;
		UI_LevelController.instance.setMedalLiangs (currentLevel, levelObj [6]);
	}

	private void changeLabel(){
		if (GameDate.level_Lock [currentLevel]) {
			levelObj[1].SetActive(true);
			// An alpha of 0.5882353 dims the label and background to about 59% opacity.
			levelObj[0].GetComponent<UILabel>().color = new Color(1,1,1,0.5882353f);
			bg.color = new Color(1,1,1,0.5882353f);
			
			levelObj[5].SetActive(false);
			levelObj[6].SetActive(false);
		}else{
			levelObj[1].SetActive(false);
			
			// When MedalScore is true, medalLiang is shown and medalAn hidden; otherwise the
			// reverse.
			if(GameDate.MedalScore[currentLevel] == true){
				levelObj[6].SetActive(true);
				levelObj[5].SetActive(false);
			}else{
				levelObj[5].SetActive(true);
				levelObj[6].SetActive(false);
			}
			
			levelObj[0].SetActive(true);
			
			// A star count outside 1 to 3 leaves the stars as they were.
			if(GameDate.LevelStarCount[currentLevel] == 1){
				levelObj[2].SetActive(true);
				levelObj[3].SetActive(false);
				levelObj[4].SetActive(false);
			}else if (GameDate.LevelStarCount[currentLevel]  == 2){
				levelObj[2].SetActive(true);
				levelObj[3].SetActive(true);
				levelObj[4].SetActive(false);
			}else if (GameDate.LevelStarCount[currentLevel]  == 3){
				levelObj[2].SetActive(true);
				levelObj[3].SetActive(true);
				levelObj[4].SetActive(true);
			}
			
			// Restores full opacity, undoing the locked dimming.
			levelObj[0].GetComponent<UILabel>().color = new Color(1,1,1,1);
			bg.color = new Color(1,1,1,1);
		}
		
		
	}

}
