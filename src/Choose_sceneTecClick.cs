/*
 * Turns the first touch on the object named Scene_tex into a swipe or a tap. Each frame, a ray is
 * cast from uiCam through the touch point. A touch that begins over Scene_tex records where it
 * started. When it ends over Scene_tex, the horizontal distance picks the UI_playing call: a swipe
 * goes through enentDrag, and a short move goes through eventClick.
 */
using UnityEngine;

public class Choose_sceneTecClick : MonoBehaviour {

    // 按下時點座標
    Vector2 finger_FitstTouchPos;

    //滑行結束時座標
    Vector2 finger_LastTouchPos;
    // 是否已經移動，true已經移動
    bool flag_move = false;
    //向右滑动
	bool flag_dragRight=true;

	string hitName;

    public Camera uiCam;

    float testDeltaX;

	void Start()
	{
        flag_move=false;
        flag_dragRight=true;
        hitName=string.Empty;
	}
	
	
	void Update()
    {

        //用來判斷動作是拖拉還是只有點一下
        if (Input.touchCount > 0)
        {
            // The ray uses uiCam, so this field must be assigned in the scene. Only touch index 0
            // is tested.
            Ray ray = uiCam.ScreenPointToRay(Input.GetTouch(0).position);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit))
            {
                hitName = hit.transform.name;
                // A touch is used only when this exact name is hit. A touch that ends elsewhere
                // fires nothing.
                if (hit.transform.name.CompareTo("Scene_tex") == 0)
                {
                    if (Input.GetTouch(0).phase == TouchPhase.Began)
                    {
                        // 紀錄第一個觸碰點(按下時)的座標
                        finger_FitstTouchPos = Input.GetTouch(0).position;
                    }
                    if (Input.GetTouch(0).phase == TouchPhase.Ended)
                    {
                        // 紀錄第一個觸碰點(拖曳之後放開)的座標
                        finger_LastTouchPos = Input.GetTouch(0).position;
                        // The threshold is Screen.width / 8 in integer division. For example, a
                        // 1080-pixel-wide screen gives 135, so a 140-pixel move is a swipe and a
                        // 100-pixel move is a tap.
                        if (Mathf.Abs(finger_LastTouchPos.x - finger_FitstTouchPos.x) >= Screen.width / 8)
                        {
                            // When the start and end x are equal, neither branch runs. That only
                            // happens with a zero threshold on a screen narrower than 8 pixels.
                            if (finger_LastTouchPos.x < finger_FitstTouchPos.x)
                            {
                                flag_dragRight = false;
                                enentDrag(false);

                            }
                            else if (finger_LastTouchPos.x > finger_FitstTouchPos.x)
                            {
                                flag_dragRight = true;
                                enentDrag(true);
                            }
                        }
                        else
                        {
                            eventClick();
                        }
                        flag_move = false;
                    }
                }
            }
        }
    }
	
	/// <summary>
	/// A rightward swipe (dir true) calls choose_leftBtnClick, and a leftward swipe calls
	/// choose_rightBtnClick.
	/// </summary>
	private void enentDrag(bool dir)
	{
        if (dir)
        {
            UI_playing.instance.choose_leftBtnClick();
        }
        else
        {
            UI_playing.instance.choose_rightBtnClick();
        }
                                
	}
	
	private void eventClick()
	{
        UI_playing.instance.choose_SceneTexClick();
	}
}
