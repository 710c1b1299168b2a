/*
 * Base class for camera image effects. It turns itself off when effects or the shader are not
 * supported. It also creates, and later destroys, the material that derived effects use.
 */
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    [RequireComponent(typeof(Camera))]
    [AddComponentMenu("")]
    public class ImageEffectBase : MonoBehaviour
    {
        public Shader shader;
        private Material m_Material;
        protected virtual void Start()
        {
            // Disable if we don't support image effects
            if (!SystemInfo.supportsImageEffects)
            {
                enabled = false;
                return;
            }

            // Disable the image effect if the shader can't
            // run on the users graphics card
            if (!shader || !shader.isSupported)
                enabled = false;
        }
        /// <summary>
        /// The material is made from the shader on first use. After OnDisable destroys it, the next
        /// access makes a new one.
        /// </summary>
        protected Material material
        {
            get
            {
                if (m_Material == null)
                {
                    m_Material = new Material(shader);
                    // Because of these flags, the material is left out of the hierarchy and is
                    // never saved. It must be destroyed by hand, which OnDisable does.
                    m_Material.hideFlags = HideFlags.HideAndDontSave;
                }
                return m_Material;
            }
        }
        protected virtual void OnDisable()
        {
            if (m_Material)
            {
                DestroyImmediate(m_Material);
            }
        }
    }
}
