// Stand-in for Unity's yield instructions: Coroutine, WaitForSeconds, WaitForEndOfFrame, AsyncOperation...
using System;
using System.Collections;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour m_Owner;
        internal IEnumerator m_Routine;
        internal string m_MethodName;
        internal object m_Wait;
        internal int m_WaitFrame;
        internal float m_WaitUntil;
        internal bool m_Done;
        internal Coroutine() { }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public virtual void Reset() { }
    }

    // Base of the engine's asynchronous operations (the bundle, scene and web request loaders subclass it): a subclass either
    // overrides isDone/progress, or reports with SetProgress and finishes with SetDone (on the main thread,
    // e.g. from Poll, which the engine calls every frame).
    public class AsyncOperation : YieldInstruction
    {
        bool m_Done;
        float m_Progress;

        public AsyncOperation() { EngineHost.RegisterOperation(this); }

        public virtual bool isDone { get { if (!m_Done) Poll(); return m_Done; } }
        public virtual float progress { get { if (!m_Done) Poll(); return m_Done ? 1f : m_Progress; } }

        protected internal virtual void Poll() { }
        protected internal void SetProgress(float value) { m_Progress = value; }
        protected internal void SetDone() { m_Done = true; }
    }
}
