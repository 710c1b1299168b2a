// Stand-in for Unity's uGUI (UnityEngine.UI) Graphic and Image: a stand-in that only keeps the colour
// (nothing is drawn here).
using System;

namespace UnityEngine.UI
{
	public class Graphic : MonoBehaviour
	{
		Color mColor = new Color(1f, 1f, 1f, 1f);

		public Color color
		{
			get { return mColor; }
			set { mColor = value; }
		}
	}

	public class Image : Graphic
	{
	}
}
