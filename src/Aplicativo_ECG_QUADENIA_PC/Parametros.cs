/*
 * Keeps the program's shared state as static fields and constants, grouped in nested static
 * classes. The groups cover plotting buffers, acquisition sizes and display scaling for the device
 * link, beat-detection settings, a timer and an abort flag. Each property is a plain get/set over
 * a private static field, so any code can read or replace any value, whole arrays included, with
 * no locking. Jagged arrays get their outer arrays at type initialization. Their inner arrays stay
 * null until an initializer such as InicializaCanais, InicializaDerivs or calculaDerivacoes
 * allocates them.
 */
namespace Aplicativo_ECG_QUADENIA_PC
{
    class Parametros
    {
        public Parametros()
        {

        }


        /// <summary>
        /// Plotting state. canalECG holds one float array per acquisition channel. derivAtual_Perif
        /// and derivAtual_Preco hold six lead arrays each, and the Copia_ pair gives a second set
        /// of six so a reader can work on a copy rather than on arrays that are being written.
        /// </summary>
        public static class Param_Plot
        {
            /// <summary>
            /// Constantes
            /// </summary>
            public static int intervalo_Threads
            {
                get { return info_intervalo_Threads; }
                set { info_intervalo_Threads = value; }
            }

            public static int pontoInicio
            {
                get { return info_pontoInicio; }
                set { info_pontoInicio = value; }
            }

            /// <summary>
            /// numPontos_ is the length of every lead array made by InicializaDerivs.
            /// numAmostrasBLT bounds the zeroing loop in InicializaCanais.
            /// </summary>
            public const int numPontos_ = 1800;
            public const int numAmostrasBLT = 200;

            /// <summary>
            /// Decimation step, 3 by default. obtemMinMaxDerivacoes uses it as a stride, and
            /// calculaBPSDeriv and testaBeep use it as a divisor, so a value of zero makes those
            /// methods throw DivideByZeroException.
            /// </summary>
            public static int fatDizim
            {
                get { return info_fatDizim; }
                set { info_fatDizim = value; }
            }

            public const int numCanais = 8;

            public static short contFrames
            {
                get { return info_contFrames; }
                set { info_contFrames = value; }
            }

            /// <summary>
            /// RecuperaAmostrasECG fills these arrays and gravaArquivoECG reads them, both at
            /// indices 0 to 8099. calculaDerivacoes reads channels 0 and 1, and
            /// obtemMinMaxDerivacoes scans all eight.
            /// </summary>
            public static float[][] canalECG
            {
                get { return info_canalECG; }
                set { info_canalECG = value; }
            }

            public static float[][] derivAtual_Perif
            {
                get { return info_derivAtual_Perif; }
                set { info_derivAtual_Perif = value; }
            }

            public static float[][] derivAtual_Preco
            {
                get { return info_derivAtual_Preco; }
                set { info_derivAtual_Preco = value; }
            }

            //info, acrescentado variaveis para copiar as Derivações, evitando o efeito de leituras parciais:
            public static float[][] Copia_derivAtual_Perif
            {
                get { return info_Copia_derivAtual_Perif; }
                set { info_Copia_derivAtual_Perif = value; }
            }

            public static float[][] Copia_derivAtual_Preco
            {
                get { return info_Copia_derivAtual_Preco; }
                set { info_Copia_derivAtual_Preco = value; }
            }

            /// <summary>
            /// Sets the outer length of the four lead arrays and the two label arrays. The label
            /// entries start as null strings.
            /// </summary>
            public const int numDerivs_porTela = 6;

            public const int intervalo_Plot_Amostra = 400;

            public static string[] labelDeriv_Perif
            {
                get { return info_labelDeriv_Perif; }
                set { info_labelDeriv_Perif = value; }
            }

            public static string[] labelDeriv_Preco
            {
                get { return info_labelDeriv_Preco; }
                set { info_labelDeriv_Preco = value; }
            }

            //Variáveis utilizadas externamente

            private static int
                info_intervalo_Threads = 24,
                info_pontoInicio = 0,
                info_fatDizim = 3;

