/*
 * Pressing Space converts the assigned audio clip into a MIDI text file under the project's data
 * folder and, when the conversion calls back, copies MidiHelper's resulting note list into
 * newNoteDataList.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace BraveRix.Electric
{
    public class MidiExport : MonoBehaviour
    {
        public AudioClip audioClip = null;
        public List<NoteData> noteDataList = null;
        public List<NoteData> newNoteDataList = null;

        public string parentPath = "BraveRix/MiniGames/Electric/Builds/Midi";

        public string fileName = "Club.mid.txt";

        // Use this for initialization
        IEnumerator Start()
        {
            yield return null;
        }

        // Update is called once per frame
        void Update()
        {
            // Each Space press starts a new export.
            if (Input.GetKeyDown(KeyCode.Space))
            {
                ExportMidi();
            }
        }


        void ExportMidi()
        {
            Debug.LogFormat("[INFO] AudioClipToMidiFile Start, Please waiting !!!");

            string path;
            // An empty parentPath writes straight into dataPath. The defaults give
            // "<dataPath>/BraveRix/MiniGames/Electric/Builds/Midi/Club.mid.txt".
            if (string.IsNullOrEmpty(parentPath))
            {
                path = string.Format("{0}/{1}", Application.dataPath, fileName);
            }
            else
            {
                path = string.Format("{0}/{1}/{2}", Application.dataPath, parentPath, fileName);
            }

            // isDone is not checked, so the note list is copied whatever the conversion reports.
            MidiHelper.AudioClipToMidiFile((bool isDone) =>
            {
                newNoteDataList = MidiHelper.noteDatas;
                Debug.LogFormat("[INFO] AudioClipToMidiFile Completed!");
            }, audioClip, path, 4f, 5f, 20f, 0.5f);
        }
    }
}
