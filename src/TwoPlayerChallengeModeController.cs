/*
 * Holds two-player challenge state: each player's score and the value before its last change, the
 * shot counts, whose turn it is, and the arrow count, all set by reset from Awake.
 */
using UnityEngine;
using System.Collections;

public class TwoPlayerChallengeModeController : MonoBehaviour {
	public static TwoPlayerChallengeModeController instance;
	public GameController gameCtrl;

	[HideInInspector]public float player1Score;
	[HideInInspector]public float player1Score_pre;
	[HideInInspector]public int player1ShootCount;

	[HideInInspector]public float player2Score;
	[HideInInspector]public float player2Score_pre;
	[HideInInspector]public int player2ShootCount;

	[HideInInspector]public bool player1Turn;
	[HideInInspector]public int arrowInitCountTwoPlayerMode = 10;
	[HideInInspector]public int[] modelPosDisLevel = {5,10,15,20,25};//第一第二等级的区间

	private UIController uiCtrl;
	void Awake(){
		reset ();
	}
	public void reset(){
		// gameCtrl must be assigned before Awake, since reset reads its uiCtrl first.
		uiCtrl = gameCtrl.uiCtrl;
		player1Score = 0;
		player1Score_pre = 0;
		// Player 1 starts with the turn and a shot count of 1, and player 2 starts at 0.
		player1ShootCount = 1;
		
		player2Score = 0;
		player2Score_pre = 0;
		player2ShootCount = 0;
		
		player1Turn = true;
		arrowInitCountTwoPlayerMode = 10;
	}

	public void changePlayer1Score(int score){
		// Keeps the score from before this addition: a score of 30 followed by a call with 10
		// leaves pre at 30 and the score at 40.
		player1Score_pre = player1Score;
		player1Score += score;
	}
	public void changePlayer2Score(int score){
		player2Score_pre = player2Score;
		player2Score += score;	
	}

	IEnumerator wait(){
		// Must be started as a coroutine; after 1.5 seconds it asks UIController to show the
		// player-change info.
		yield return new WaitForSeconds (1.5f);
		UIController.instance.twoPlayerModeShowChangeInfo ();
	}
}