            private static short info_contFrames = 0;

            //Fluxo dos dados:
            //canaisECG - tranformados em derivações e armazenados em: 
            private static float[][] info_canalECG = new float[numCanais][];

            //Dados das derivações atuais
            private static float[][]
                info_derivAtual_Perif = new float[numDerivs_porTela][],
                info_derivAtual_Preco = new float[numDerivs_porTela][],
                info_Copia_derivAtual_Perif = new float[numDerivs_porTela][],
                info_Copia_derivAtual_Preco = new float[numDerivs_porTela][];

            private static string[]
                info_labelDeriv_Perif = new string[numDerivs_porTela],
                info_labelDeriv_Preco = new string[numDerivs_porTela];

            //Método para inicializar
            public static void InicializaCanais(int numAmostras)
            {
                // Each call replaces all eight channel arrays and drops earlier samples.
                // RecuperaAmostrasECG and gravaArquivoECG reach index 8099, so numAmostras below
                // 8100 makes them throw.
                for (int canal = 0; canal < numCanais; canal++)
                {
                    canalECG[canal] = new float[numAmostras];

                    // New float arrays already hold zeros. This loop writes only the first 200
                    // entries, so a numAmostras below 200 throws IndexOutOfRangeException.
                    for (int indice = 0; indice < numAmostrasBLT; ++indice)
                    {
                        canalECG[canal][indice] = 0;
                    }
                }
            }

            public static void InicializaDerivs()
            {
                // Allocates 1800 zeroed points for each of the six peripheral and six precordial
                // leads. The Copia_ arrays are not allocated here and stay null until assigned.
                for (int derivacao = 0; derivacao < numDerivs_porTela; ++derivacao)
                {
                    //periféricas
                    derivAtual_Perif[derivacao] = new float[numPontos_];

                    for (int indice = 0; indice < numPontos_; ++indice)
                    {
                        derivAtual_Perif[derivacao][indice] = 0;
                    }

                    //precordiais
                    derivAtual_Preco[derivacao] = new float[numPontos_];

                    for (int indice = 0; indice < numPontos_; ++indice)
                    {
                        derivAtual_Preco[derivacao][indice] = 0;
                    }
                }
            }

            /// <summary>
            /// Each array is built once at type initialization from ASCII text. sync is four bytes
            /// because it ends in CR LF; the other four arrays are three bytes each.
            /// </summary>
            public static byte[] sync = System.Text.Encoding.ASCII.GetBytes("OK\r\n");
            public static byte[] reset = System.Text.Encoding.ASCII.GetBytes("RST");
            public static byte[] ok = System.Text.Encoding.ASCII.GetBytes("OK!");
            public static byte[] err = System.Text.Encoding.ASCII.GetBytes("ERR");
            public static byte[] aplic = System.Text.Encoding.ASCII.GetBytes("Nbx");

        }

        /// <summary>
        /// Constants of the acquisition link, plus the mutable scaling and beat-count state that
        /// RotinasDiversas updates while a record is processed.
        /// </summary>
        public static class BLT_MiviBex
        {
            public static byte[] sync = System.Text.Encoding.ASCII.GetBytes("UUU");

            public const string codigoPareamento = "1234";

            /// <summary>
            /// The sizes fit together. 81 samples × 8 channels × 2 bytes = 1296 bytes per frame,
            /// and × 100 frames = 129600 bytes, which is the length of ParametrosComuns.dadoFrames.
            /// Per channel, 81 × 100 = 8100 samples, which is numAmostrasTotal.
            /// </summary>
            public const int
                numTentativConexao = 50,
                numCanais = 8,
                numDerivacoes = 4,
                numAmostrasPorFramePorCanal = 81,
                numAmostrasTotal = 8100,
                numBytesFrame = 1296,
                numTotalFrames = 100;

            public const int offsetAmostrasEvitarErro = 15;

            /// <summary>
            /// ObtemGanhoOffset adds this margin to the offset when valorMin is negative.
            /// </summary>
            public const int deltaOffset = 20;
            public const float valMaxMin = 80f;

