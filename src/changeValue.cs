using UnityEngine;
using UnityEngine.UI;

/// 样例
public class changeValue : MonoBehaviour
{
	// 变量
	public static float V;

	/// 绘制
	void OnGUI()
	{
		// 显示出变量
		GUI.Label(new Rect(0, Screen.height - 150, 200, 50), V.ToString());
		// 用滑动条改变变量
		V = GUI.HorizontalSlider(new Rect(0, Screen.height - 100, 300, 40), V, 20f, 600f);
	}
}
