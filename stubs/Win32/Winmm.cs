// Stand-in for the winmm.dll PlaySound the trading client imports for its alarm sound. Mono
// has no winmm, so the wave file is played with System.Media.SoundPlayer.
using System;
using System.IO;
using System.Media;

namespace Win32
{
    public static class Winmm
    {
        /// <summary>
        /// PlaySound flag: pszSound names a file
        /// </summary>
        public const int SND_FILENAME = 0x00020000;
        /// <summary>
        /// PlaySound flag: return at once and play in the background
        /// </summary>
        public const int SND_ASYNC = 0x0001;

        /// <summary>
        /// Plays the wave file pszSound (SND_FILENAME), in the background with SND_ASYNC and to
        /// the end otherwise. False when the file is missing or cannot be played.
        /// </summary>
        public static bool PlaySound(string pszSound, int hmod, int fdwSound)
        {
            if (string.IsNullOrEmpty(pszSound) || (fdwSound & SND_FILENAME) == 0 || !File.Exists(pszSound))
            {
                return false;
            }
            try
            {
                SoundPlayer player = new SoundPlayer(pszSound);
                if ((fdwSound & SND_ASYNC) != 0)
                {
                    player.Play();
                }
                else
                {
                    player.PlaySync();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