            public const int numAmostrasDerivEspec = 600;

            /// <summary>
            /// ObtemGanhoOffset writes ganho and offset. They start at 1 and 0, so values pass
            /// through unchanged until a gain has been computed.
            /// </summary>
            public static float ganho
            {
                get { return info_ganho; }
                set { info_ganho = value; }
            }
            public static float offset
            {
                get { return info_offset; }
                set { info_offset = value; }
            }
            /// <summary>
            /// Running extremes kept by testaMinMax. Nothing here resets them, so they accumulate
            /// across calls until code assigns them again.
            /// </summary>
            public static float valorMax
            {
                get { return info_valorMax; }
                set { info_valorMax = value; }
            }
            public static float valorMin
            {
                get { return info_valorMin; }
                set { info_valorMin = value; }
            }
            public static string nomeArquivo
            {
                get { return info_nomeArquivo; }
                set { info_nomeArquivo = value; }
            }
            public static string nomeDeriv
            {
                get { return info_nomeDeriv; }
                set { info_nomeDeriv = value; }
            }
            /// <summary>
            /// ObtemGanhoOffset scales the value range to 90% of this height, which is 90 with the
            /// default of 100.
            /// </summary>
            public static int alturaJanela
            {
                get { return info_alturaJanela; }
                set { info_alturaJanela = value; }
            }
            public static float[][] derivECG
            {
                get { return info_derivECG; }
                set { info_derivECG = value; }
            }
            /// <summary>
            /// testaBeep accumulates the summed spacing between peaks in valorTempBPM, the number
            /// of peaks seen in numPeriodos, and the last peak position in periodoAnterior.
            /// </summary>
            public static int valorTempBPM
            {
                get { return info_valorTempBPM; }
                set { info_valorTempBPM = value; }
            }
            public static int numPeriodos
            {
                get { return info_numPeriodos; }
                set { info_numPeriodos = value; }
            }
            public static int periodoAnterior
            {
                get { return info_periodoAnterior; }
                set { info_periodoAnterior = value; }
            }

            private static float
                info_ganho = 1,
                info_offset = 0,
                info_valorMax = -20000, //Info, pode valer: -32767 (short);
                info_valorMin = 20000;  //Info, pode valer: 32767 (short);
            private static string
                info_nomeArquivo = "",
                info_nomeDeriv = "";
            private static int
                info_alturaJanela = 100,
                info_valorTempBPM = 0,
                info_numPeriodos = 0,
                info_periodoAnterior = 0;
            /// <summary>
            /// Four lead arrays. calculaDerivacoes reallocates each of them at 8100 samples on
            /// every call.
            /// </summary>
            private static float[][] info_derivECG = new float[numDerivacoes][];


        }
        /// <summary>
        /// Thresholds and state for peak detection and heart-rate estimation, used by testaBeep and
        /// calculaBPSDeriv.
        /// </summary>
        public static class Derivacoes
        {
            /// <summary>
            /// calculaBPSDeriv treats a computed BPM above valMax_BPM (240) as out of range.
            /// </summary>
            public const int
            valMax_BPM = 240,
            valContAtraso_Msg_ERRO_BPM = 10;

