/*
 * Changes the Unity quality level from a number, a quality-level name or a QualityLevel value,
 * applying expensive changes immediately; any other body type is only logged.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using PureMVC.Patterns.Command;
using System;
using UnityEngine;

namespace BraveRix.Controller {
    public class ModifyQualityLevelCommand : SimpleCommand {
        public override void Execute(INotification notification) {
            if (notification.Body is double || notification.Body is int) {
                // Convert.ToInt32 rounds a double to the nearest even number on ties, so 2.5
                // becomes 2; the result is then clamped to 0–5, so 7 becomes 5.
                var qualityLevel = Convert.ToInt32(notification.Body);
                qualityLevel = (int)Mathf.Clamp(qualityLevel, 0, 5);
                QualitySettings.SetQualityLevel(qualityLevel, true);
            } else if (notification.Body is string) {
                var qualityLevel = (string)notification.Body;
                var qualityLevels = QualitySettings.names;
                // Names must match exactly; an unknown name changes nothing and logs nothing.
                for (int i = 0, iMax = qualityLevels.Length; i < iMax; i++) {
                    if (qualityLevels[i].Equals(qualityLevel)){
                        QualitySettings.SetQualityLevel(i, true);
                        break;
                    }
                }
            } else if (notification.Body is QualityLevel){
                QualitySettings.SetQualityLevel((int)notification.Body, true);
            } else{
                Debug.LogError("[ERROE]  Modify Quality Level Error!");
            }
        }
    }
}
