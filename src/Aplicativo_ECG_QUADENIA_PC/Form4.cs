using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using InTheHand.Net;
using InTheHand.Net.Sockets;
using InTheHand.Net.Bluetooth;

namespace Aplicativo_ECG_QUADENIA_PC
{
    public class Line
    {
        public System.Drawing.Point Point1 { get; set; }

        public System.Drawing.Point Point2 { get; set; }

        public Line(System.Drawing.Point point1, System.Drawing.Point point2)
        {
            this.Point1 = point1;
            this.Point2 = point2;
        }
    }

    public partial class Form4 : System.Windows.Forms.Form
    {
        List<BluetoothDeviceInfo> deviceList = new List<BluetoothDeviceInfo>();

        
        BluetoothClient localClient;
        BluetoothDeviceInfo infoDisp_BLT;
        System.IO.Stream stream;

        int info_Status_Conexao_BLT,
            contFrames_RX,
            index_dadoFrame = 0,
            index_dadoFrame_Total = 0,
            controlWait = 0,
            numTentativasConexao = 0;

        BluetoothDeviceInfo[] paired;

        // Variável criado para evitar duplicidade do Padrão SYNC inserido pela Interrupção de RX.
        // Pode ocorrer que no último frame ainda seja detectado o padrão SYNC que obriga a escrita do Handshake e gera duplicidade do padrão Sync.
        bool flgInibeSync = false;
        int contadorTempoDiscovery = 0;

        public Form4()
        {
            InitializeComponent();
        }

        private void Form4_Load(object sender, EventArgs e)
        {
            lblStatusConexao.Text = "Desconectado";
            lblStatusConexao.ForeColor = Color.Red;

            lbl_Wait1.Visible = false;
            lbl_Wait2.Visible = false;
            lbl_Wait3.Visible = false;
            lbl_Wait4.Visible = false;
            pnWait.Visible = true;

            timer2.Interval = 500;     // Timer para mostrar o WAIT
            info_Status_Conexao_BLT = 0;
            // Only the first tick uses 200 ms, because discovery completion switches the interval
            // to 100 ms.
            timer1.Interval = 200;          // Timer para tentativa de conexão

            lbl_msg_Aguarde.Visible = true;
            lbl_Percent.Visible = false;

            // Zera o número de amostras de cada canal que será apresentada no gráfico.
            // No ECG completo, serão 8100 amostras.
            Parametros.Param_Plot.InicializaCanais(Parametros.BLT_MiviBex.numAmostrasTotal);

            timer1.Enabled = true;
            timer2.Enabled = true;
        }

        /// <summary>
        /// timer1 drives a state machine: 0 discovery, 1 connect, 2 wait for the connection, 3
        /// handshake, 4 file name, 5 frame transfer. States that block or hand off disable the
        /// timer first, so a tick cannot re-enter while a read, sleep or dialog is pending. The
        /// next state re-enables it.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {

