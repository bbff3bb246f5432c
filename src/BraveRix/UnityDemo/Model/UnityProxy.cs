/*
 * Proxy that UnityFacade registers under its default name "UnityProxy", equal to NAME; it holds no
 * data unless some is passed.
 */
using UnityEngine;
using PureMVC.Patterns.Proxy;

namespace BraveRix.UnityDemo.Model
{
    public class UnityProxy : Proxy
    {
        /// <summary>Name of this class.</summary>
        public const string NAME = "UnityProxy";

        public UnityProxy(string proxyName = "UnityProxy", object data = null) : base(proxyName, data) {}
    }
}
