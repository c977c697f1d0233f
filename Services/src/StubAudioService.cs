using Domain;

namespace Services
{
    /// <summary>
    /// This is an "empty" service that just returns nulls for all functions.
    /// It is to be used in places where an audio service is needed but the 
    /// game does not support sound or the sound system is not yet implemented.
    /// </summary>
    public class StubAudioService : IAudioService
    {
        #region IAudioService Members

        /// <summary>
        /// Always false, since nothing is ever played.
        /// </summary>
        public bool PlaySound(GameState gs, string name, int times=1, float volume = 1)
        {
            return false;
        }


        public void PreloadAudio(GameState gs)
        {
        }


        // Returns an audio object, can be either the actual audio object
        // or a view with a audio bound to it.  
        public object GetAudioObject(GameState gs, string name)
        {
            // There is no audio object to return, so this is always null.
            return null;
        }


        public void StopAllAudio(GameState gs)
        {
        }


        public void ToggleSound(GameState gs)
        {
        }

        public void SetSoundIsOff(GameState gs, bool val)
        {
        }

        public bool GetSoundIsOff(GameState gs)
        {
            // Sound always reports as off. ToggleSound and SetSoundIsOff do nothing, so this never
            // changes.
            return true;
        }

        #endregion
    }
}
