/*
 * Reads server address lists from files. Each file holds one length-prefixed string that is run
 * through Deciphering, stripped of line breaks, and split on ';'. Entries are appended to the two
 * public lists, which ChooseLine reads and shrinks as candidates fail.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace PreventAttack
{
    /// <summary>
    /// 加载服务器信息
    /// </summary>
    public class LoadFile
    {
        /// <summary>
        /// server Ip 清单
        /// </summary>
        public List<string> serverList = new List<string>();

        /// <summary>
        /// Filled only by LoadStandbyFileIp.
        /// </summary>
        public List<string> standbyServerList = new List<string>();

        /// <summary>
        /// 载入server.ip文件
        /// </summary>
        /// <param name="filePath">server.ip文件全路径</param>
        public void LoadFileIp(string filePath)
        {
            // Any error is swallowed and leaves the list as it was. A missing file yields an empty
            // string, whose single empty split element is skipped, so nothing is added.
            try
            {
                string data = ReadFile( filePath );
                string[] serverIpList     = data.Split( ';' );
                foreach (string serverIp in serverIpList) {
                    if (!string.IsNullOrEmpty(serverIp))
                    {
                        // Appends without clearing, so loading twice before the list is consumed
                        // repeats entries.
                        serverList.Add(serverIp);
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        public void LoadStandbyFileIp(string filePath)
        {
            try
            {
                string data = ReadFile(filePath);
                string[] serverIpList = data.Split(';');
                foreach (string serverIp in serverIpList)
                {
                    if (!string.IsNullOrEmpty(serverIp))
                    {
                        standbyServerList.Add(serverIp);
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 读取文件
        /// </summary>
        private string ReadFile(string fileName)
        {
            string data = "";
            FileInfo Finfo = new FileInfo(fileName);
            if (Finfo.Exists)
            {
                FileStream filestrm = null;
                BinaryReader reader = null;

                try
                {
                    filestrm = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                    reader = new BinaryReader(filestrm);

                    // ReadString reads one string with a 7-bit-encoded length prefix, so only the
                    // first such string in the file is used. Any failure leaves data empty.
                    data = Deciphering(reader.ReadString());
                }
                catch (Exception)
                {

                }
                finally
                {
                    if (reader != null) { reader.Close(); }
                    if (filestrm != null) { filestrm.Close(); }
                }
            }
            // Carriage returns and line feeds are removed after decoding, so only ';' separates
            // entries and a line break never splits one.
            if (data.Contains("\r"))
            {
                data = data.Replace("\r", "");
            }
            if (data.Contains("\n"))
            {
                data = data.Replace("\n", "");
            }
            return data;
        }

        /// <summary>
        /// 緩解碼
        /// </summary>
        private string Deciphering(string strText)
        {
            string newText = "";
            for (int i = 0; i < strText.Length; ++i)
            {
                // The character at index i is shifted by 2i − 12. Index 0 moves down by 12, index
                // 6 is unchanged, and index 10 moves up by 8.
                newText += (char)(strText[i] - 12 + i * 2);
            }
            return newText;
        }
    }
}
