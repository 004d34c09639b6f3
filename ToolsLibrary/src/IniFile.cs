using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

/// <summary>
/// 读写 INI 文件（[节] 与 键=值 行），用托管代码实现；节名与键名不区分大小写
/// </summary>
public class IniFile
{
    public string path;

    public IniFile(string INIPath)
    {
        path = INIPath;
    }

    public IniFile(string INIPath, string folder)
    {
        path = Path.Combine(folder, INIPath);
    }

    /// <summary>
    /// 读取键值，文件、节或键不存在时返回空串
    /// </summary>
    public string IniReadValue(string Section, string Key)
    {
        if (!File.Exists(path))
            return string.Empty;
        string[] lines = File.ReadAllLines(path, Encoding.Default);
        int iKey = FindKey(lines, FindSection(lines, Section), Key);
        return iKey < 0 ? string.Empty : lines[iKey].Substring(lines[iKey].IndexOf('=') + 1).Trim();
    }

    /// <summary>
    /// 写入键值，文件、节或键不存在时新建
    /// </summary>
    public void IniWriteValue(string Section, string Key, string Value)
    {
        List<string> lines = new List<string>(File.Exists(path) ? File.ReadAllLines(path, Encoding.Default) : new string[0]);
        int iSection = FindSection(lines.ToArray(), Section);
        if (iSection < 0)
        {
            lines.Add("[" + Section + "]");
            lines.Add(Key + "=" + Value);
        }
        else
        {
            int iKey = FindKey(lines.ToArray(), iSection, Key);
            if (iKey >= 0)
                lines[iKey] = Key + "=" + Value;
            else
            {
                int iEnd = iSection + 1;
                while (iEnd < lines.Count && !lines[iEnd].Trim().StartsWith("["))
                    iEnd++;
                while (iEnd > iSection + 1 && lines[iEnd - 1].Trim().Length == 0)
                    iEnd--;
                lines.Insert(iEnd, Key + "=" + Value);
            }
        }
        string dir = Path.GetDirectoryName(path);
        if (!string.IsNullOrEmpty(dir))
            Directory.CreateDirectory(dir);
        File.WriteAllLines(path, lines.ToArray(), Encoding.Default);
    }

    private static int FindSection(string[] lines, string Section)
    {
        for (int i = 0; i < lines.Length; i++)
        {
            if (string.Equals(lines[i].Trim(), "[" + Section + "]", StringComparison.OrdinalIgnoreCase))
                return i;
        }
        return -1;
    }

    private static int FindKey(string[] lines, int iSection, string Key)
    {
        if (iSection < 0)
            return -1;
        for (int i = iSection + 1; i < lines.Length && !lines[i].Trim().StartsWith("["); i++)
        {
            int iEq = lines[i].IndexOf('=');
            if (iEq > 0 && string.Equals(lines[i].Substring(0, iEq).Trim(), Key, StringComparison.OrdinalIgnoreCase))
                return i;
        }
        return -1;
    }
}
