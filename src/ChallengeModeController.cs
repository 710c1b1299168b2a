/*
 * Keeps track of whose turn it is in challenge mode and asks the UI controller to show it. Call
 * reset first: it sets the static instance and the UI reference that showWhoseTurn uses.
 */
using UnityEngine;

public class ChallengeModeController : MonoBehaviour
{
    public static ChallengeModeController instance;
    public CameraController camCtrl;
    public GameController gameCtrl;
    public UIController uiCtrl;
    public bool playerTurn;

    public void reset()
    {
        instance = this;
        uiCtrl = UIController.instance;

        playerTurn = true;
        showWhoseTurn();
    }

    void resume()
    {

    }

    void retry()
    {

    }

    public void showWhoseTurn()
    {
        uiCtrl.showWhoseTrun(playerTurn, GameDate.ChallengeModeLevel);
    }
}