            /// <summary>
            /// A sample counts as a peak in testaBeep only above this fraction of
            /// BLT_MiviBex.valorMax. With valorMax 500 and the default 0.7, the threshold is 350.
            /// </summary>
            public static float percent_ValMax
            {
                get { return info_percent_ValMax; }
                set { info_percent_ValMax = value; }
            }
            public static int TamanhoJanela_Verif_Beep
            {
                get { return info_TamanhoJanela_Verif_Beep; }
                set { info_TamanhoJanela_Verif_Beep = value; }
            }
            public static int tempoMin_interBeeps
            {
                get { return info_tempoMin_interBeeps; }
                set { info_tempoMin_interBeeps = value; }
            }
            /// <summary>
            /// testaBeep divides this by fatDizim with integer division. With the defaults that
            /// gives 40 / 3 = 13, and a new peak must be more than 13 points from the previous one.
            /// </summary>
            public static int TamanhoJanela_BeeptoBeep
            {
                get { return info_TamanhoJanela_BeeptoBeep; }
                set { info_TamanhoJanela_BeeptoBeep = value; }
            }
            public static int BeepTime
            {
                get { return info_BeepTime; }
                set { info_BeepTime = value; }
            }
            public static float[,] canalECG
            {
                get { return info_canalECG; }
                set { info_canalECG = value; }
            }
            public static float[,] derivECG
            {
                get { return info_derivECG; }
                set { info_derivECG = value; }
            }
            public static int numPontos
            {
                get { return info_numPontos; }
                set { info_numPontos = value; }
            }
            public static int[] pontoBeep
            {
                get { return info_pontoBeep; }
                set { info_pontoBeep = value; }
            }
            /// <summary>
            /// Zero means no previous peak. A peak accepted at x = 0 therefore does not block the
            /// next candidate.
            /// </summary>
            public static int pontoBeepAnt
            {
                get { return info_pontoBeepAnt; }
                set { info_pontoBeepAnt = value; }
            }
            /// <summary>
            /// calculaBPSDeriv writes this value and, for an out-of-range result, restores the
            /// previous one.
            /// </summary>
            public static int BPM
            {
                get { return info_BPM; }
                set { info_BPM = value; }
            }
            public static int ContadorAtraso_ERRO_BPM
            {
                get { return info_ContadorAtraso_ERRO_BPM; }
                set { info_ContadorAtraso_ERRO_BPM = value; }
            }
            private static float info_percent_ValMax = 0.7f;
            private static int
                info_TamanhoJanela_Verif_Beep = 180,
                info_tempoMin_interBeeps = 120,
                info_TamanhoJanela_BeeptoBeep = 40,
                info_BeepTime = 300;
            /// <summary>
            /// Fixed 8 × 8100 and 4 × 8100 grids, separate from Param_Plot.canalECG and
            /// BLT_MiviBex.derivECG. Nothing reads or writes them.
            /// </summary>
            private static float[,]
                info_canalECG = new float[8, BLT_MiviBex.numAmostrasTotal],
                info_derivECG = new float[4, BLT_MiviBex.numAmostrasTotal];
            private static int info_numPontos = 0;
            private static int[] info_pontoBeep = new int[1800];
            private static int
                    info_pontoBeepAnt = 0,
                    info_BPM = 0,
                    info_ContadorAtraso_ERRO_BPM = 0;
        }

        /// <summary>
        /// Timing helpers. testaFim_Tempo measures elapsed local clock time from tempoInicial.
        /// </summary>
        public static class Temporizadores
        {
            public static System.Timers.Timer rtrBPM
            {
                get { return info_rtrBPM; }
                set { info_rtrBPM = value; }
            }
            public static System.DateTime tempoInicial
            {
                get { return info_tempoInicial; }
                set { info_tempoInicial = value; }
            }
            /// <summary>
            /// tempoInicial holds DateTime.MinValue until it is set, so the test returns true at
            /// once. A tempoMs of zero or less also returns true whenever the elapsed time is not
            /// negative.
            /// </summary>
            public static bool testaFim_Tempo(int tempoMs)
            {
                if ((System.DateTime.Now - tempoInicial).TotalMilliseconds >= tempoMs)
                {
                    return true;
                }
                return false;
            }
            public static System.TimeSpan zeroTS = System.TimeSpan.Zero;
            /// <summary>
            /// The timer is created with default settings and is not started or given a handler
            /// here.
            /// </summary>
            private static System.Timers.Timer info_rtrBPM = new System.Timers.Timer();

            private static System.DateTime info_tempoInicial;
        }
        public static class Flags
        {
            public static bool FlgAbortaThread
            {
                get { return info_FlgAbortaThread; }
                set { info_FlgAbortaThread = value; }
            }

            private static bool info_FlgAbortaThread = false;
        }
        public static class Strings
        {
            public const string pulaLinha = "\r\n";
        }

    }
}
