/*
 * Single shared store of named audio clip lists: getLayerByName creates an empty list the first
 * time a name is asked for and returns that same list afterwards, so clips added with addSounds
 * stay visible to later lookups.
 */
using System.Collections.Generic;
using UnityEngine;

namespace EduUtils.Sound
{
    public class SoundManager
    {
        private static SoundManager instance;

        private Dictionary<string, List<AudioClip>> layers = new Dictionary<string, List<AudioClip>>();

        public static SoundManager getInstance()
        {
            if (instance == null)
            {
                instance = new SoundManager();
            }
            return instance;
        }

        public List<AudioClip> getLayerByName(string name)
        {
            layers.TryAdd(name, new List<AudioClip>());
            return layers[name];
        }

        public void addSounds(AudioClip[] clips, List<AudioClip> layer)
        {
            layer.AddRange(clips);
        }
    }
}
