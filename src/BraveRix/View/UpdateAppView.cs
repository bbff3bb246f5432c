/*
 * Holds the prompt's labels and passes each confirm-button click to onConfirm with the current
 * Type, so Refresh must set the type before the click decides what happens.
 */
using System;
using UnityEngine;

namespace BraveRix.View {
    /// <summary>
    /// The update prompt: a title, a message and a confirm button. Types: 1 app update, 2 server
    /// maintenance, 255 no network.
    /// </summary>
    public class UpdateAppView {
        GameObject gameObject;
        UILabel titleLabel;
        UILabel messageLabel;

        public int Type { get; private set; }
        public Action<int> onConfirm;

        public UpdateAppView(GameObject gameObject) {
            this.gameObject = gameObject;
            titleLabel = gameObject.transform.Find("Title").GetComponent<UILabel>();
            messageLabel = gameObject.transform.Find("Message").GetComponent<UILabel>();
            // Type and onConfirm are read at click time, so values set after construction still
            // apply. A null onConfirm makes the click do nothing.
            UIEventListener.Get(gameObject.transform.Find("ConfirmButton").gameObject).onClick = (GameObject button) => {
                if (onConfirm != null) {
                    onConfirm(Type);
                }
            };
        }

        public void Refresh(string title, string msg, int type) {
            titleLabel.text = title;
            messageLabel.text = msg;
            Type = type;
            gameObject.SetActive(true);
        }

        public void Close() {
            gameObject.SetActive(false);
        }
    }
}
