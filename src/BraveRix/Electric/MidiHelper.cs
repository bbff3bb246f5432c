using BraveRix.Electric.MidiCS;
using BraveRix.Electric.MidiCS.Events;
using LuaFramework;
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace BraveRix.Electric
{
    /// <summary>
    /// A track's notes: read from its MIDI file, or taken from a song's onsets and written as
    /// one.
    /// </summary>
    public static class MidiHelper
    {
        /// <summary>
        /// The notes of the last AudioClipToMidiFile.
        /// </summary>
        public static List<NoteData> noteDatas = new List<NoteData>();

        private static ResourceManager resourceManager
        {
            get
            {
                try
                {
                    return LuaHelper.GetResourceManager("Electric");
                }
                catch
                {
                    Debug.LogWarning("ResourceManager is null!");
                    return null;
                }
            }
        }

        /// <summary>
        /// Loads the MIDI file (a TextAsset) from the bundle and hands on its notes.
        /// </summary>
        public static void LoadMidi(Action<List<NoteData>> actionOnLoad, string zipName, string fileName)
        {
            resourceManager.LoadObjectAsync(zipName, fileName, false, (UnityEngine.Object obj) =>
            {
                TextAsset textAsset = obj as TextAsset;
                actionOnLoad(GetNotes(textAsset.bytes));
            });
        }

        /// <summary>
        /// The note-ons (velocity above 0) of every track of a standard MIDI file, in seconds by
        /// the file's tempo map, sorted by time.
        /// </summary>
        public static List<NoteData> GetNotes(byte[] bytes)
        {
            MidiFile midiFile;
            using (var stream = new MemoryStream(bytes))
            {
                midiFile = MidiFileReader.ReadSMF(stream);
            }
            var tempoMap = MidiFileReader.GetTempoMap(midiFile);
            var notes = new List<NoteData>();
            foreach (var track in midiFile.Tracks)
            {
                long ticks = 0;
                foreach (var message in track.Messages)
                {
                    ticks += message.DeltaTime;
                    var noteOn = message as NoteOnEvent;
                    if (noteOn != null && noteOn.Velocity > 0)
                    {
                        notes.Add(new NoteData() { atTime = (float)MidiFileReader.TicksToSeconds(tempoMap, ticks, midiFile.TicksPerQN) });
                    }
                }
            }
            notes.Sort((a, b) => a.atTime.CompareTo(b.atTime));
            return notes;
        }

        /// <summary>
        /// Plays the clip through the scene's MusicController and takes every onset that passes
        /// the rank and strength limits as a note; when the song ends the notes go to noteDatas
        /// and are written to path as a MIDI file, and isDone gets whether that worked.
        /// </summary>
        public static void AudioClipToMidiFile(Action<bool> isDone, AudioClip audioClip, string path, float minRank, float minStrength, float maxStrength, float fadeTime)
        {
            MusicController musicController = GameObject.FindObjectOfType<MusicController>();
            List<NoteData> notes = new List<NoteData>();
            MusicController.RankChanged(minRank);
            MusicController.MinStrengthChanged(minStrength);
            MusicController.MaxStrengthChanged(maxStrength);
            // Each onset comes once per band and once for all bands together: the latter is the
            // note.
            Action<OnsetType, Onset> onSet = (OnsetType type, Onset onset) =>
            {
                if (type == OnsetType.All)
                {
                    notes.Add(new NoteData() { atTime = MusicController.TimeReal });
                }
            };
            MusicController.OnSetHandle += onSet;
            musicController.onSongEnd = () =>
            {
                MusicController.OnSetHandle -= onSet;
                musicController.onSongEnd = null;
                noteDatas = notes;
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                using (FileStream stream = File.Create(path))
                {
                    MidiFileWriter.WriteSMF(NotesToMidiFile(notes), stream, isDone);
                }
            };
            MusicController.Init(() => { MusicController.Play(0, false, fadeTime); }, audioClip, false, false);
        }

        /// <summary>
        /// One track at 120 BPM, 480 ticks per quarter note (960 a second): each note is middle C
        /// for a sixteenth, or up to the next note if that comes sooner.
        /// </summary>
        static MidiFile NotesToMidiFile(List<NoteData> notes)
        {
            const double ticksPerSecond = 960;
            var messages = new List<IMidiMessage>();
            messages.Add(new TempoEvent(0, 500000));
            long last = 0;
            for (int i = 0; i < notes.Count; i++)
            {
                long on = Math.Max(last, (long)Math.Round(notes[i].atTime * ticksPerSecond));
                long off = on + 120;
                if (i + 1 < notes.Count)
                {
                    off = Math.Max(on, Math.Min(off, (long)Math.Round(notes[i + 1].atTime * ticksPerSecond)));
                }
                messages.Add(new NoteOnEvent((uint)(on - last), 0, 60, 100));
                messages.Add(new NoteOffEvent((uint)(off - on), 0, 60, 0));
                last = off;
            }
            messages.Add(new EndOfTrackEvent(0));
            return new MidiFile(0, 480, new List<MidiTrack>() { new MidiTrack(messages, last, "Notes") });
        }
    }
}
