using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Aplicativo_ECG_QUADENIA_PC.Tests
{
    /// <summary>
    /// Runs the program's forms on one UI thread with its own message loop, as the program does,
    /// with the device address setting pointed at this machine.
    /// Message boxes are closed as they open and their texts kept; a file dialog is answered with
    /// the file set in Arquivo.
    /// </summary>
    static class Tela
    {
        private static readonly object trava = new object();
        private static Control alvo;

        public static readonly List<string> Mensagens = new List<string>();

        public static string Arquivo;

        private static Control Alvo
        {
            get
            {
                lock (trava)
                {
                    if (alvo == null)
                    {
                        // The recorder's stand-in listens on this machine.
                        Properties.Settings.Default["ipAP_ECG"] = "127.0.0.1";
                        ManualResetEvent pronto = new ManualResetEvent(false);
                        Thread ui = new Thread(() =>
                        {
                            Control controle = new Control();
                            IntPtr criaJanela = controle.Handle;
                            System.Windows.Forms.Timer vigia = new System.Windows.Forms.Timer { Interval = 100 };
                            vigia.Tick += (s, e) => Vigia();
                            vigia.Start();
                            alvo = controle;
                            pronto.Set();
                            while (true)
                            {
                                Application.Run();
                            }
                        });
                        ui.IsBackground = true;
                        ui.Start();
                        pronto.WaitOne();
                    }
                    return alvo;
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread and waits for it; a UI thread blocked for a minute fails the test.
        /// </summary>
        public static T Na<T>(Func<T> acao)
        {
            if (!Alvo.InvokeRequired)
            {
                return acao();
            }
            IAsyncResult chamada = Alvo.BeginInvoke(acao);
            Assert.True(chamada.AsyncWaitHandle.WaitOne(60000), "A tela não responde");
            return (T)Alvo.EndInvoke(chamada);
        }

        public static void Na(Action acao)
        {
            Na(() => { acao(); return 0; });
        }

        /// <summary>
        /// Runs on the UI thread without waiting, for what runs a message loop of its own there.
        /// </summary>
        public static void Depois(Action acao)
        {
            Alvo.BeginInvoke(acao);
        }

        /// <summary>
        /// Waits, with the UI thread free, until the condition holds there.
        /// </summary>
        public static void Espera(Func<bool> condicao, int segundos, string oQue)
        {
            Stopwatch relogio = Stopwatch.StartNew();
            while (!Na(condicao))
            {
                Assert.True(relogio.Elapsed.TotalSeconds < segundos, "Esperava: " + oQue);
                Thread.Sleep(100);
            }
        }

        public static T Aberta<T>() where T : Form
        {
            return Na(() => Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible));
        }

        public static T Campo<T>(object objeto, string nome)
        {
            return (T)objeto.GetType().GetField(nome, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(objeto);
        }

        /// <summary>
        /// A new start screen, shown, with its WiFi/Bluetooth switch set.
        /// </summary>
        public static Form2 Inicio(bool bluetooth)
        {
            return Na(() =>
            {
                Form2 f = new Form2();
                f.Show();
                Campo<CheckBox>(f, "chk_Bluetooth").Checked = bluetooth;
                return f;
            });
        }

        public static string Texto(Form form, string controle)
        {
            return Na(() => Campo<Control>(form, controle).Text);
        }

        public static void Clica(Form form, string botao)
        {
            Na(() => Campo<Button>(form, botao).PerformClick());
        }

        /// <summary>
        /// Closes what a test left open, without the FormClosed of Form2 that ends the program.
        /// A test that connects Form1 ends its recorder's stand-in first.
        /// </summary>
        public static void Limpa()
        {
            // Form1's threads stop on their own once the connection drops; they use its controls
            // until then.
            foreach (Form1 aoVivo in Na(() => Application.OpenForms.OfType<Form1>().ToList()))
            {
                foreach (string nome in new[] { "threadRX_BLT", "threadPlotaDerivs" })
                {
                    Campo<Thread>(aoVivo, nome)?.Join(20000);
                }
            }
            Na(() =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    f.Dispose();
                }
            });
            Mensagens.Clear();
            Arquivo = null;
        }

        private static void Vigia()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                string tipo = f.GetType().Name;
                if (tipo == "MessageBoxForm" && f.Visible)
                {
                    Mensagens.Add(Campo<string>(f, "msgbox_text"));
                    f.Close();
                }
                else if (tipo == "DialogForm" && f.Visible && Arquivo != null)
                {
                    object dialogo = f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                    FieldInfo nome = typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic);
                    FieldInfo botao = typeof(FileDialog).GetField("openSaveButton", BindingFlags.Instance | BindingFlags.NonPublic);
                    ((ComboBox)nome.GetValue(dialogo)).Text = Arquivo;
                    Arquivo = null;
                    ((Button)botao.GetValue(dialogo)).PerformClick();
                }
            }
        }
    }

    /// <summary>
    /// The recorder's stand-in, started in one mode on 127.0.0.1 for the length of a test.
    /// </summary>
    class Gravador : IDisposable
    {
        private readonly Process processo;

        public Gravador(string modo, int porta, int bpm)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SimuladorECG.exe");
            processo = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + modo + " " + porta + " " + bpm)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            string primeiraLinha = processo.StandardOutput.ReadLine();
            if (primeiraLinha == null || !primeiraLinha.Contains("simulado"))
            {
                Dispose();
                Assert.Fail("O simulador não iniciou na porta " + porta);
            }
        }

        public void Dispose()
        {
            if (!processo.HasExited)
            {
                processo.Kill();
            }
            processo.WaitForExit();
        }
    }

    /// <summary>
    /// A recorder played by the test itself on 127.0.0.1, for what the stand-in does not do: data
    /// in parts, a frame cut short, a dropped or silent connection. It takes one connection and
    /// runs the test's steps on it, on a thread of its own.
    /// </summary>
    class GravadorDeTeste : IDisposable
    {
        private readonly TcpListener servidor;
        private readonly Thread roteiro;

        public GravadorDeTeste(int porta, Action<NetworkStream> passos)
        {
            servidor = new TcpListener(IPAddress.Loopback, porta);
            servidor.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            servidor.Start();
            roteiro = new Thread(() =>
            {
                try
                {
                    using (TcpClient cliente = servidor.AcceptTcpClient())
                    {
                        NetworkStream stream = cliente.GetStream();
                        stream.ReadTimeout = 30000;
                        passos(stream);
                    }
                }
                catch (Exception)
                {
                    // A connection that the program drops, or that the test ends, ends the steps;
                    // the test judges what the program did.
                }
            });
            roteiro.IsBackground = true;
            roteiro.Start();
        }

        /// <summary>
        /// Up to n bytes, fewer when the program closes the connection first.
        /// </summary>
        public static string Le(NetworkStream stream, int n)
        {
            byte[] dados = new byte[n];
            int lidos = 0, ultimo = 1;
            while (lidos < n && ultimo > 0)
            {
                ultimo = stream.Read(dados, lidos, n - lidos);
                lidos += ultimo;
            }
            return Encoding.ASCII.GetString(dados, 0, lidos);
        }

        public static void Envia(NetworkStream stream, byte[] dados, int inicio, int quantos)
        {
            stream.Write(dados, inicio, quantos);
            stream.Flush();
        }

        /// <summary>
        /// The exam's name as the recorder sends it: its length in one byte, then the name.
        /// </summary>
        public static byte[] Nome(string nome)
        {
            return new[] { (byte)nome.Length }.Concat(Encoding.ASCII.GetBytes(nome)).ToArray();
        }

        public void Dispose()
        {
            servidor.Stop();
            roteiro.Join(40000);
        }
    }
}
