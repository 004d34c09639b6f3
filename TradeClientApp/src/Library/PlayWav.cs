/*
 * Plays a sound file from the application folder without blocking, either once or looping, and
 * logs any failure instead of throwing.
 */
using System;
using System.IO;
using System.Media;

namespace TradeClientApp.Library
{
    /// <summary>
    /// 提示音：播放程序目录下的声音文件
    /// </summary>
    public static class PlayWav
    {
        /// <summary>
        /// 在后台播放声音文件 name（相对程序目录）；repeat 不为 0 时循环播放。文件不在时不出声
        /// </summary>
        public static void PlayWavResource(string name, int repeat)
        {
            try
            {
                // Path.Combine passes a rooted name through unchanged and resolves a relative one
                // against the program folder.
                string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name);
                if (!File.Exists(path))
                {
                    return;
                }
                SoundPlayer player = new SoundPlayer(path);
                // Any non-zero repeat loops, including negatives, and both Play and PlayLooping
                // return at once while the sound continues.
                if (repeat != 0)
                {
                    player.PlayLooping();
                }
                else
                {
                    player.Play();
                }
            }
            catch (Exception ex)
            {
                ToolsLibrary.Logger.wirte(ex);
            }
        }
    }
}
