using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Aplicativo_ECG_QUADENIA_PC.Tests
{
    /// <summary>
    /// The three jobs that talk to the recorder, through the forms as Form2 opens them, against the
    /// recorder's stand-in on 127.0.0.1 (the ipAP_ECG setting of these tests).
    /// </summary>
    public class GravadorTestes : IDisposable
    {
        public void Dispose()
        {
            Environment.SetEnvironmentVariable("ECG_BLUETOOTH_DISPOSITIVOS", null);
            Tela.Limpa();
        }

        /// <summary>
        /// Opens Form1 from Form2 and presses INICIAR once its traces are first painted, as a user
        /// does.
        /// </summary>
        private static Form1 IniciaAoVivo()
        {
            Tela.Clica(Tela.Inicio(false), "btn_TempoReal");
            Form1 aoVivo = Tela.Aberta<Form1>();
            Tela.Espera(() => Tela.Campo<Bitmap[]>(aoVivo, "bm_membros").Concat(Tela.Campo<Bitmap[]>(aoVivo, "bm_precord")).All(b => b != null), 10, "os traços pintados");
            Tela.Clica(aoVivo, "btn_Iniciar");
            return aoVivo;
        }

        private static bool BpmPerto(string texto, int bpm)
        {
            return int.TryParse(texto, out int valor) && Math.Abs(valor - bpm) <= 3;
        }

        /// <summary>
        /// The 100 frames that the stand-in sends for an exam at this heart rate.
        /// </summary>
        private static byte[] FramesDoGravador(int bpm)
        {
            Type simulador = Type.GetType("SimuladorECG.Program, SimuladorECG");
            simulador.GetField("bpm", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, (double)bpm);
            byte[][] frames = (byte[][])simulador.GetMethod("FramesExame", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            return frames.SelectMany(f => f).ToArray();
        }

        private static byte[] ExameGravado()
        {
            string nome = Parametros.BLT_MiviBex.nomeArquivo;
            return File.ReadAllBytes(@"C:\Arquivos_ECG" + @"\" + nome.Remove(nome.Length - 1) + ".dat");
        }

        [Fact]
        public void Form1_ao_vivo_mostra_as_derivacoes_oferecidas_e_o_BPM_e_pausa_quando_o_ECG_cai()
        {
            Form1 aoVivo;
            using (new Gravador("aovivo", ParametrosComuns.portServ, 75))
            {
                aoVivo = IniciaAoVivo();

                Tela.Espera(() => BpmPerto(Tela.Texto(aoVivo, "lblBPM"), 75), 40, "um BPM perto de 75");
                Assert.Equal("Conectado", Tela.Texto(aoVivo, "lblStsConexao"));
                string[] rotulos = { "lblDeriv_11", "lblDeriv_21", "lblDeriv_31", "lblDeriv_41", "lblDeriv_51", "lblDeriv_61",
                                     "lblDeriv_12", "lblDeriv_22", "lblDeriv_32", "lblDeriv_42", "lblDeriv_52", "lblDeriv_62" };
                Assert.Equal("I II III aVR aVL aVF V1 V2 V3 V4 V5 V6".Split(' '), rotulos.Select(r => Tela.Texto(aoVivo, r)));

                Bitmap[] tracos = Tela.Campo<Bitmap[]>(aoVivo, "bm_membros").Concat(Tela.Campo<Bitmap[]>(aoVivo, "bm_precord")).ToArray();
                Tela.Espera(() => tracos.All(traco => Enumerable.Range(0, traco.Width).Any(x => Enumerable.Range(0, traco.Height).Any(y =>
                    traco.GetPixel(x, y).ToArgb() == Color.Yellow.ToArgb()))), 20, "os 12 traços desenhados");

                float[][] perif = Parametros.Param_Plot.derivAtual_Perif;
                Assert.All(Enumerable.Range(0, 1800), i => Assert.Equal(-(perif[0][i] + perif[1][i]) / 2, perif[3][i], 1));
            }

            Tela.Espera(() => Tela.Texto(aoVivo, "lblStsConexao") == "Desconectado", 10, "a pausa");
            Assert.Contains("ERRO na Comunicação com o ECG !!!", Tela.Texto(aoVivo, "txtLOG"));
            Assert.True(Tela.Na(() => Tela.Campo<Button>(aoVivo, "btn_Iniciar").Enabled));
            Assert.Empty(Tela.Mensagens);
        }

        [Fact]
        public void Form1_sem_o_sincronismo_do_ECG_desconecta_e_espera_INICIAR()
        {
            using (new Gravador("wifi", ParametrosComuns.portServ, 75))
            {
                Form1 aoVivo = IniciaAoVivo();

                Tela.Espera(() => Tela.Texto(aoVivo, "txtLOG").Contains("ERRO de SINCRONISMO com o ECG !!!"), 20, "o erro de sincronismo");
                Assert.Equal("Desconectado", Tela.Texto(aoVivo, "lblStsConexao"));
                Assert.True(Tela.Na(() => Tela.Campo<Button>(aoVivo, "btn_Iniciar").Enabled));
            }
        }

        [Fact]
        public void Form6_recebe_o_exame_por_WiFi_grava_o_arquivo_e_abre_o_Form3()
        {
            using (new Gravador("wifi", ParametrosComuns.portServ, 75))
            {
                Tela.Clica(Tela.Inicio(false), "btn_ReceberExame");
                Tela.Espera(() => Tela.Aberta<Form3>() != null, 60, "o Form3");
            }
            Form3 doze = Tela.Aberta<Form3>();

            Assert.Equal(FramesDoGravador(75), ExameGravado());
            Assert.Equal("Arquivo Recebido:", Tela.Texto(doze, "lbl_Label_ArqRX"));
            Assert.True(BpmPerto(Tela.Texto(doze, "lbl_BPM"), 75), Tela.Texto(doze, "lbl_BPM"));
        }

        [Fact]
        public void Form4_recebe_o_exame_por_Bluetooth_grava_o_arquivo_e_abre_o_Form3()
        {
            Environment.SetEnvironmentVariable("ECG_BLUETOOTH_DISPOSITIVOS", "ECG-MiviBex=127.0.0.1:2470");
            using (new Gravador("bluetooth", 2470, 90))
            {
                Tela.Clica(Tela.Inicio(true), "btn_ReceberExame");
                Tela.Espera(() => Tela.Aberta<Form3>() != null, 60, "o Form3");
            }
            Form3 doze = Tela.Aberta<Form3>();

            // The 15 bytes before the first frame are skipped, so the last samples of the last
            // frame are left out: the file holds what was sent up to sample 8098 of channel 0.
            byte[] enviado = FramesDoGravador(90), gravado = ExameGravado();
            Assert.Equal(enviado.Take(8098 * 16 + 2), gravado.Take(8098 * 16 + 2));
            Assert.True(BpmPerto(Tela.Texto(doze, "lbl_BPM"), 90), Tela.Texto(doze, "lbl_BPM"));
        }

        [Fact]
        public void Form4_sem_resposta_do_ECG_pareado_desfaz_o_pareamento_e_volta_ao_Form2()
        {
            Environment.SetEnvironmentVariable("ECG_BLUETOOTH_DISPOSITIVOS", "ECG-MiviBex=127.0.0.1:2471");
            Tela.Clica(Tela.Inicio(true), "btn_ReceberExame");
            Form4 bluetooth = Tela.Aberta<Form4>();

            Tela.Espera(() => bluetooth.IsDisposed && Tela.Aberta<Form2>() != null, 20, "a volta ao Form2");
            Assert.Equal(new[] { "Favor PAREAR o ECG-QUADENIA com o PC, usando o PIN 1234 !!!" }, Tela.Mensagens);
            Assert.Equal(1, BlueToothStuff.Unpair((ulong)((0x7F000001L << 16) | 2471)));
        }
    }
}
