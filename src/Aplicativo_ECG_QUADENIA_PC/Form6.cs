/*
 * Runs a timed, step-by-step WiFi session that receives one recording from the ECG device and then
 * hands off to the next screen. Load starts two timers. timer1 drives a state machine through
 * info_Status_Conexao_WIFI: check the network, ping the device, open a TCP connection, receive a
 * length-prefixed file name and answer it with sync, then read fixed-size frames, acknowledging
 * each or asking for a resend. timer2 only animates the waiting bars. Every failure shows a
 * message, closes this form and opens Form2. After the last frame the samples are processed and
 * Form3 opens.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Management;
using System.Data;
using System.Text;
using System.IO;

namespace Aplicativo_ECG_QUADENIA_PC
{
    public class Form6: Form
    {
        /// <summary>
        /// Created in state 2, read and written in states 3 and 4, and closed in Dispose.
        /// </summary>
        TcpClient client;
        NetworkStream stream;

        /// <summary>
        /// info_Status_Conexao_WIFI is timer1's current step, 0 to 4. contFrames_RX counts finished
        /// frames. index_dadoFrame counts bytes of the frame in progress. index_dadoFrame_Total is
        /// the write offset into ParametrosComuns.dadoFrames. controlWait is timer2's animation
        /// step.
        /// </summary>
        Int32 info_Status_Conexao_WIFI, contFrames_RX,
              index_dadoFrame, index_dadoFrame_Total,controlWait;
        Boolean infoDisp_Internet;
        Int32 numTentativasConexao;
        /// <summary>
        /// Counts failed reads of the current frame and is cleared after each complete frame.
        /// </summary>
        Int32 numTentativasTX_WIFI;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnWait;
        private System.Windows.Forms.Label lbl_Wait4;
        private System.Windows.Forms.Label lbl_Wait3;
        private System.Windows.Forms.Label lbl_Wait2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbl_Wait1;
        private System.Windows.Forms.Label lbl_Percent;
        private System.Windows.Forms.Label lbl_msg_Aguarde;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblStatusConexao;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Button btn_Cancelar;

        public Form6()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets every field state 0 relies on before the timers are enabled, so timer1's first tick
        /// starts from a known step.
        /// </summary>
        private void Form6_Load(object sender, EventArgs e)
        {
            lblStatusConexao.Text = "Desconectado";
            lblStatusConexao.ForeColor = System.Drawing.Color.Red;

            lbl_Wait1.Visible = false; lbl_Wait2.Visible = false;
            lbl_Wait3.Visible = false; lbl_Wait4.Visible = false;
            pnWait.Visible = true;
            timer2.Interval = 500;

            info_Status_Conexao_WIFI = 0;
            timer1.Interval = 200;

            lbl_msg_Aguarde.Visible = true;
            lbl_Percent.Visible = false;

            // The channel buffers are sized from numAmostrasTotal before any data can arrive.
            Parametros.Param_Plot.InicializaCanais(Parametros.BLT_MiviBex.numAmostrasTotal);
            timer2.Enabled = true;
            timer1.Enabled = true;
        }
        /// <summary>
        /// Each branch first disables timer1. MessageBox.Show runs a message loop, and a blocking
        /// read can be slow, so a still-enabled timer could tick into the same step again. The
        /// branch re-enables the timer only when the machine should move on.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (info_Status_Conexao_WIFI == 0)
            {
                timer1.Enabled = false;
                // GetIsNetworkAvailable reports only whether some network interface is up, not
                // whether the ECG is reachable. Step 1 checks that.
                infoDisp_Internet = NetworkInterface.GetIsNetworkAvailable(); // Inf de Acesso à Internet 
                if (infoDisp_Internet == false)
                {
                    // Called on the UI thread, so Invoke runs the message box directly and waits
                    // for OK before the form is swapped.
                    this.Invoke(new Action(() => {
                    MessageBox.Show(this, "NÃO EXISTE acesso à Internet via WiFi, neste PC !!!", "COMUNICAÇÃO WIFI:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }));
 
                    Form2 f = new Form2();
                    Thread.Sleep(2000);
                    this.Close();
                    f.Show();
                }
                else
                {
                    RotinasDiversas.connectaWiFi();

                    // Step 1 runs 3 s later, which leaves connectaWiFi time before the ping.
                    timer1.Interval = 3000;
                    timer1.Enabled = true;

                    info_Status_Conexao_WIFI = 1;
                }
            }
            else if (info_Status_Conexao_WIFI == 1)
            {
                timer1.Enabled = false;

                if (RotinasDiversas.testaConexaoViaPing() == false)
                {
                    this.Invoke(new Action(() => {
                    MessageBox.Show(this, "ERRO na conexão com o ECG !!!", "COMUNICAÇÃO WIFI:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }));

                    Form2 f = new Form2();
                    Thread.Sleep(2000);
                    this.Close();
                    f.Show();
                }
                else
                {
                    lbl_msg_Aguarde.Visible = false;
                    lbl_Wait1.Visible = false; lbl_Wait2.Visible = false;
                    lbl_Wait3.Visible = false; lbl_Wait4.Visible = false;
                    pnWait.Visible = false;

                    lblStatusConexao.Text = "Conectando";
                    lblStatusConexao.ForeColor = System.Drawing.Color.DarkGray;

                    info_Status_Conexao_WIFI = 2;
                    // Back to 200 ms, so each TCP connect attempt in step 2 is about 200 ms apart,
                    // plus the time Connect blocks.
                    timer1.Interval = 200;
                    timer1.Enabled = true;
                }
            }
            else if (info_Status_Conexao_WIFI == 2)
            { 
                try
                {
                    // Connect is synchronous. A refused or unreachable host throws, and the client
                    // stays unconnected, so the attempt is counted below like any other. The timer
                    // keeps running, so the next tick tries again.
                    client = new TcpClient();
                    try { client.Connect(ParametrosComuns.ipAP_ECG, ParametrosComuns.portServ); } catch { }

                    if (client.Connected == true)
                    {
                        stream = client.GetStream();
                        // A read that waits over 5 s throws IOException. In step 3 this ends in
                        // the sync error. In step 4 it takes the resend path.
                        stream.ReadTimeout = 5000; stream.WriteTimeout = 1000;

                        lblStatusConexao.Text = "Conectado";
                        lblStatusConexao.ForeColor = System.Drawing.Color.Green;

                        Thread.Sleep(500);
                        info_Status_Conexao_WIFI = 3;
                        timer1.Enabled = true;
                    }
                    else
                    {
                        lblStatusConexao.Text = "Conectando...";
                        lblStatusConexao.ForeColor = System.Drawing.Color.DarkGray;

                        // The pre-increment counts this failed attempt. With a limit of 3, the
                        // third failed tick gives up.
                        if (++numTentativasConexao >= Parametros.BLT_MiviBex.numTentativConexao)
                        {
                            timer1.Enabled = false;
                            this.Invoke(new Action(() => {
                            MessageBox.Show(this, "ERRO na conexão com o ECG !!!", "CONEXÃO WiFi:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }));
 
                            Form2 f = new Form2();
                            Thread.Sleep(2000);
                            this.Close();
                            f.Show();
                        }
                    }

                }
                catch
                {
                }
            }
            else if (info_Status_Conexao_WIFI == 3)
            {
                timer1.Enabled = false;

                // The first byte from the device is the length of the file name that follows.
                byte[] dadoFrame = new byte[1];

                try
                {
                    stream.Read(dadoFrame, 0, 1);   // Aguarda RECEBE_CODS 1 Byte

                    // ReadBytes reads again until the whole name is in, as it may come in parts.
                    dadoFrame = new BinaryReader(stream).ReadBytes(dadoFrame[0]);

                    String nomeRecebido = System.Text.Encoding.ASCII.GetString(dadoFrame, 0, dadoFrame.Length);

                    // A name with path or invalid file-name characters, or "." or "..", ends the
                    // session before it is stored.
                    if (!nomeArquivoValido(nomeRecebido))
                    {
                        msg_Erro_SYNC_ECG();
                        return;
                    }

                    Parametros.BLT_MiviBex.nomeArquivo = nomeRecebido;

                    Thread.Sleep(500);

                    // The 4-byte sync answers the name, and step 4 then expects frame bytes.
                    stream.Write(Parametros.Param_Plot.sync, 0, 4); 

                    lbl_Percent.BackColor = System.Drawing.Color.Yellow;
                    lbl_Percent.Visible = true;

                    info_Status_Conexao_WIFI = 4;
                    timer1.Enabled = true;
                }
                catch
                {
                    msg_Erro_SYNC_ECG();
                }

            }
            else if (info_Status_Conexao_WIFI == 4)
            {
                timer1.Enabled = false;

                try
                {
                    // Loops until numBytesFrame bytes of this frame are in. Each Read asks only
                    // for the remainder. With 100-byte frames and a first read of 60, the next
                    // read asks for 40 at offset +60.
                    while (index_dadoFrame < Parametros.BLT_MiviBex.numBytesFrame)
                    {
                        Int32 bytesLidos = stream.Read(ParametrosComuns.dadoFrames, index_dadoFrame_Total, Parametros.BLT_MiviBex.numBytesFrame-index_dadoFrame);
                        // Read returns 0 only when the recorder has closed the connection. No
                        // resend can come, so the retries are spent and the transfer is aborted.
                        if (bytesLidos == 0)
                        {
                            numTentativasTX_WIFI = 3;
                            throw new IOException("Conexão encerrada pelo ECG");
                        }
                        index_dadoFrame += bytesLidos;
                        Thread.Sleep(50);
                        index_dadoFrame_Total += bytesLidos;
                    }
                    numTentativasTX_WIFI = 0;

                }
                catch
                {
                    // Every frame, the last one too, is re-requested on a failure.
                    if (contFrames_RX < Parametros.BLT_MiviBex.numTotalFrames)
                    {
                        // Post-increment: the values 0, 1 and 2 allow three resends, and the
                        // fourth failure aborts. A closed connection sets the count to 3, so it
                        // aborts at once.
                        if (numTentativasTX_WIFI++ == 3)
                        {
                            numTentativasTX_WIFI = 0;

                            try
                            {
                            this.Invoke(new Action(() => {
                            MessageBox.Show(this, "ERRO na recepção do ECG !!!", "TRANSFERÊNCIA WiFi:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }));
                            }
                            catch
                            {}

                            Form2 f = new Form2();
                            Thread.Sleep(2000);
                            this.Close();
                            f.Show();
                            return;
                        }
                        else
                        {
                            Console.WriteLine("-------------> Tentativa = " + numTentativasTX_WIFI.ToString() 
                                              + "Qtde FRames = " + contFrames_RX.ToString());
                            // Sending err asks the recorder to resend the frame. The write offset
                            // goes back to the frame's start and index_dadoFrame is reset, so the
                            // resent frame is counted from zero and lands in its own place.
                            stream.Write(Parametros.Param_Plot.err, 0, 3);
	                        index_dadoFrame_Total -= index_dadoFrame;
	                        index_dadoFrame = 0;
	                        timer1.Enabled=true;
	                        return;
                        }
                    }
                }
                // Sync acknowledges the frame. index_dadoFrame restarts at zero while
                // index_dadoFrame_Total keeps advancing, so frames lie back to back in dadoFrames.
                stream.Write(Parametros.Param_Plot.sync, 0, 4);
	            index_dadoFrame = 0;
                // The label shows the count of received frames followed by "%".
                if (++contFrames_RX == Parametros.BLT_MiviBex.numTotalFrames)
                {
                    lbl_Percent.Text = contFrames_RX.ToString() + "%";
                    lbl_Percent.BackColor = System.Drawing.Color.LightGreen;
                    lbl_Percent.Refresh();

                    // The received buffer goes through these routines in this order, and the name
                    // from step 3 is passed to gravaArquivoECG.
                    RotinasDiversas.RecuperaAmostrasECG(0);

                    RotinasDiversas.gravaArquivoECG(Parametros.BLT_MiviBex.nomeArquivo);

                    RotinasDiversas.calculaDerivacoes(Parametros.BLT_MiviBex.numAmostrasTotal);

                    RotinasDiversas.obtemMinMaxDerivacoes();

                    // Only a true result from ObtemGanhoOffset opens the plotting screen Form3.
                    // Otherwise an error is shown and Form2 opens.
                    if (RotinasDiversas.ObtemGanhoOffset() == true)
                    {
                        Form3 f = new Form3();
                        Thread.Sleep(2000);
                        this.Close();
                        f.Show();
                    }
                    else
                    {
                        timer1.Enabled = false;
                        this.Invoke(new Action(() => {
                        MessageBox.Show(this, "ERRO no tratamento do Sinal ECG recebido !!!", "AJUSTE DO GRÁFICO:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }));

                        Form2 f = new Form2();
                        Thread.Sleep(2000);
                        this.Close();
                        f.Show();
                    }
                }
                else
                {
                    lbl_Percent.Text = contFrames_RX.ToString() + "%";
                    timer1.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Every 500 ms, steps 1 to 4 each show one more bar, and step 0 hides all four. A full
        /// cycle takes 2.5 s.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            switch (controlWait)
            {
                case 0:
                    lbl_Wait1.Visible = false; lbl_Wait2.Visible = false;
                    lbl_Wait3.Visible = false; lbl_Wait4.Visible = false;
                    break;
                case 1:
                    lbl_Wait1.Visible = true;
                    break;
                case 2:
                    lbl_Wait2.Visible = true;
                    break;
                case 3:
                    lbl_Wait3.Visible = true;
                    break;
                case 4:
                    lbl_Wait4.Visible = true;
                    break;
            }
            // Post-increment: after step 4 runs, the counter goes back to 0 instead of 5.
            if (controlWait++ == 4)
                controlWait = 0;
        }
        /// <summary>
        /// IndexOfAny returns -1 when no character from the invalid set is present.
        /// </summary>
        private static Boolean nomeArquivoValido(String nome)
        {
            return nome.IndexOfAny(Path.GetInvalidFileNameChars()) < 0
                   && nome != "." && nome != "..";
        }

        /// <summary>
        /// Shared by step 3 for a rejected name and for any failed read or write there. It swaps to
        /// Form2 like the other error paths.
        /// </summary>
        private void msg_Erro_SYNC_ECG()
        {
            this.Invoke(new Action(() => {
            MessageBox.Show(this, "ERRO de sincronismo com o ECG !!!", "COMUNICAÇÃO WIFI:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }));
            Form2 f = new Form2();
            Thread.Sleep(2000);
            this.Close();
            f.Show();
        }

        /// <summary>
        /// Swaps to Form2 with no pause. timer1 is not stopped here.
        /// </summary>
        private void btn_Cancelar_Click(object sender, EventArgs e)
        {
            Form2 f = new Form2();
            this.Close();
            f.Show();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The connection to the recorder ends with the screen.
            if (disposing && (client != null))
            {
                client.Close();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the two timers and Load to the handlers above. Neither timer
        /// is enabled until Form6_Load runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form6));
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnWait = new System.Windows.Forms.Panel();
            this.lbl_Wait4 = new System.Windows.Forms.Label();
            this.lbl_Wait3 = new System.Windows.Forms.Label();
            this.lbl_Wait2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbl_Wait1 = new System.Windows.Forms.Label();
            this.lbl_Percent = new System.Windows.Forms.Label();
            this.lbl_msg_Aguarde = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblStatusConexao = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.btn_Cancelar = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.pnWait.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(182)))), ((int)(((byte)(190)))));
            this.panel1.Controls.Add(this.btn_Cancelar);
            this.panel1.Controls.Add(this.pnWait);
            this.panel1.Controls.Add(this.lbl_Percent);
            this.panel1.Controls.Add(this.lbl_msg_Aguarde);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.lblStatusConexao);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(453, 268);
            this.panel1.TabIndex = 1;
            // 
            // pnWait
            // 
            this.pnWait.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.pnWait.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnWait.Controls.Add(this.lbl_Wait4);
            this.pnWait.Controls.Add(this.lbl_Wait3);
            this.pnWait.Controls.Add(this.lbl_Wait2);
            this.pnWait.Controls.Add(this.label5);
            this.pnWait.Controls.Add(this.lbl_Wait1);
            this.pnWait.Location = new System.Drawing.Point(114, 110);
            this.pnWait.Name = "pnWait";
            this.pnWait.Size = new System.Drawing.Size(81, 28);
            this.pnWait.TabIndex = 9;
            // 
            // lbl_Wait4
            // 
            this.lbl_Wait4.BackColor = System.Drawing.Color.Blue;
            this.lbl_Wait4.ForeColor = System.Drawing.Color.White;
            this.lbl_Wait4.Location = new System.Drawing.Point(61, -1);
            this.lbl_Wait4.Name = "lbl_Wait4";
            this.lbl_Wait4.Size = new System.Drawing.Size(15, 27);
            this.lbl_Wait4.TabIndex = 13;
            // 
            // lbl_Wait3
            // 
            this.lbl_Wait3.BackColor = System.Drawing.Color.Blue;
            this.lbl_Wait3.ForeColor = System.Drawing.Color.White;
            this.lbl_Wait3.Location = new System.Drawing.Point(40, -2);
            this.lbl_Wait3.Name = "lbl_Wait3";
            this.lbl_Wait3.Size = new System.Drawing.Size(15, 28);
            this.lbl_Wait3.TabIndex = 11;
            // 
            // lbl_Wait2
            // 
            this.lbl_Wait2.BackColor = System.Drawing.Color.Blue;
            this.lbl_Wait2.ForeColor = System.Drawing.Color.White;
            this.lbl_Wait2.Location = new System.Drawing.Point(19, -2);
            this.lbl_Wait2.Name = "lbl_Wait2";
            this.lbl_Wait2.Size = new System.Drawing.Size(15, 28);
            this.lbl_Wait2.TabIndex = 12;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(19, -2);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(15, 37);
            this.label5.TabIndex = 11;
            // 
            // lbl_Wait1
            // 
            this.lbl_Wait1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbl_Wait1.BackColor = System.Drawing.Color.Blue;
            this.lbl_Wait1.ForeColor = System.Drawing.Color.White;
            this.lbl_Wait1.Location = new System.Drawing.Point(-2, -1);
            this.lbl_Wait1.Name = "lbl_Wait1";
            this.lbl_Wait1.Size = new System.Drawing.Size(15, 25);
            this.lbl_Wait1.TabIndex = 10;
            // 
            // lbl_Percent
            // 
            this.lbl_Percent.BackColor = System.Drawing.Color.White;
            this.lbl_Percent.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Percent.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Percent.ForeColor = System.Drawing.SystemColors.InfoText;
            this.lbl_Percent.Location = new System.Drawing.Point(296, 47);
            this.lbl_Percent.Name = "lbl_Percent";
            this.lbl_Percent.Size = new System.Drawing.Size(88, 23);
            this.lbl_Percent.TabIndex = 8;
            this.lbl_Percent.Text = "0%";
            this.lbl_Percent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_msg_Aguarde
            // 
            this.lbl_msg_Aguarde.AutoSize = true;
            this.lbl_msg_Aguarde.Font = new System.Drawing.Font("Arial Unicode MS", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_msg_Aguarde.ForeColor = System.Drawing.Color.White;
            this.lbl_msg_Aguarde.Location = new System.Drawing.Point(25, 111);
            this.lbl_msg_Aguarde.Name = "lbl_msg_Aguarde";
            this.lbl_msg_Aguarde.Size = new System.Drawing.Size(83, 21);
            this.lbl_msg_Aguarde.TabIndex = 7;
            this.lbl_msg_Aguarde.Text = "Aguarde:";
            this.lbl_msg_Aguarde.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial Unicode MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(22, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(268, 21);
            this.label2.TabIndex = 3;
            this.label2.Text = "PROGRESSO da Transferência:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblStatusConexao
            // 
            this.lblStatusConexao.AutoSize = true;
            this.lblStatusConexao.BackColor = System.Drawing.Color.White;
            this.lblStatusConexao.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblStatusConexao.Font = new System.Drawing.Font("Arial Unicode MS", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatusConexao.ForeColor = System.Drawing.Color.Red;
            this.lblStatusConexao.Location = new System.Drawing.Point(296, 9);
            this.lblStatusConexao.Name = "lblStatusConexao";
            this.lblStatusConexao.Size = new System.Drawing.Size(127, 23);
            this.lblStatusConexao.TabIndex = 1;
            this.lblStatusConexao.Text = "Desconectado";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial Unicode MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(22, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(228, 21);
            this.label1.TabIndex = 0;
            this.label1.Text = "STATUS da Conexão WiFi:";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // btn_Cancelar
            // 
            this.btn_Cancelar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(124)))), ((int)(((byte)(165)))));
            this.btn_Cancelar.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_Cancelar.Font = new System.Drawing.Font("Arial Unicode MS", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Cancelar.ForeColor = System.Drawing.Color.White;
            this.btn_Cancelar.Image = ((System.Drawing.Image)(resources.GetObject("btn_Cancelar.Image")));
            this.btn_Cancelar.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_Cancelar.Location = new System.Drawing.Point(177, 212);
            this.btn_Cancelar.Name = "btn_Cancelar";
            this.btn_Cancelar.Size = new System.Drawing.Size(246, 44);
            this.btn_Cancelar.TabIndex = 46;
            this.btn_Cancelar.Text = "CANCELAR";
            this.btn_Cancelar.UseVisualStyleBackColor = false;
            this.btn_Cancelar.Click += new System.EventHandler(this.btn_Cancelar_Click);
            // 
            // Form6
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(453, 268);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form6";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MIVIBEX LTDA - Dez/2020 -Todos os Direitos Reservados";
            this.Load += new System.EventHandler(this.Form6_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnWait.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
