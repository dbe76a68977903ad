/*
 * Turns the raw bytes in ParametrosComuns.dadoFrames into channel samples, derives four leads,
 * tracks their extremes to compute a display gain and offset, and detects peaks to estimate BPM.
 * Data dependencies fix the order: InicializaCanais, then RecuperaAmostrasECG, then
 * calculaDerivacoes, then obtemMinMaxDerivacoes, then ObtemGanhoOffset. Each of these steps reads
 * arrays or extremes that the step before it fills. It also saves the eight-channel record to a
 * .dat file and reloads it, tests the device by ping and internet access through wininet, starts a
 * Wi-Fi connection with netsh, and renders control trees into a bitmap.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Windows.Forms;



namespace Aplicativo_ECG_QUADENIA_PC
{
    class RotinasDiversas
    {
        [DllImport("wininet.dll", SetLastError = true)]
        public extern static int InternetAttemptConnect(uint res);
        [DllImport("wininet.dll", SetLastError = true)]
        public extern static bool InternetGetConnectedState(out int flags, int reserved);

        /// <summary>
        /// InternetAttemptConnect results are compared with this field, which starts at 0 as
        /// declared.
        /// </summary>
        public static int ERROR_SUCCESS;

        //recuperar as 100 amostras de cada FRAME, com 81 amostras cada.
        public static void RecuperaAmostrasECG(int valInicial)
        {

            // The bytes are interleaved per sample as channel 0 to 7, each value two bytes long.
            // The byte index therefore advances by 2 per channel, and sample i of frame f lands at
            // canalECG[channel][81 * f + i].
            int indexFrame = valInicial;

            for (int indexFrameContados = 0; indexFrameContados<Parametros.BLT_MiviBex.numTotalFrames; ++indexFrameContados)
            {
                for (int indexAmostradoFrame=0; indexAmostradoFrame < Parametros.BLT_MiviBex.numAmostrasPorFramePorCanal; ++indexAmostradoFrame)
                {
                    for (int canal=0; canal<Parametros.BLT_MiviBex.numCanais; ++canal)
                    {
                        LeCanal(canal, (Parametros.BLT_MiviBex.numAmostrasPorFramePorCanal * indexFrameContados) + indexAmostradoFrame, indexFrame);

                        indexFrame += 2;

                        // When valInicial is positive, reading stops once the byte index reaches
                        // 129600 - valInicial. For example, valInicial 10 reads bytes 10 and 11
                        // onward, and it returns after the pair at 129588 is read.
                        if (valInicial > 0)
                            if (indexFrame >= Parametros.BLT_MiviBex.numBytesFrame * Parametros.BLT_MiviBex.numTotalFrames - valInicial)
                                return;
                    }
                }
            }
        }

        public static void LeCanal(int canal, int indice, int index)
        {
            //Convertendo os caracteres em um Inteiro:
            short valorConvertido = BitConverter.ToInt16(new byte[] { ParametrosComuns.dadoFrames[index], ParametrosComuns.dadoFrames[index+1] }, 0);

            Parametros.Param_Plot.canalECG[canal][indice] = Convert.ToSingle(valorConvertido);
        }

        public static void calculaDerivacoes(int numAmostras)
        {
            //Inicializando variáveis:
            for (int derivAtual = 0; derivAtual < Parametros.BLT_MiviBex.numDerivacoes; ++derivAtual)
            {
                // Allocation already zeroes the new array. Every call replaces all four lead
                // arrays, and numAmostras above 8100 throws in the loop below.
                Parametros.BLT_MiviBex.derivECG[derivAtual] = new float[Parametros.BLT_MiviBex.numAmostrasTotal];

                for (int indice = 0; indice < Parametros.BLT_MiviBex.numAmostrasTotal; ++indice)
                {
                    Parametros.BLT_MiviBex.derivECG[derivAtual][indice] = 0;
                }
            }

            //Executando derivações
            // Example with canalECG[0] = 100 and [1] = 300: lead 0 = 200, lead 1 = 200 / 2 - 300 =
            // -200. Leads 2 and 3 take canalECG[0] and [1] minus half of the other channel: aVL =
            // I - II/2 and aVF = II - I/2, as in Form1.
            for (int indice = 0; indice < numAmostras; ++indice)
            {
                Parametros.BLT_MiviBex.derivECG[0][indice] = (Parametros.Param_Plot.canalECG[1][indice] - Parametros.Param_Plot.canalECG[0][indice]);

                // Lead 1 reads lead 0 at the same index, so the lead 0 line must run first.
                Parametros.BLT_MiviBex.derivECG[1][indice] = (Parametros.BLT_MiviBex.derivECG[0][indice] / 2 - Parametros.Param_Plot.canalECG[1][indice]);

                Parametros.BLT_MiviBex.derivECG[2][indice] = Parametros.Param_Plot.canalECG[0][indice] - Parametros.Param_Plot.canalECG[1][indice] / 2;

                Parametros.BLT_MiviBex.derivECG[3][indice] = Parametros.Param_Plot.canalECG[1][indice] - Parametros.Param_Plot.canalECG[0][indice] / 2;
            }
        }

        public static void obtemMinMaxDerivacoes()
        {
            for (int canal = 0; canal < Parametros.Param_Plot.numCanais; ++canal)
            {
                // Only every fatDizim-th sample is checked. With fatDizim 3 that is 8100 / 3 =
                // 2700 indices, namely 0, 3, …, 8097. All eight channels need 8100 samples, and
                // derivECG must already be allocated by calculaDerivacoes.
                for (int indice = 0; indice < (Parametros.BLT_MiviBex.numAmostrasTotal / Parametros.Param_Plot.fatDizim); ++indice)   //Info (numAmostrasTotal / 3), Reduz capacidade de processamento em 3.
                {
                    RotinasDiversas.testaMinMax(Parametros.Param_Plot.canalECG[canal][indice * Parametros.Param_Plot.fatDizim]);

                    if (canal < Parametros.BLT_MiviBex.numDerivacoes)
                    {
                        RotinasDiversas.testaMinMax(Parametros.BLT_MiviBex.derivECG[canal][indice * Parametros.Param_Plot.fatDizim]);
                    }
                }
            }
        }

        /// <summary>
        /// Each value is checked against both the minimum and the maximum, so the first one sets
        /// both.
        /// </summary>
        private static void testaMinMax(float valor)
        {
            if (valor < Parametros.BLT_MiviBex.valorMin)
            {
                Parametros.BLT_MiviBex.valorMin = valor;
            }
            if (valor > Parametros.BLT_MiviBex.valorMax)
            {
                Parametros.BLT_MiviBex.valorMax = valor;
            }
        }

        public static bool ObtemGanhoOffset()
        {
            // Worked case with valorMax 300, valorMin -100 and alturaJanela 100: delta is 400,
            // ganho = 90 / 400 = 0.225, and offset = 100 + 20 = 120. A negative delta, meaning no
            // value tested yet, returns false and leaves gain and offset unchanged.
            float deltaValoresDeriv = Parametros.BLT_MiviBex.valorMax - Parametros.BLT_MiviBex.valorMin;

            if (deltaValoresDeriv > 0)
            {
                Parametros.BLT_MiviBex.ganho = (0.90f * Parametros.BLT_MiviBex.alturaJanela) / deltaValoresDeriv;
                Parametros.BLT_MiviBex.offset = 0;

                if (Parametros.BLT_MiviBex.valorMin < 0)
                {
                    Parametros.BLT_MiviBex.offset = (-1 * Parametros.BLT_MiviBex.valorMin) + Parametros.BLT_MiviBex.deltaOffset;
                }

                return true;
            }
            else if (deltaValoresDeriv == 0)
            {
                Parametros.BLT_MiviBex.ganho = 1f;
                Parametros.BLT_MiviBex.offset = 0;
                return true;
            }
            else
                return false;
        }

        public static bool testaConexaoViaPing()
        {
            //Testando StatusSocket (ping) :
            Ping pingSender = new Ping();

            try
            {
                // Waits up to 1000 ms for one echo reply. A timeout or any other status gives
                // false, and an exception such as an unresolvable address is caught and also gives
                // false.
                if (pingSender.Send(ParametrosComuns.ipAP_ECG,1000).Status == IPStatus.Success)
                    return true;
                else
                    return false;
            }
            catch
            {
                return false;
            }
            finally
            {
                pingSender.Dispose();
            }
        }

        public static bool IsInternetConnected()
        {
            // Both checks must pass. The connection flags from the first call are discarded.
            if (!InternetGetConnectedState(out int flags, 0))
                return false;

            if (InternetAttemptConnect(0) != ERROR_SUCCESS)
                return false;

            return true;
        }

        /// <summary>
        /// Runs netsh through a hidden cmd.exe to connect to the Wi-Fi profile named in the
        /// arguments. It returns as soon as the process starts, without waiting for netsh or
        /// checking its exit code.
        /// </summary>
        public static void connectaWiFi()
        {
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo();
            psi.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            psi.FileName = "cmd.exe";
            psi.Arguments = "/C netsh wlan connect name=\"ECG-MiviBex\"";
            p.StartInfo = psi;
            p.Start();
        }

        public static void gravaArquivoECG(string nome)
        {
            string path = @"C:\Arquivos_ECG";   //hard mode :)
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            short dado;
            // The last character of nome is dropped, so "exame_" becomes C:\Arquivos_ECG\exame_
            // without the underscore, i.e. exame.dat. An empty name throws. FileMode.Create
            // overwrites any file of that name.
            BinaryWriter bw = new BinaryWriter
                        (new FileStream(path + @"\" + (nome.Remove(nome.Length - 1)) + ".dat", FileMode.Create));
            
            // Writes in the same interleaved order that RecuperaAmostrasECG reads: 64800
            // little-endian shorts, or 129600 bytes. A file written here and loaded by
            // leArquivoECG can therefore be decoded with RecuperaAmostrasECG(0). Convert.ToInt16
            // rounds each float and throws OverflowException outside the short range.
            for (int frame = 0; frame < Parametros.BLT_MiviBex.numTotalFrames; ++frame)
            {
                for (int indice = 0; indice < Parametros.BLT_MiviBex.numAmostrasPorFramePorCanal; ++indice)
                {
                    for (int canal = 0; canal < Parametros.BLT_MiviBex.numCanais; ++canal)
                    {
                        dado = Convert.ToInt16(Parametros.Param_Plot.canalECG[canal][Parametros.BLT_MiviBex.numAmostrasPorFramePorCanal * frame + indice]);

                        //escreve cada canal:
                        bw.Write(dado);
                    }
                }
            }

            bw.Close();
        }

        /// <summary>
        /// Reads a file written by gravaArquivoECG back into ParametrosComuns.dadoFrames. A file of
        /// another size than 129600 bytes is refused: false, and dadoFrames is left as it was.
        /// </summary>
        public static bool leArquivoECG(string caminho)
        {
            // Exceptions from ReadAllBytes, such as a missing file, reach the caller.
            byte[] dados = File.ReadAllBytes(caminho);

            if (dados.Length != ParametrosComuns.dadoFrames.Length)
                return false;

            ParametrosComuns.dadoFrames = dados;
            return true;
        }

        /// <summary>
        /// Draws the children of pai, and theirs, into bmp, each at its place plus origem, the
        /// last added first. DrawToBitmap draws the controls inside the one captured on Windows,
        /// but only the control itself under Mono; drawing them again changes nothing on Windows.
        /// </summary>
        public static void desenhaFilhos(Control pai, Bitmap bmp, Point origem)
        {
            for (int i = pai.Controls.Count - 1; i >= 0; i--)
            {
                Control filho = pai.Controls[i];
                Point posicao = new Point(origem.X + filho.Left, origem.Y + filho.Top);

                filho.DrawToBitmap(bmp, new Rectangle(posicao, filho.Size));
                // Each child's own position becomes the origin for its children, so offsets add up
                // down the tree.
                desenhaFilhos(filho, bmp, posicao);
            }
        }

        public static bool calculaBPSDeriv(int somaPeriodos, int contBeeps)
        {
            int auxBPM = Parametros.Derivacoes.BPM;
            if (somaPeriodos > 0)
            {
                // Worked case with contBeeps 5, somaPeriodos 200 and fatDizim 3: 30000 × 4 / 600 =
                // 200 BPM, which is accepted. A somaPeriodos of zero or less returns false and
                // leaves BPM unchanged.
                Parametros.Derivacoes.BPM = Convert.ToInt32((30000f * (contBeeps - 1)) / (somaPeriodos * Parametros.Param_Plot.fatDizim));
                if (Parametros.Derivacoes.BPM <= Parametros.Derivacoes.valMax_BPM)
                    return true;
                else
                {
                    // For a result above 240, the previous BPM is restored and true returned if
                    // the previous value was in range. Otherwise false is returned, and BPM keeps
                    // the new out-of-range value.
                    if (auxBPM > Parametros.Derivacoes.valMax_BPM)
                        return false;
                    else Parametros.Derivacoes.BPM = auxBPM;
                    return true;                    
                }
            }
            return false;
        }

        public static void testaBeep(int x, double amostra)
        {
            if (amostra > Parametros.Derivacoes.percent_ValMax * Parametros.BLT_MiviBex.valorMax)
            {
                // A candidate counts only when it is the first peak or lies far enough from the
                // last one. Consecutive samples above the threshold within that distance are
                // treated as one peak.
                if (Parametros.Derivacoes.pontoBeepAnt == 0 || (Math.Abs(x - Parametros.Derivacoes.pontoBeepAnt)) > (Parametros.Derivacoes.TamanhoJanela_BeeptoBeep / Parametros.Param_Plot.fatDizim))
                {
                    Parametros.Derivacoes.pontoBeepAnt = x;
                    // The first accepted peak only records its position. Each later peak adds its
                    // distance from the previous one, so after peaks at 10, 110 and 210,
                    // valorTempBPM grows by 200 and numPeriodos is 3.
                    if (Parametros.BLT_MiviBex.numPeriodos > 0 && Parametros.BLT_MiviBex.periodoAnterior > 0)
                        Parametros.BLT_MiviBex.valorTempBPM += (x - Parametros.BLT_MiviBex.periodoAnterior);
                    Parametros.BLT_MiviBex.numPeriodos++;
                    Parametros.BLT_MiviBex.periodoAnterior = x;
                }                
            }               
        }

    }
}
