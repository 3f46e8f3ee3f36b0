using System.Windows.Forms;

namespace SydaLia
{
    /// <summary>
    /// Values shared between the main form and its dialogs.
    /// </summary>
    public static class GlobalVar
    {
        public static int[] ypos = new int[32];     // custom dimming curve, 32 points
        public static string AppLocalPath = Application.StartupPath;
        public static string SettingDataName = "";
        public static string CustomDimCurveName = "";
        // profile values recalled by Form3
        public static string RD_Current = "";
        public static string RD_Voltage = "";
        public static string RD_MinDim = "";
        public static string RD_CustomCurve = "";
        public static string RD_DMXAddress = "";
        public static string RD_DMXTerminal = "";
    }
}