            // Estado = 0 - Recupera a interface Bluetooth e faz o DISCOVERY
            if (info_Status_Conexao_BLT == 0)
            {
                // The timer stays off after discovery starts. Only
                // component_DiscoverDevicesComplete turns it back on, in state 1.
                timer1.Enabled = false;

                BluetoothRadio info_Radio = BluetoothRadio.PrimaryRadio;

                if (info_Radio == null)
                {
                    // The tick runs on the UI thread, so Invoke shows the dialog synchronously and
                    // navigation waits for OK.
                    this.Invoke((Action)(() =>
                    {
                        MessageBox.Show(this, "Não EXISTE INTERFACE BLUETOOTH neste PC !!!", "FACILIDADE BLUETOOTH:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }));

                    Form2 com = new Form2();
                    System.Threading.Thread.Sleep(2000);
                    this.Close();
                    com.Show();
                    return;
                }

                BluetoothEndPoint info_EndPoint_PC = new BluetoothEndPoint(info_Radio.LocalAddress, BluetoothService.SerialPort);
                localClient = new BluetoothClient(info_EndPoint_PC);

                // This is a snapshot of remembered devices taken before discovery.
                // DiscoverDevicesComplete checks the found devices against it to decide whether
                // the ECG is paired.
                paired = localClient.DiscoverDevices(255, false, true, false, false);

                BluetoothComponent component = new BluetoothComponent(localClient);
                component.DiscoverDevicesAsync(255, true, true, true, true, null);

                component.DiscoverDevicesProgress += new EventHandler<DiscoverDevicesEventArgs>(component_DiscoverDevicesProgress);
                component.DiscoverDevicesComplete += new EventHandler<DiscoverDevicesEventArgs>(component_DiscoverDevicesComplete);

            }

            // Estado = 1 - Tenta conectar com o ECG (Pausa para pegar aleatoriedade da conexão)
            else if (info_Status_Conexao_BLT == 1)
            {
                if (!localClient.Connected)
                {
                    try
                    {
                        // Connect blocks. Even on success, state 2 still polls Connected before
                        // the handshake starts.
                        localClient.Connect(infoDisp_BLT.DeviceAddress, BluetoothService.SerialPort);

                        lblStatusConexao.Text = "Conectando";
                        lblStatusConexao.ForeColor = Color.DarkGray;
                        lblStatusConexao.Refresh();

                        info_Status_Conexao_BLT = 2;

                    }
                    catch
                    {
                        timer1.Enabled = false;
                        // Se o PC pareou com o ECG pela Função BlueToothPairing.cs e ainda deu erro, então alerta para o usuário parear o disp pelo Gerenciador BT do WIN.
                        ulong addr = Convert.ToUInt64(infoDisp_BLT.DeviceAddress.ToInt64());
                        // The Unpair result picks the message: 0 asks the user to pair from
                        // Windows, and any other value asks them to restart the PC's Bluetooth.
                        if (BlueToothStuff.Unpair(addr) == 0)
                        {
                            this.Invoke((Action)(() =>
                            {
                                MessageBox.Show(this, "Favor PAREAR o ECG-QUADENIA com o PC, usando o PIN 1234 !!!", "COMUNICAÇÃO BLUETOOTH:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }));
                        }
                        else
                        {
                            this.Invoke((Action)(() =>
                            {
                                MessageBox.Show(this, "ERRO na conexão com o ECG !\r\n\r\nFavor Desligar e religar o Bluetooth do PC !", "CONEXÃO BLUETOOTH:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }));
                        }

                        Form2 fm2 = new Form2();
                        System.Threading.Thread.Sleep(2000);
                        this.Close();
                        fm2.Show();
                    }
                }
                else
                {
                    lblStatusConexao.Text = "Conectado";
                    lblStatusConexao.ForeColor = Color.Green;

                    info_Status_Conexao_BLT = 3;
                }
            }

            // Estado = 2 - Verifica se conectou e add timeout para tentativa de conexão
            else if (info_Status_Conexao_BLT == 2)
            {
                if (localClient.Connected)
                {
                    lblStatusConexao.Text = "Conectado";
                    lblStatusConexao.ForeColor = Color.Green;

                    info_Status_Conexao_BLT = 3;
                }
                else
                {
                    lblStatusConexao.Text = "Conectando";
                    lblStatusConexao.ForeColor = Color.DarkGray;

                    // With timer1 at 100 ms, 50 ticks allow about 5 s before giving up.
                    if (++numTentativasConexao >= Parametros.BLT_MiviBex.numTentativConexao)
                    {
                        timer1.Enabled = false;
                        this.Invoke((Action)(() =>
                        {
                            MessageBox.Show(this, "ERRO na conexão com o ECG !!!", "CONEXÃO BLUETOOTH:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }));

                        Form2 fm2 = new Form2();
                        System.Threading.Thread.Sleep(2000);
                        this.Close();
                        fm2.Show();
                    }

                }
            }

            // Estado = 3 - Recupera stream e envia comando de SYNC
            else if (info_Status_Conexao_BLT == 3)
            {
                timer1.Enabled = false;

                stream = localClient.GetStream();

                // A read or write that takes longer than 1 s throws and lands in the catch, which
                // reports a sync error.
                stream.ReadTimeout = 1000;
                stream.WriteTimeout = 1000;

                byte[] temp = new byte[3];

                // This gives the device time to send its three-byte greeting before the first
                // read.
                System.Threading.Thread.Sleep(1000);

                try
                {
                    stream.Read(temp, 0, 3);

                    // The device opens with three 0x2B bytes, and anything else counts as a sync
                    // failure.
                    if (temp[0] == 0x2b && temp[1] == 0x2b && temp[2] == 0x2b)
                    {
                        // Replying with sync tells the device to send the file name.
                        stream.Write(Parametros.BLT_MiviBex.sync, 0, 3);

                        info_Status_Conexao_BLT = 4;
                        timer1.Enabled = true;
                    }
                    else
                    {
                        msg_Erro_SYNC_ECG();
                    }
                }
                catch
                {
                    msg_Erro_SYNC_ECG();
                }
            }

            // Estado = 4 - Recupera Nome do Arquivo, envia comando ACK1 e enable o Timer 5
            else if (info_Status_Conexao_BLT == 4)
            {
                // Obtem o tamanho do nome do arquivo
                timer1.Enabled = false;

                byte[] temp = new byte[1];

                try
                {
                    // The name is prefixed by a one-byte length, so it holds 0 to 255 ASCII bytes.
                    stream.Read(temp, 0, 1);

                    // ReadBytes reads again until the whole name is in, as it may come in parts.
                    // GetFileName below keeps only what follows the last directory separator, so
                    // any path the device sends is dropped.
                    byte[] namefile = new System.IO.BinaryReader(stream).ReadBytes(temp[0]);

                    // Obtem o nome do Arquivo
                    Parametros.BLT_MiviBex.nomeArquivo = System.IO.Path.GetFileName(System.Text.Encoding.ASCII.GetString(namefile, 0, namefile.Length));

                    // O comando SYNC no estado 4 enviado pelo Disp serve apenas para sinalizar ao PC que o nome do arquivo foi OK.
                    // O conteúdo é o próprio SYNC!!
                    System.Threading.Thread.Sleep(500);
                    stream.Write(Parametros.BLT_MiviBex.sync, 0, 3);
                    stream.Flush();

                    // Inicializa frames
                    lbl_Percent.BackColor = Color.Yellow;
                    lbl_Percent.Visible = true;
                    info_Status_Conexao_BLT = 5;

                    // Enable timer de recuperação dos frames
                    timer1.Enabled = true;
                }
                catch
                {
                    msg_Erro_SYNC_ECG();
                }

            }

            // Estado = 5 - Recupera 100 frames com 1296 Bytes e atualiza Label de progresso
            else if (info_Status_Conexao_BLT == 5)
            {
                // Obtém os sincronismos
                try
                {
                    // index_dadoFrame counts the bytes of the current 1296-byte frame, and
                    // index_dadoFrame_Total is the write offset in dadoFrames, moved on by the bytes
                    // of each read. Each tick reads at most what the frame still lacks, so 100
                    // frames fill 129600 bytes.
                    int bytesLidos = stream.Read(ParametrosComuns.dadoFrames, index_dadoFrame_Total, Parametros.BLT_MiviBex.numBytesFrame - index_dadoFrame);
                    index_dadoFrame += bytesLidos;
                    index_dadoFrame_Total += bytesLidos;
                }
                catch
                {
                    // Read errors during the 100th frame are ignored, because that frame is closed
                    // below regardless of what arrived.
                    if (contFrames_RX < 99)
                    {
                        timer1.Enabled = false;
                        this.Invoke((Action)(() =>
                        {
                            MessageBox.Show(this, "ERRO na recepção do ECG !!!", "TRANSFERÊNCIA BLUETOOTH:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }));

                        Form2 fm2 = new Form2();
                        System.Threading.Thread.Sleep(2000);
                        this.Close();
                        fm2.Show();
                    }

                }

                // Acabou o último Frame, então corta a busca do padrão!! Devido ao Senóide teórico tem 2944 Bytes, o buffer de recepção contém dados
                // a mais que o tamanho do frame. Logo, pode-se deixar passar algum padrão Sync indevido, resultado em escrita do sync no estado 5
                // e falhando a sequencia.
                if (contFrames_RX == 99)
                {
                    // Forcing the count marks the last frame complete even on a short read.
                    // flgInibeSync keeps a sync request from going out after it.
                    index_dadoFrame = Parametros.BLT_MiviBex.numBytesFrame;
                    flgInibeSync = true;
                }

                if (index_dadoFrame == Parametros.BLT_MiviBex.numBytesFrame)
                {
                        if (!flgInibeSync)
                        {
                            // Each sync asks the device for the next frame.
                            stream.Write(Parametros.BLT_MiviBex.sync, 0, 3);
                        }


                    index_dadoFrame = 0;

                    // contFrames_RX counts completed frames, from 1 to 100.
                    if (++contFrames_RX == Parametros.BLT_MiviBex.numTotalFrames)
                    {
                        lbl_Percent.BackColor = Color.LightGreen;
                        lbl_Percent.Refresh();

                        RotinasDiversas.RecuperaAmostrasECG(Parametros.BLT_MiviBex.offsetAmostrasEvitarErro);

                        // Grava o arquivo ECG selecionado pelo usuário. Esse procedimento deve vir antes de calcularGanho() para pegar o arquivo inicial,
                        // sem filtro de nenhum derivação.
                        RotinasDiversas.gravaArquivoECG(Parametros.BLT_MiviBex.nomeArquivo);

                        // Chama esse procedimento para calcular as derivações e já filtrar
                        RotinasDiversas.calculaDerivacoes(Parametros.BLT_MiviBex.numAmostrasTotal);

                        // Obtém os valores mínimo e máximo de cada derivação.
                        RotinasDiversas.obtemMinMaxDerivacoes();

                        // Após a composição das 12 derivações, verifica o SpinBox marcado e Plota o mesmo.
                        // Esse procedimento é o mesmo acionado quando ocorre a troca de derivação no ComboBox do form 3.
                        if (RotinasDiversas.ObtemGanhoOffset())
                        {
                            // Form3 is created before this form closes. The sleep holds the UI
                            // thread for 2 s, so the green progress label stays visible.
                            Form3 fm3 = new Form3();
                            System.Threading.Thread.Sleep(2000);
                            this.Close();
                            fm3.Show();
                        }
                        else
                        {
                            timer1.Enabled = false;
                            this.Invoke((Action)(() =>
                            {
                                MessageBox.Show(this, "ERRO no tratamento do Sinal ECG recebido !!!", "AJUSTE DO GRÁFICO:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }));

                            Form2 fm2 = new Form2();
                            System.Threading.Thread.Sleep(2000);
                            this.Close();
                            fm2.Show();
                        }

                    }
                    else
                    {
                        // After the n-th frame the label reads n+1, so one frame shows "2%". The
                        // 100th frame takes the branch above instead.
                        lbl_Percent.Text = (1 + contFrames_RX).ToString() + "%";
                    }
                }
            }
        }

        /// <summary>
        /// Each progress batch is appended to deviceList, which is read once discovery completes.
        /// </summary>
        private void component_DiscoverDevicesProgress(object sender, DiscoverDevicesEventArgs e)
        {
            for (int i = 0; i < e.Devices.Length; i++)
            {
                deviceList.Add(e.Devices[i]);
            }
        }

        /// <summary>
        /// The first device with the expected name that is also in the snapshot ends the loop and
        /// moves timer1 to state 1.
        /// </summary>
        void component_DiscoverDevicesComplete(object sender, DiscoverDevicesEventArgs e)
        {
            foreach (BluetoothDeviceInfo d in deviceList)
            {
                bool isPaired = false;

                for (int i = 0; i < paired.Length; i++)
                {
                    // The match is against the snapshot taken in state 0.
                    if (d.Equals(paired[i]))
                    {
                        // Seta essa flag para indicar que o Pareamento acabou de ser concretizado.
                        isPaired = true;
                        break;
                    }
                }

                // Não achou o Disp. Alerta usuário para parear
                if (d.DeviceName == "ECG-MiviBex" && isPaired == false)
                {
                    this.Invoke((Action)(() =>
                    {
                        MessageBox.Show(this, "Favor PAREAR o ECG-QUADENIA com o PC, usando o PIN 1234 !!!", "COMUNICAÇÃO BLUETOOTH:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }));

                    Form2 fm2 = new Form2();
                    System.Threading.Thread.Sleep(2000);
                    this.Close();
                    fm2.Show();
                }

                if (d.DeviceName == "ECG-MiviBex" & isPaired == true)
                {
                    if (!d.Authenticated)
                    {
                        // Mesmo que não esteja emparelhado, é necessário forçar o PIN.
                        localClient.SetPin(d.DeviceAddress, Parametros.BLT_MiviBex.codigoPareamento);
                    }

                    // Disp ECG-QUADENIA encontrado e emparelhado. Para timer2 que rotaciona o Wait e some com os textos de aguarde.
                    timer2.Dispose();
                    // Disposing timer2 above also cancels the discovery timeout in timer2_Tick.
                    infoDisp_BLT = d;
                    // Refresh
                    lbl_msg_Aguarde.Visible = false;
                    lbl_msg_Aguarde.Refresh();

                    lbl_Wait1.Visible = false;
                    lbl_Wait1.Refresh();

                    lbl_Wait2.Visible = false;
                    lbl_Wait2.Refresh();

                    lbl_Wait3.Visible = false;
                    lbl_Wait3.Refresh();

                    lbl_Wait4.Visible = false;
                    lbl_Wait4.Refresh();

                    pnWait.Visible = false;
                    pnWait.Refresh();

                    // Pausa para transição de status
                    System.Threading.Thread.Sleep(2000);

                    // Indica que o disp está correto!!
                    info_Status_Conexao_BLT = 1;

                    // Connection polling uses faster ticks, and state 2's 50-try limit depends on
                    // this 100 ms.
                    timer1.Interval = 100;
                    timer1.Enabled = true;

                    break;
                }
            }
        }

        /// <summary>
        /// timer2 drives both the wait animation and the discovery timeout. controlWait cycles 0 to
        /// 4: 0 hides all bars and 1 to 4 show them one by one, so a full cycle takes 5 ticks, or
        /// 2.5 s at 500 ms.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            switch (controlWait)
            {
                case 0:
                    lbl_Wait1.Visible = false;
                    lbl_Wait2.Visible = false;
                    lbl_Wait3.Visible = false;
                    lbl_Wait4.Visible = false;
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

            if (controlWait++ == 4)
            {
                controlWait = 0;
            }

            // Testa tempo de Discovery
            if (contadorTempoDiscovery++ == 30)
            {
                // The check uses ==, so it fires once, on the 31st tick, about 15.5 s after load,
                // unless DiscoverDevicesComplete has disposed the timer first.
                this.Invoke((Action)(() =>
                {
                    MessageBox.Show(this, "ERRO na busca do ECG-QUADENIA !!!", "COMUNICAÇÃO BLUETOOTH:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }));

                Form2 fm2 = new Form2();
                System.Threading.Thread.Sleep(2000);
                this.Close();
                fm2.Show();
            }
        }

        /// <summary>
        /// This is the shared exit for handshake and transfer-start failures: a modal error, a 2 s
        /// pause, then back to Form2.
        /// </summary>
        private void msg_Erro_SYNC_ECG()
        {
            this.Invoke((Action)(() =>
            {
                MessageBox.Show(this, "ERRO de sincronismo com o ECG !!!", "COMUNICAÇÃO BLUETOOTH:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }));

            Form2 fm2 = new Form2();
            System.Threading.Thread.Sleep(2000);
            this.Close();
            fm2.Show();
        }

        private void btn_Cancelar_Click_2(object sender, EventArgs e)
        {
            Form2 frm = new Form2();
            this.Close();
            frm.Show();
        }
    }
}
