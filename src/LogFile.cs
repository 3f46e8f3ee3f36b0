using System;
using System.IO;

namespace SydaLia
{
    /// <summary>
    /// Appends the operations to Action_Record.log, one "date time,..." line each, while enabled.
    /// </summary>
    public static class LogFile
    {
        public static bool Enable = true;

        public static void SaveData(string text)
        {
            if (!Enable) return;
            File.AppendAllText(GlobalVar.AppLocalPath + "\\Action_Record.log", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "," + text + Environment.NewLine);
        }
    }
}
