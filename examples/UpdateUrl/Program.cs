using System;
using System.IO;
using AppUpdate;

namespace UpdateUrlExample
{
    /// <summary>
    /// Example: walks an update list (TelUrl, TelUrl_1, ...) with UpdateUrl and prints each URL in turn.
    /// Usage: UpdateUrlExample.exe [UpdateList.xml]
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            string file = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UpdateList.xml");
            UpdateUrl updateUrl = new UpdateUrl(new XmlFiles(file));
            string url;
            while (updateUrl.GetNextUpdateUrl(out url))
                Console.WriteLine("update url {0}: {1}", updateUrl.m_iIndex - 1, url);
        }
    }
}
