/*
 * Declares an audio service whose calls all take the GameState: playing named sounds with a repeat
 * count and volume, preloading, stopping everything, and switching sound off.
 */
using System;

using Domain;
using System.Media;


namespace Services
{
    public interface IAudioService : IService
    {
        bool PlaySound(GameState gs, String name, int times = 1, float volume = 1.0f);
        void PreloadAudio(GameState gs);
        object GetAudioObject(GameState gs, String name);
        void StopAllAudio(GameState gs);
        void ToggleSound(GameState gs);
        void SetSoundIsOff(GameState gs, bool val);
        bool GetSoundIsOff(GameState gs);
    }




}
