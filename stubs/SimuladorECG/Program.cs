// Stand-in for the ECG-QUADENIA recorder (the code calls it ECG-MiviBex), a device that these
// machines do not have. It listens on 127.0.0.1 and speaks what the program reads, in one mode:
//   aovivo    - live view, for Form1 (WiFi port)
//   wifi      - one recorded exam over WiFi, for Form6
//   bluetooth - one recorded exam over Bluetooth, for Form4 (reached through the Bluetooth
//               stand-in's device list)
// Use: SimuladorECG.exe <aovivo|wifi|bluetooth> <porta> <bpm>
// Its samples: 8 channels (I, II, V1..V6) at 500 Hz, a repeating P-QRS-T shape at the heart rate
// given, with lead II's R wave the largest value of all twelve leads.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace SimuladorECG
{
    class Program
    {
        const int amostrasPorSegundo = 500;

        // Peak of each channel, in converter units: I, II, V1..V6.
        static readonly double[] amplitudes = { 600, 1000, 300, 500, 700, 800, 700, 500 };

        static double bpm;
        static long amostraAtual;

        static int Main(string[] args)
        {
            if (args.Length != 3 || Array.IndexOf(new[] { "aovivo", "wifi", "bluetooth" }, args[0]) < 0)
            {
                Console.WriteLine("Uso: SimuladorECG.exe <aovivo|wifi|bluetooth> <porta> <bpm>");
                return 2;
            }
            string modo = args[0];
            int porta = int.Parse(args[1]);
            bpm = double.Parse(args[2], System.Globalization.CultureInfo.InvariantCulture);

            TcpListener servidor = new TcpListener(IPAddress.Loopback, porta);
            servidor.Start();
            Console.WriteLine("ECG-MiviBex simulado (" + modo + ", " + bpm + " BPM) em 127.0.0.1:" + porta);

            while (true)
            {
                using (TcpClient cliente = servidor.AcceptTcpClient())
                {
                    Console.WriteLine("Conectado: " + cliente.Client.RemoteEndPoint);
                    try
                    {
                        NetworkStream stream = cliente.GetStream();
                        if (modo == "aovivo")
                            AoVivo(stream);
                        else if (modo == "wifi")
                            ExameWiFi(stream);
                        else
                            ExameBluetooth(stream);
                    }
                    catch (Exception erro)
                    {
                        Console.WriteLine("Conexão encerrada: " + erro.Message);
                    }
                }
            }
        }

        /// <summary>
        /// A P-QRS-T complex (R peak 1.0) centred in each beat period, as gaussian waves.
        /// </summary>
        static double Forma(long amostra)
        {
            double periodo = 60.0 / bpm;
            double t = (amostra / (double)amostrasPorSegundo) % periodo - periodo / 2;
            double[,] ondas = { { -0.16, 0.12, 0.025 }, { -0.03, -0.12, 0.01 }, { 0, 1, 0.012 }, { 0.03, -0.25, 0.01 }, { 0.25, 0.3, 0.04 } };
            double valor = 0;
            for (int i = 0; i < ondas.GetLength(0); i++)
            {
                double d = (t - ondas[i, 0]) / ondas[i, 2];
                valor += ondas[i, 1] * Math.Exp(-d * d / 2);
            }
            return valor;
        }

        /// <summary>
        /// The next numAmostras samples of the 8 channels, Int16, time-interleaved.
        /// </summary>
        static byte[] ProximasAmostras(int numAmostras)
        {
            byte[] dados = new byte[numAmostras * amplitudes.Length * 2];
            for (int i = 0; i < numAmostras; i++, amostraAtual++)
            {
                double forma = Forma(amostraAtual);
                for (int canal = 0; canal < amplitudes.Length; canal++)
                {
                    BitConverter.GetBytes((short)Math.Round(amplitudes[canal] * forma)).CopyTo(dados, (i * amplitudes.Length + canal) * 2);
                }
            }
            return dados;
        }

        static string Le(NetworkStream stream, int tamanho)
        {
            byte[] buffer = new byte[tamanho];
            int lidos = 0;
            while (lidos < tamanho)
            {
                int n = stream.Read(buffer, lidos, tamanho - lidos);
                if (n == 0)
                    throw new IOException("o programa fechou a conexão");
                lidos += n;
            }
            return Encoding.ASCII.GetString(buffer);
        }

        /// <summary>
        /// Reads "OK\r\n", or a three-letter command (ERR, RST, Nbx), and returns it.
        /// </summary>
        static string LeResposta(NetworkStream stream)
        {
            string resposta = Le(stream, 3);
            return resposta == "OK\r" ? resposta + Le(stream, 1) : resposta;
        }

        static void Envia(NetworkStream stream, byte[] dados)
        {
            stream.Write(dados, 0, dados.Length);
        }

        static byte[] NomeExame()
        {
            byte[] nome = Encoding.ASCII.GetBytes("ECG_" + DateTime.Now.ToString("dd_MM_yyyy_HH_mm") + "#");
            byte[] dados = new byte[nome.Length + 1];
            dados[0] = (byte)nome.Length;
            nome.CopyTo(dados, 1);
            return dados;
        }

        static void AoVivo(NetworkStream stream)
        {
            Envia(stream, Encoding.ASCII.GetBytes("+++"));
            if (LeResposta(stream) != "OK\r\n")
                throw new IOException("sincronismo não aceito");

            byte[] nomes = Encoding.ASCII.GetBytes("I II III aVR aVL aVF V1 V2 V3 V4 V5 V6");
            byte xor = 0;
            foreach (byte b in nomes)
                xor ^= b;
            do
            {
                Envia(stream, new byte[] { (byte)nomes.Length, xor });
                Envia(stream, nomes);
            } while (LeResposta(stream) == "ERR");
            Console.WriteLine("Derivações oferecidas: " + Encoding.ASCII.GetString(nomes));

            short contador = 0;
            byte janela = 0;
            while (true)
            {
                byte[] cabecalho = new byte[8];
                Encoding.ASCII.GetBytes("FRAME").CopyTo(cabecalho, 0);
                BitConverter.GetBytes(contador++).CopyTo(cabecalho, 5);
                cabecalho[7] = janela;
                Envia(stream, cabecalho);
                if (LeResposta(stream) == "RST")
                    break;

                Envia(stream, ProximasAmostras(200));
                string resposta = LeResposta(stream);
                if (resposta == "RST")
                    break;
                janela = resposta == "Nbx" ? (byte)0 : (byte)(janela + 1);
            }
            Console.WriteLine("RST recebido: transmissão encerrada.");
        }

        static void ExameWiFi(NetworkStream stream)
        {
            Envia(stream, NomeExame());
            if (LeResposta(stream) != "OK\r\n")
                throw new IOException("nome não aceito");

            byte[][] frames = FramesExame();
            for (int frame = 0; frame < frames.Length; frame++)
            {
                Envia(stream, frames[frame]);
                if (LeResposta(stream) == "ERR")
                    frame--;
            }
            Console.WriteLine("Exame enviado: " + frames.Length + " frames.");
        }

        static void ExameBluetooth(NetworkStream stream)
        {
            Envia(stream, Encoding.ASCII.GetBytes("+++"));
            Le(stream, 3);
            Envia(stream, NomeExame());
            Le(stream, 3);

            byte[][] frames = FramesExame();
            Envia(stream, new byte[15]);
            Envia(stream, frames[0]);
            for (int frame = 1; frame < frames.Length; frame++)
            {
                Le(stream, 3);
                Envia(stream, frames[frame]);
            }
            Console.WriteLine("Exame enviado: " + frames.Length + " frames.");
        }

        /// <summary>
        /// 100 frames of 81 samples of the 8 channels: 1296 bytes each.
        /// </summary>
        static byte[][] FramesExame()
        {
            amostraAtual = 0;
            byte[][] frames = new byte[100][];
            for (int i = 0; i < frames.Length; i++)
                frames[i] = ProximasAmostras(81);
            return frames;
        }
    }
}
