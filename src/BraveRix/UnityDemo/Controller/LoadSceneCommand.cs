/*
 * Starts an asynchronous load of the scene named by the notification body. A coroutine hosted on
 * the UnityMain singleton then logs load progress each frame until the load is done.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using PureMVC.Interfaces;
using PureMVC.Patterns.Command;

namespace BraveRix.UnityDemo.Controller
{
    public class LoadSceneCommand : SimpleCommand
    {
        public override void Execute(INotification notification)
        {
            // A body that is not a string becomes null here rather than throwing.
            string sceneName = notification.Body as string;
            AsyncOperation asyncOperation = SceneManager.LoadSceneAsync(sceneName);
            // SimpleCommand is not a MonoBehaviour, so the wait has to run on UnityMain, which
            // must exist in the scene.
            UnityMain.Instance.StartCoroutine(WaitSceneLoadComplete(asyncOperation));
            Debug.LogFormat("[DEBUG] Command: {0}. Notification Name: {1}, Body Type: {2}.", typeof(LoadSceneCommand), notification.Name, notification.Body.GetType());
        }    

        private IEnumerator WaitSceneLoadComplete(AsyncOperation ao)
        {
            while(!ao.isDone)
            {
                Debug.LogFormat("{0}", ao.progress);
                yield return null;
            }
            Debug.LogFormat("场景加载完毕！");
        }
    }
}
