/*
 * Plain holder for a view's name, its GameObject and an optional MonoBehaviour. The constructors
 * chain into the two-argument one, and the show, hide and init methods do nothing.
 */
using UnityEngine;

namespace BraveRix.Fishing3D.View
{
	public class Fishing3DView
	{
		public const string NAME = "Fishing3DView";
		
		protected string m_viewName;
		
		protected GameObject m_viewGameObject;
		/// <summary>
		/// No constructor sets this, so it stays null until the property setter is used.
		/// </summary>
		protected MonoBehaviour m_viewMonoBehaviour;
		
		public Fishing3DView() : this(NAME, null)
		{
		}
		
		public Fishing3DView(string viewName) : this(viewName, null)
		{
		}
		
		public Fishing3DView(string viewName, GameObject viewGameObject)
		{
			// A null name falls back to NAME, so ViewName is never null.
			m_viewName = viewName == null ? NAME : viewName;
			m_viewGameObject = viewGameObject;
		}
		
		public virtual string ViewName
		{
			get
			{
				return m_viewName;
			}
		}
		
		public GameObject ViewGameObject
		{
			get
			{
				return m_viewGameObject;
			}
			set
			{
				m_viewGameObject = value;
			}
		}
		
		public MonoBehaviour ViewMonoBehaviour
		{
			get
			{
				return m_viewMonoBehaviour;
			}
			set
			{
				m_viewMonoBehaviour = value;
			}
		}
		
		public void InitializeViewComponent()
		{
		}
		
		public void Show()
		{
		}
		
		public void Hide()
		{
		}
	}
}
