/*
 * Drives the three jobs that talk to the ECG recorder: live display in Form1, reception over WiFi
 * in Form6 and reception over Bluetooth in Form4. Gravador runs the SimuladorECG process in a
 * given mode, port and heart rate. GravadorDeTeste scripts the recorder's side byte by byte for
 * partial, cut or silent transfers. FramesDoGravador builds the same frames inside this process
 * through reflection, so a received file can be compared byte for byte through ExameGravado.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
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
            // Clears the device list that the Bluetooth tests set, so it does not carry over to
            // the next test.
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
            // Accepts ±3 BPM around the target, e.g. 72 to 78 for 75; empty or non-numeric text
            // counts as not near.
            return int.TryParse(texto, out int valor) && Math.Abs(valor - bpm) <= 3;
        }

        /// <summary>
        /// The 100 frames that the stand-in sends for an exam at this heart rate.
        /// </summary>
        private static byte[] FramesDoGravador(int bpm)
        {
            // Loads the simulator assembly into this process and sets its static heart rate before
            // building frames, so the expected bytes follow the same rate the simulator process
            // was started with.
            Type simulador = Type.GetType("SimuladorECG.Program, SimuladorECG");
            simulador.GetField("bpm", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, (double)bpm);
            byte[][] frames = (byte[][])simulador.GetMethod("FramesExame", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            // Joins the 100 frames in sending order, the same layout as the saved .dat file.
            return frames.SelectMany(f => f).ToArray();
        }

        private static byte[] ExameGravado()
        {
            string nome = Parametros.BLT_MiviBex.nomeArquivo;
            // The received name ends in '#', which is dropped: "ECG_cortado#" is read from
            // C:\Arquivos_ECG\ECG_cortado.dat.
            return File.ReadAllBytes(@"C:\Arquivos_ECG" + @"\" + nome.Remove(nome.Length - 1) + ".dat");
        }

        [Fact]
        public void Form1_ao_vivo_mostra_as_derivacoes_oferecidas_e_o_BPM_e_pausa_quando_o_ECG_cai()
        {
            Form1 aoVivo;
            // The simulator lives only inside this block. Leaving it kills the process, so the
            // checks after the block see how the program reacts to the lost link.
            using (new Gravador("aovivo", ParametrosComuns.portServ, 75))
            {
                aoVivo = IniciaAoVivo();

                Tela.Espera(() => BpmPerto(Tela.Texto(aoVivo, "lblBPM"), 75), 40, "um BPM perto de 75");
                Assert.Equal("Conectado", Tela.Texto(aoVivo, "lblStsConexao"));
                string[] rotulos = { "lblDeriv_11", "lblDeriv_21", "lblDeriv_31", "lblDeriv_41", "lblDeriv_51", "lblDeriv_61",
                                     "lblDeriv_12", "lblDeriv_22", "lblDeriv_32", "lblDeriv_42", "lblDeriv_52", "lblDeriv_62" };
                Assert.Equal("I II III aVR aVL aVF V1 V2 V3 V4 V5 V6".Split(' '), rotulos.Select(r => Tela.Texto(aoVivo, r)));

                Bitmap[] tracos = Tela.Campo<Bitmap[]>(aoVivo, "bm_membros").Concat(Tela.Campo<Bitmap[]>(aoVivo, "bm_precord")).ToArray();
                // Polls every pixel of all 12 bitmaps until each holds at least one yellow pixel,
                // i.e. a trace was drawn in every box.
                Tela.Espera(() => tracos.All(traco => Enumerable.Range(0, traco.Width).Any(x => Enumerable.Range(0, traco.Height).Any(y =>
                    traco.GetPixel(x, y).ToArgb() == Color.Yellow.ToArgb()))), 20, "os 12 traços desenhados");

                float[][] perif = Parametros.Param_Plot.derivAtual_Perif;
                // aVR, index 3 of the limb leads, must equal −(I + II) / 2 to one decimal over the
                // 1800 samples shown.
                Assert.All(Enumerable.Range(0, 1800), i => Assert.Equal(-(perif[0][i] + perif[1][i]) / 2, perif[3][i], 1));
            }

            Tela.Espera(() => Tela.Texto(aoVivo, "lblStsConexao") == "Desconectado", 10, "a pausa");
            Assert.Contains("ERRO na Comunicação com o ECG !!!", Tela.Texto(aoVivo, "txtLOG"));
            Assert.True(Tela.Na(() => Tela.Campo<Button>(aoVivo, "btn_Iniciar").Enabled));
            // The lost link is reported only in the log, with no message box.
            Assert.Empty(Tela.Mensagens);
        }

        [Fact]
        public void Form1_sem_o_sincronismo_do_ECG_desconecta_e_espera_INICIAR()
        {
            // Here the simulator runs in wifi mode, and Form1 is expected to log a sync error and
            // disconnect.
            using (new Gravador("wifi", ParametrosComuns.portServ, 75))
            {
                Form1 aoVivo = IniciaAoVivo();

                Tela.Espera(() => Tela.Texto(aoVivo, "txtLOG").Contains("ERRO de SINCRONISMO com o ECG !!!"), 20, "o erro de sincronismo");
                Assert.Equal("Desconectado", Tela.Texto(aoVivo, "lblStsConexao"));
                Assert.True(Tela.Na(() => Tela.Campo<Button>(aoVivo, "btn_Iniciar").Enabled));
            }
        }

        [Fact]
        public void Form1_redimensionado_escala_do_tamanho_original_e_o_traco_cabe_na_caixa()
        {
            Tela.Clica(Tela.Inicio(false), "btn_TempoReal");
            Form1 aoVivo = Tela.Aberta<Form1>();
            PictureBox caixa = Tela.Campo<PictureBox>(aoVivo, "pictBox11");
            Size original = Tela.Na(() => aoVivo.Size);
            // Taken before any resize, as the base the layout is scaled from.
            Rectangle retangulo = Tela.Na(() => caixa.Bounds);

            // Two steps, as a drag of the window edge makes; the layout follows the original one.
            Tela.Na(() => aoVivo.Size = new Size(original.Width - 100, original.Height - 60));
            // After the second step, the box must equal the original size scaled by the total
            // ratio. For example, an original width of 1000 and a box of 300 give (int)(300 × 800
            // / 1000) = 240.
            Tela.Na(() => aoVivo.Size = new Size(original.Width - 200, original.Height - 120));
            Size agora = Tela.Na(() => aoVivo.Size);
            Assert.Equal((int)(retangulo.Width * ((float)agora.Width / original.Width)), Tela.Na(() => caixa.Width));
            Assert.Equal((int)(retangulo.Height * ((float)agora.Height / original.Height)), Tela.Na(() => caixa.Height));

            // A window of only positive values, as with a baseline offset, spans the new box from
            // its bottom edge to 10% below its top.
            BindingFlags privado = BindingFlags.Instance | BindingFlags.NonPublic;
            // Private fields set by reflection give a value window of 900 to 1000, all above zero.
            typeof(Form1).GetField("valorMin", privado).SetValue(aoVivo, 900f);
            typeof(Form1).GetField("valorMax", privado).SetValue(aoVivo, 1000f);
            Assert.True(Tela.Na(() => (bool)typeof(Form1).GetMethod("ObtemGanhoOffset", privado).Invoke(aoVivo, null)));
            float ganho = Tela.Campo<float>(aoVivo, "ganho"), offset = Tela.Campo<float>(aoVivo, "offset");
            int altura = Tela.Campo<int>(aoVivo, "alturaJanela"), alturaCaixa = Tela.Na(() => caixa.Height);
            // A value maps to y = alturaJanela − ganho × (value + offset). 900 must land on the
            // box bottom (y = box height) and 1000 at 10% of the height, e.g. y = 18 for a box 180
            // high.
            Assert.Equal(alturaCaixa, altura - ganho * (900 + offset), 1);
            Assert.Equal(alturaCaixa * 0.1f, altura - ganho * (1000 + offset), 1);
        }

        [Fact]
        public void Form6_recebe_o_exame_por_WiFi_grava_o_arquivo_e_abre_o_Form3()
        {
            using (new Gravador("wifi", ParametrosComuns.portServ, 75))
            {
                Tela.Clica(Tela.Inicio(false), "btn_ReceberExame");
                // Allows up to 60 s for all 100 frames to arrive and Form3 to open.
                Tela.Espera(() => Tela.Aberta<Form3>() != null, 60, "o Form3");
            }
            Form3 doze = Tela.Aberta<Form3>();

            // The saved file must hold exactly the 100 × 1296 = 129600 bytes sent for 75 BPM.
            Assert.Equal(FramesDoGravador(75), ExameGravado());
            Assert.Equal("Arquivo Recebido:", Tela.Texto(doze, "lbl_Label_ArqRX"));
            Assert.True(BpmPerto(Tela.Texto(doze, "lbl_BPM"), 75), Tela.Texto(doze, "lbl_BPM"));
        }

        /// <summary>
        /// The steps of the WiFi recorder up to the frames: the name, and its acknowledge.
        /// </summary>
        private static void NomeWiFi(NetworkStream stream)
        {
            byte[] nome = GravadorDeTeste.Nome("ECG_cortado#");
            GravadorDeTeste.Envia(stream, nome, 0, nome.Length);
            // The program acknowledges the name with 4 bytes; reading them keeps the frames that
            // follow in step.
            GravadorDeTeste.Le(stream, 4);
        }

        [Fact]
        public void Form6_pede_de_novo_o_ultimo_frame_cortado_e_o_grava_no_lugar_certo()
        {
            byte[] exame = FramesDoGravador(75);
            bool cortado = false;
            using (new GravadorDeTeste(ParametrosComuns.portServ, stream =>
            {
                NomeWiFi(stream);
                for (int frame = 0; frame < 100; frame++)
                {
                    // Only the first attempt at frame 99 is cut; cortado makes its resend whole.
                    if (frame == 99 && !cortado)
                    {
                        // Part of the last frame, then silence until the program answers.
                        cortado = true;
                        // Frame 99 starts at byte 99 × 1296 = 128304; only 600 of its bytes go
                        // out.
                        GravadorDeTeste.Envia(stream, exame, frame * 1296, 600);
                        // Blocks until the program answers the cut frame; the loop body then sends
                        // the full frame.
                        GravadorDeTeste.Le(stream, 3);
                    }
                    GravadorDeTeste.Envia(stream, exame, frame * 1296, 1296);
                    string resposta = GravadorDeTeste.Le(stream, 3);
                    // An ERR answer asks for the same frame again, so the counter steps back and
                    // the frame is resent. Any other 3-byte answer is followed by one more byte,
                    // read to stay in step.
                    if (resposta == "ERR")
                        frame--;
                    else
                        GravadorDeTeste.Le(stream, 1);
                }
            }))
            {
                Tela.Clica(Tela.Inicio(false), "btn_ReceberExame");
                Tela.Espera(() => Tela.Aberta<Form3>() != null, 90, "o Form3");
            }

            Assert.True(cortado);
            // The file equals the frames only if the 600 partial bytes were dropped and the resent
            // frame 99 was written at its own offset.
            Assert.Equal(exame, ExameGravado());
        }

        [Fact]
        public void Form6_com_a_conexao_fechada_no_meio_do_frame_avisa_e_volta_ao_Form2()
        {
            byte[] exame = FramesDoGravador(75);
            using (new GravadorDeTeste(ParametrosComuns.portServ, stream =>
            {
                NomeWiFi(stream);
                // Returning after 600 bytes ends the steps, and disposing the client closes the
                // connection in the middle of frame 0.
                GravadorDeTeste.Envia(stream, exame, 0, 600);
            }))
            {
                Tela.Clica(Tela.Inicio(false), "btn_ReceberExame");
                Form6 wifi = Tela.Aberta<Form6>();
                Tela.Espera(() => wifi.IsDisposed && Tela.Aberta<Form2>() != null, 30, "a volta ao Form2");
            }
            Assert.Equal(new[] { "ERRO na recepção do ECG !!!" }, Tela.Mensagens);
        }

        [Fact]
        public void Form6_pede_o_frame_tres_vezes_e_na_quarta_falha_desiste_sem_o_confirmar()
        {
            System.Text.StringBuilder recebido = new System.Text.StringBuilder();
            using (new GravadorDeTeste(ParametrosComuns.portServ, stream =>
            {
                NomeWiFi(stream);
                string parte;
                // No frame is ever sent. Every byte the program writes is collected until it
                // closes the connection, or until the 30 s read timeout throws.
                while ((parte = GravadorDeTeste.Le(stream, 1)) != "")
                {
                    recebido.Append(parte);
                }
            }))
            {
                Tela.Clica(Tela.Inicio(false), "btn_ReceberExame");
                Tela.Espera(() => Tela.Aberta<Form2>() != null, 40, "a volta ao Form2");
                Thread.Sleep(1000);
            }
            Assert.Equal(new[] { "ERRO na recepção do ECG !!!" }, Tela.Mensagens);
            // Three requests for the frame, and no acknowledge after the fourth failure.
            Assert.Equal("ERRERRERR", recebido.ToString());
        }

        [Fact]
        public void Form6_sem_o_ECG_na_porta_desiste_depois_das_tentativas_e_volta_ao_Form2()
        {
            // Nothing listens on the WiFi port in this test, so every connection attempt fails.
            Tela.Clica(Tela.Inicio(false), "btn_ReceberExame");
            Form6 wifi = Tela.Aberta<Form6>();

            Tela.Espera(() => wifi.IsDisposed && Tela.Aberta<Form2>() != null, 40, "a volta ao Form2");
            Assert.Equal(new[] { "ERRO na conexão com o ECG !!!" }, Tela.Mensagens);
            // The status label still shows the connecting text after the form has closed.
            Assert.Equal("Conectando...", Tela.Texto(wifi, "lblStatusConexao"));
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
            // 8098 samples of 16 bytes plus the 2 bytes of channel 0 of sample 8098 = 129570 of
            // the 129600 bytes.
            Assert.Equal(enviado.Take(8098 * 16 + 2), gravado.Take(8098 * 16 + 2));
            Assert.True(BpmPerto(Tela.Texto(doze, "lbl_BPM"), 90), Tela.Texto(doze, "lbl_BPM"));
        }

        [Fact]
        public void Form4_junta_o_nome_e_os_frames_que_chegam_em_partes_e_fecha_a_conexao_no_fim()
        {
            Environment.SetEnvironmentVariable("ECG_BLUETOOTH_DISPOSITIVOS", "ECG-MiviBex=127.0.0.1:2472");
            // The 15 bytes the program skips come before the frames, so frame f starts at byte 15
            // + f × 1296.
            byte[] exame = new byte[15].Concat(FramesDoGravador(90)).ToArray(), nome = GravadorDeTeste.Nome("ECG_em_partes#");
            bool fechada = false;
            using (new GravadorDeTeste(2472, stream =>
            {
                // The script opens with "+++" and waits for the program's 3-byte answer before
                // sending the name.
                GravadorDeTeste.Envia(stream, System.Text.Encoding.ASCII.GetBytes("+++"), 0, 3);
                GravadorDeTeste.Le(stream, 3);
                // The name arrives split after 6 bytes (the length byte and five characters), 300
                // ms apart, so the program must join reads.
                GravadorDeTeste.Envia(stream, nome, 0, 6);
                Thread.Sleep(300);
                GravadorDeTeste.Envia(stream, nome, 6, nome.Length - 6);
                GravadorDeTeste.Le(stream, 3);
                // 1311 = 15 + 1296: the skipped bytes and frame 0 go in one write.
                GravadorDeTeste.Envia(stream, exame, 0, 1311);
                for (int frame = 1; frame < 100; frame++)
                {
                    // Each later frame is sent only after the program's 3-byte answer to the one
                    // before it.
                    GravadorDeTeste.Le(stream, 3);
                    // The second frame comes in two parts, a few reads of the program apart.
                    int parte = frame == 1 ? 500 : 1296;
                    GravadorDeTeste.Envia(stream, exame, 15 + frame * 1296, parte);
                    Thread.Sleep(frame == 1 ? 300 : 0);
                    GravadorDeTeste.Envia(stream, exame, 15 + frame * 1296 + parte, 1296 - parte);
                }
                // An empty read means the program closed its side once all 100 frames were in.
                fechada = GravadorDeTeste.Le(stream, 1) == "";
            }))
            {
                Tela.Clica(Tela.Inicio(true), "btn_ReceberExame");
                Tela.Espera(() => Tela.Aberta<Form3>() != null, 60, "o Form3");
                Tela.Espera(() => fechada, 10, "a conexão fechada");
            }

            // The whole name, '#' included, shows that the two parts were joined.
            Assert.Equal("ECG_em_partes#", Parametros.BLT_MiviBex.nomeArquivo);
            // With the 15 leading bytes skipped, the file must match the frames through channel 0
            // of sample 8098.
            Assert.Equal(exame.Skip(15).Take(8098 * 16 + 2), ExameGravado().Take(8098 * 16 + 2));
        }

        [Fact]
        public void Form4_sem_resposta_do_ECG_pareado_desfaz_o_pareamento_e_volta_ao_Form2()
        {
            // Nothing listens on port 2471, so the listed device never answers.
            Environment.SetEnvironmentVariable("ECG_BLUETOOTH_DISPOSITIVOS", "ECG-MiviBex=127.0.0.1:2471");
            Tela.Clica(Tela.Inicio(true), "btn_ReceberExame");
            Form4 bluetooth = Tela.Aberta<Form4>();

            Tela.Espera(() => bluetooth.IsDisposed && Tela.Aberta<Form2>() != null, 20, "a volta ao Form2");
            Assert.Equal(new[] { "Favor PAREAR o ECG-QUADENIA com o PC, usando o PIN 1234 !!!" }, Tela.Mensagens);
            // The key packs the listed address above the port in its low 16 bits: 0x7F000001 << 16
            // | 2471 = 0x7F00000109A7. Unpair on that key must return 1.
            Assert.Equal(1, BlueToothStuff.Unpair((ulong)((0x7F000001L << 16) | 2471)));
        }
    }
}
