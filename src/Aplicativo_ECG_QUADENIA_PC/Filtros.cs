/*
 * Filters ECG samples for up to eight channels using state held in Variaveis_Filtros.
 * ConvCoefs_HexaTODecimal loads the FIR coefficient tables from hex text.
 * InicializaAmostrasAnteriores must run before any Filtra_FIR_* call, because until then the
 * per-channel history arrays are null. Each filter call then takes one sample for one channel,
 * updates that channel's history and returns the filtered value.
 */
namespace Aplicativo_ECG_QUADENIA_PC
{
    public static class Filtros
    {
        public static void ConvCoefs_HexaTODecimal(string filtro, string coefs)
        {
            int iColoca;
            float fColoca;
            // Expects comma-separated hex words, one per tap. A list longer than the target table
            // throws IndexOutOfRangeException.
            string[] sHex = coefs.Split(',');
            for (int i = 0; i < sHex.Length; i++)
            {
                // Converte valores de string hexa para decimal NA MÃO
                iColoca = System.Convert.ToInt32(sHex[i], 16);
                // Reads the low 16 bits as a two's-complement Q15 value, and any higher bits are
                // dropped. For example, "4000" is 16384/32768 = 0.5, and "8000" is -32768/32768 =
                // -1.0.
                fColoca = (float)(-(iColoca & 32768) | (iColoca & 32767)) / 32768;
                // The table is chosen by a substring of filtro, and any name containing neither
                // "60" nor "120" fills the low-pass table.
                if (filtro.Contains("60"))
                {
                    Variaveis_Filtros.coefs_FIR_Notch_60[i] = fColoca;
                }
                else if (filtro.Contains("120"))
                {
                    Variaveis_Filtros.coefs_FIR_Notch_120[i] = fColoca;
                }
                else
                {
                    Variaveis_Filtros.coefs_FIR_PBaixas_150[i] = fColoca;
                }
            }
        }

        public static void InicializaAmostrasAnteriores()
        {
            // There is one history per channel, indexes 0 to 7, and each is sized to the tap count
            // of its coefficient table.
            for (int i = 0; i < 8; i++)
            {
                Variaveis_Filtros.amostras_anteriores_FIR_Notch_60[i] = new float[501];
                for (int j = 0; j < 501; j++)
                {
                    Variaveis_Filtros.amostras_anteriores_FIR_Notch_60[i][j] = 0;
                }

                Variaveis_Filtros.amostras_anteriores_FIR_Notch_120[i] = new float[301];
                for (int j = 0; j < 301; j++)
                {
                    Variaveis_Filtros.amostras_anteriores_FIR_Notch_120[i][j] = 0;
                }

                Variaveis_Filtros.amostras_anteriores_FIR_PBaixas_150[i] = new float[102];
                for (int j = 0; j < 102; j++)
                {
                    Variaveis_Filtros.amostras_anteriores_FIR_PBaixas_150[i][j] = 0;
                }
            }
        }

        public static float Filtra_EliminaDC(float amostra, int numCanal)
        {
            // Filtro digital passa-altas: y[n] = x[n] - x[n-1] + a*y[n-1]

            Variaveis_Filtros.xatu[numCanal] = amostra;
            // A first-order high-pass with pole 0.992. From zero state, a constant input of 1
            // gives 1, 0.992, 0.984… so the DC level decays away.
            Variaveis_Filtros.yant[numCanal] = Variaveis_Filtros.xatu[numCanal] - Variaveis_Filtros.xant[numCanal] + 0.992f * Variaveis_Filtros.yant[numCanal];

            // Keeps x[n-1] for this channel's next call.
            Variaveis_Filtros.xant[numCanal] = Variaveis_Filtros.xatu[numCanal];
            return Variaveis_Filtros.yant[numCanal];
        }

        public static float Filtra_FIR_Notch_60(float amostra, int numCanal)
        {
            float sum = 0;

            // Shifts the window left by one, so the oldest sample at index 0 is discarded.
            for (int i = 1; i < 501; i++)
            {
                Variaveis_Filtros.amostras_anteriores_FIR_Notch_60[numCanal][i - 1] = Variaveis_Filtros.amostras_anteriores_FIR_Notch_60[numCanal][i];
            }
            // The newest sample goes at index 500, so coefficient 500 weighs the current input and
            // coefficient 0 the oldest.
            Variaveis_Filtros.amostras_anteriores_FIR_Notch_60[numCanal][500] = amostra;

            for (int i = 0; i < 501; i++)
            {
                // A direct-form FIR of 501 multiply-adds per sample.
                sum += Variaveis_Filtros.coefs_FIR_Notch_60[i] * Variaveis_Filtros.amostras_anteriores_FIR_Notch_60[numCanal][i];
            }

            return sum;
        }

        public static float Filtra_FIR_Notch_120(float amostra, int numCanal)
        {
            float sum = 0;

            // The same sliding window as the 60 filter, here with 301 taps.
            for (int i = 1; i < 301; i++)
            {
                Variaveis_Filtros.amostras_anteriores_FIR_Notch_120[numCanal][i - 1] = Variaveis_Filtros.amostras_anteriores_FIR_Notch_120[numCanal][i];
            }
            Variaveis_Filtros.amostras_anteriores_FIR_Notch_120[numCanal][300] = amostra;

            for (int i = 0; i < 301; i++)
            {
                sum += Variaveis_Filtros.coefs_FIR_Notch_120[i] * Variaveis_Filtros.amostras_anteriores_FIR_Notch_120[numCanal][i];
            }

            return sum;
        }

        public static float Filtra_FIR_PBaixas_150(float amostra, int numCanal)
        {
            float sum = 0;

            // The same sliding window, here with 102 taps and the newest sample at index 101.
            for (int i = 1; i < 102; i++)
            {
                Variaveis_Filtros.amostras_anteriores_FIR_PBaixas_150[numCanal][i - 1] = Variaveis_Filtros.amostras_anteriores_FIR_PBaixas_150[numCanal][i];
            }
            Variaveis_Filtros.amostras_anteriores_FIR_PBaixas_150[numCanal][101] = amostra;

            for (int i = 0; i < 102; i++)
            {
                sum += Variaveis_Filtros.coefs_FIR_PBaixas_150[i] * Variaveis_Filtros.amostras_anteriores_FIR_PBaixas_150[numCanal][i];
            }

            return sum;
        }
    }
}
