/*
 * Holds the shared state for Filtros, giving each of eight channels its own filter memory. There
 * are previous-sample values for the DC-removal filter and sliding sample histories for the three
 * FIR filters. The coefficient tables are filled by ConvCoefs_HexaTODecimal, and the histories are
 * created by InicializaAmostrasAnteriores. Each property exposes the array itself, so callers
 * change the shared data in place.
 */
namespace Aplicativo_ECG_QUADENIA_PC
{
    public static class Variaveis_Filtros
    {
        // Vetores: Eliminação de DC
        private static float[] info_xatu = new float[8];
        /// <summary>
        /// xant holds x[n-1] and yant holds y[n-1] for each channel, and both start at zero.
        /// </summary>
        private static float[] info_xant = new float[8];
        private static float[] info_yant = new float[8];
        /// <summary>
        /// xatu only briefly holds the current sample inside Filtra_EliminaDC.
        /// </summary>
        public static float[] xatu
        {
            get { return info_xatu; }
            set { info_xatu = value; }
        }
        public static float[] xant
        {
            get { return info_xant; }
            set { info_xant = value; }
        }
        public static float[] yant
        {
            get { return info_yant; }
            set { info_yant = value; }
        }

        // Vetores: Filtros FIR
        private static float[] info_coefs_FIR_Notch_60 = new float[501];
        /// <summary>
        /// The inner arrays stay null until InicializaAmostrasAnteriores creates them.
        /// </summary>
        private static float[][] info_amostras_anteriores_FIR_Notch_60 = new float[8][];
        public static float[] coefs_FIR_Notch_60
        {
            get { return info_coefs_FIR_Notch_60; }
            set { info_coefs_FIR_Notch_60 = value; }
        }
        public static float[][] amostras_anteriores_FIR_Notch_60
        {
            get { return info_amostras_anteriores_FIR_Notch_60; }
            set { info_amostras_anteriores_FIR_Notch_60 = value; }
        }

        /// <summary>
        /// The length must stay 301 to match Filtra_FIR_Notch_120.
        /// </summary>
        private static float[] info_coefs_FIR_Notch_120 = new float[301];
        private static float[][] info_amostras_anteriores_FIR_Notch_120 = new float[8][];
        public static float[] coefs_FIR_Notch_120
        {
            get { return info_coefs_FIR_Notch_120; }
            set { info_coefs_FIR_Notch_120 = value; }
        }
        public static float[][] amostras_anteriores_FIR_Notch_120
        {
            get { return info_amostras_anteriores_FIR_Notch_120; }
            set { info_amostras_anteriores_FIR_Notch_120 = value; }
        }

        /// <summary>
        /// The length must stay 102 to match Filtra_FIR_PBaixas_150.
        /// </summary>
        private static float[] info_coefs_FIR_PBaixas_150 = new float[102];
        private static float[][] info_amostras_anteriores_FIR_PBaixas_150 = new float[8][];
        public static float[] coefs_FIR_PBaixas_150
        {
            get { return info_coefs_FIR_PBaixas_150; }
            set { info_coefs_FIR_PBaixas_150 = value; }
        }
        /// <summary>
        /// A replacement array needs eight rows of 102 samples, or the filter loops fail.
        /// </summary>
        public static float[][] amostras_anteriores_FIR_PBaixas_150
        {
            get { return info_amostras_anteriores_FIR_PBaixas_150; }
            set { info_amostras_anteriores_FIR_PBaixas_150 = value; }
        }
    }
}
