// Stand-in for Standard Assets' UnityStandardAssets.ImageEffects.MotionBlur (camera image effect).
// A stand-in: it derives from MonoBehaviour, not ImageEffectBase, because ImageEffectBase is the game's own
// code in the Archery assembly, which references this one. It only keeps the blur amount (nothing is drawn).
using System;
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
	public class MotionBlur : MonoBehaviour
	{
		public float blurAmount = 0.8f;
	}
}
