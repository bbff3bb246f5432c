/*
 * Plain class, neither a MonoBehaviour nor a Mediator, that pairs a view name with an optional
 * GameObject, which can be replaced through ViewGameObject. InitializeViewComponent, Show and Hide
 * have empty bodies.
 */
namespace BraveRix.UnityDemo.View
{
    using UnityEngine;

    public class UnityView
    {
        public const string NAME = "UnityView";
        protected string m_viewName;
        protected GameObject m_viewGameObject;

        public UnityView():this(UnityView.NAME, null) {}
        public UnityView(string viewName):this(viewName, null) {}
        public UnityView(string viewName, GameObject viewGameObject)
        {
            // A null name falls back to NAME, so new UnityView(null) reports "UnityView" as its
            // ViewName.
            m_viewName = viewName ?? NAME;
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
