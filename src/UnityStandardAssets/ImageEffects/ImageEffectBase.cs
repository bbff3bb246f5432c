/*
 * Base for camera image effects. Start disables the component if the platform lacks image effects
 * or the shader is missing or unsupported. The material is created from the shader on first use
 * and destroyed on disable.
 */
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
	[RequireComponent(typeof(Camera))]
	[AddComponentMenu("")]
	public class ImageEffectBase : MonoBehaviour
	{
		public Shader shader;
        Material m_Material;

		protected virtual void Start()
		{
			if (!SystemInfo.supportsImageEffects)
			{
				enabled = false;
				return;
			}

			if (shader == null || !shader.isSupported)
			{
				enabled = false;
			}
		}

		protected Material material
		{
			get
			{
				// Unity treats a destroyed material as null here, so access after OnDisable builds
				// a new one.
				if (m_Material == null)
				{
					m_Material = new Material(shader);
					// HideAndDontSave keeps the material out of the scene and unsaved, so
					// OnDisable must destroy it.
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
