/*
 * Holds the 129600-byte raw frame buffer, the device IP address read from settings, and the server
 * port.
 */
namespace Aplicativo_ECG_QUADENIA_PC
{
    class ParametrosComuns
    {
        public static byte[] dadoFrames { get { return info_dadoFrames; } set { info_dadoFrames = value; } }

        public static string ipAP_ECG { get { return Properties.Settings.Default.ipAP_ECG; } }
        public const int portServ = 2469;

        private static byte[] info_dadoFrames = new byte[129600];
    }
}
