using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Threading;
using System.Linq;
using WMPLib;
using System.Text;
using System.Management;
using System.Diagnostics;

namespace Aplicativo_ECG_QUADENIA_PC
{
    public partial class Form1 : Form
    {
        #region DECLARACOES
        /// <summary>
        /// Player for the beep sound; the constructor loads the file and stops it, and TestaBeep
        /// replays it for each detected peak while flgDesligarBeep is false.
        /// </summary>
        WindowsMediaPlayer wplayer = new WindowsMediaPlayer();
        /// <summary>
        /// Entry i is the control whose load-time bounds are stored in retangulos[i]; inicObjetos
        /// fills both arrays and resizeChildrenControls walks them with a fixed count of 42, so the
        /// arrays and that count must stay in step.
        /// </summary>
        private Control[] controles = new Control[42];
        /// <summary>
        /// Bounds of each control at load, in its parent's coordinates; every resize scales from
        /// these and not from the current bounds, so rounding from one resize does not carry into
        /// the next.
        /// </summary>
        private Rectangle[] retangulos = new Rectangle[42];
        /// <summary>
        /// Form size at load; resizeControl divides the current size by it to get the layout scale.
        /// </summary>
        private Size formOriginalSize;
        /// <summary>
        /// Form size after the last handled resize, stored at the end of Form1_Resize so the next
        /// resize measures its font factor from it.
        /// </summary>
        private Size formTamanhoAnterior;
        /// <summary>
        /// Font factor computed in resizeControl and applied by Form1_Resize; it stays 1 until the
        /// first resize.
        /// </summary>
        private float fatorEscala = 1;
        /// <summary>
        /// Pixels per sweep step: box width divided by 599, so sweep position 599 lands on the
        /// right edge. For a 400 px box one step is about 0.668 px.
        /// </summary>
        private float fatorCorrecaoXPlot = 1;

        /// <summary>
        /// Current sweep position of each limb slot 0 to 5, advanced by Render_1 and set back to 0
        /// when a sweep ends, when a new window is loaded or on a communication error; the
        /// precordial array below works the same way.
        /// </summary>
        private int[] xperif_atu = new int[Parametros.Param_Plot.numDerivs_porTela];
        private int[] xpreco_atu = new int[Parametros.Param_Plot.numDerivs_porTela];
        /// <summary>
        /// Position of the previous point, where the next segment drawn by Render_1 starts.
        /// </summary>
        private int[] xperif_ant = new int[Parametros.Param_Plot.numDerivs_porTela];
        private int[] xpreco_ant = new int[Parametros.Param_Plot.numDerivs_porTela];

        /// <summary>
        /// Y pixel of the current point of each trace, computed as alturaJanela - ganho × (sample +
        /// offset).
        /// </summary>
        private float[] yperif_atu = new float[Parametros.Param_Plot.numDerivs_porTela];
        private float[] ypreco_atu = new float[Parametros.Param_Plot.numDerivs_porTela];

        /// <summary>
        /// Off-screen drawing surfaces, one per slot, created on first paint and rebuilt by
        /// timer4_Tick after a resize. Render_1 draws into them and the Paint handlers copy the
        /// bitmaps to screen, so a trace keeps what was drawn between repaints.
        /// </summary>
        private Graphics[] bmg_membros = new Graphics[Parametros.Param_Plot.numDerivs_porTela];
        private Graphics[] bmg_precord = new Graphics[Parametros.Param_Plot.numDerivs_porTela];
        private Bitmap[] bm_membros = new Bitmap[Parametros.Param_Plot.numDerivs_porTela];
        private Bitmap[] bm_precord = new Bitmap[Parametros.Param_Plot.numDerivs_porTela];

        /// <summary>
        /// Lead names received in the handshake as ASCII text; a lead is computed, drawn and used
        /// for the beep only when its name is found in this string.
        /// </summary>
        private string derivs = "";
        /// <summary>
        /// Points per sweep buffer; set to 600 in the constructor so that index 599, the last sweep
        /// position Render_1 reads, exists.
        /// </summary>
        private int historyLength;

        /// <summary>
        /// Decimated samples shown in the current sweep, one array per slot;
        /// AtualizaBuffer_Derivs_PLOT fills them when a window ends and Render_1 reads them one
        /// position at a time.
        /// </summary>
        private float[][] history_membros;
        private float[][] history_precord;

        /// <summary>
        /// Set to false in the constructor and in TrataERRO_ComunBLT.
        /// </summary>
        private bool[] flgLiberaPlotDeriv = new bool[12];

        /// <summary>
        /// Used to clear tFiltrMax and tDifMax in the constructor.
        /// </summary>
        private TimeSpan zeroTS = TimeSpan.Zero;

        /// <summary>
        /// Previous y of each trace, stored by sweep position, so each segment Render_1 draws
        /// starts at the y of the point before.
        /// </summary>
        private float[][] yperif_ant;
        private float[][] ypreco_ant;

        /// <summary>
        /// Opened in timer1 state 2; its stream is used by the handshake, by the first read on the
        /// UI thread and then by the receive thread.
        /// </summary>
        TcpClient client;
        NetworkStream stream;
        /// <summary>
        /// Step of the connection sequence in timer1_Tick: 0 idle, 1 ping, 2 TCP connect, 3
        /// handshake, 4 first collection, 5 thread start. btn_Iniciar_Click_1 sets 1 and
        /// TrataERRO_ComunBLT sets 0.
        /// </summary>
        private int info_Status_Conexao_WIFI;
        /// <summary>
        /// Count of limb leads found in derivs, recounted by Tarefa; the precordial count below
        /// works the same way.
        /// </summary>
        private ushort numDERIVs_Perif;
        private ushort numDERIVs_Preco;
        /// <summary>
        /// Trace height in pixels, taken from pictBox11 in the constructor and on each resize; y
        /// values are measured upward from it.
        /// </summary>
        private int alturaJanela;
        /// <summary>
        /// Largest and smallest plotted sample over all enabled leads, reset to -20000 and 20000
        /// before each frame. One pair serves every trace, so all leads share one gain and offset,
        /// and the beep threshold follows valorMax.
        /// </summary>
        private float valorMax;
        private float valorMin;
        /// <summary>
        /// Scale and shift set by ObtemGanhoOffset and used for every trace.
        /// </summary>
        private float ganho;
        private float offset;
        /// <summary>
        /// Set by TERMINAR or by closing the window; the next reply LeAmostras_viaBLT sends is then
        /// the reset command, followed by a 2 s pause and process exit.
        /// </summary>
        private bool flgResetarECG;
        /// <summary>
        /// Set to zero in the constructor.
        /// </summary>
        private TimeSpan tFiltrMax;
        private TimeSpan tDifMax;
        /// <summary>
        /// True from INICIAR until a failure in timer1 or a communication error; TERMINAR also
        /// clears it.
        /// </summary>
        private bool flgAplicativo_Iniciado;
        /// <summary>
        /// While true the plot thread stops invalidating and Render_1 draws no segments. Render_1
        /// sets it when the V6 slot ends its sweep and Form1_Resize sets it; the receive thread
        /// clears it once a new window is in the history buffers.
        /// </summary>
        private bool flgAguardaFim_Frames;
        /// <summary>
        /// Arms LeAmostras_viaBLT to wait for a frame whose id byte is 0; that frame clears this
        /// flag and sets flgLeituraFrames_Liberado.
        /// </summary>
        private bool flgLiberaLeitura_ID_Frame;
        /// <summary>
        /// While true, each received frame is filtered and appended to the lead buffers; cleared
        /// after the last frame of a window.
        /// </summary>
        private bool flgLeituraFrames_Liberado;
        /// <summary>
        /// Id byte, the eighth header byte, of the last frame header read.
        /// </summary>
        private byte valorFrameAtual;

        /// <summary>
        /// Shared by the plot thread and the receive thread, so an invalidate pass and the handling
        /// of a frame never run at the same time.
        /// </summary>
        private static readonly object _locker = new object();
        /// <summary>
        /// Frames in one window; the receive thread ends a window when the frame id equals
        /// numFramesporPLOT - 1.
        /// </summary>
        private int numFramesporPLOT;
        /// <summary>
        /// When set, the next accepted frame is answered with aplic instead of sync; set each time
        /// a window ends.
        /// </summary>
        private bool flgForcaInitEndMemRAM;
        /// <summary>
        /// Sweep position of the previous peak found by ObtemDadosBPM.
        /// </summary>
        private int periodoAnterior;
        /// <summary>
        /// Sum, in decimated points, of the gaps between successive peaks in a window; passed to
        /// CalculaBPS_Deriv as somaPeriodos.
        /// </summary>
        private int valorBPM;
        /// <summary>
        /// Number of peaks found in the window, passed to CalculaBPS_Deriv as contBeeps.
        /// </summary>
        private int numPeriodos;
        /// <summary>
        /// Started in timer1 state 5 as background threads, so they do not keep the process alive
        /// once the form ends.
        /// </summary>
        private Thread threadPlotaDerivs;
        private Thread threadRX_BLT;
        /// <summary>
        /// Result of the network check in btn_Iniciar_Click_1; timer1 state 0 moves on only while
        /// it is true.
        /// </summary>
        private bool infoDisp_Internet;
        /// <summary>
        /// Lead used for peaks and beep: 1 for I, 2 for II, 0 for none, set by Tarefa. When it is
        /// 0, the precordial index below, 1 to 6 for V1 to V6, is used instead.
        /// </summary>
        private int IndCalculaBeepcomPerif;
        private int IndCalculaBeepcomPreco;
        /// <summary>
        /// Set in Form1_Load; Form1_Resize does nothing before that, since the bounds arrays are
        /// still empty while the designer sets the form size.
        /// </summary>
        private bool flgFormCarregado;
        /// <summary>
        /// The beep starts off; btn_DesligBeep_Click_1 toggles it.
        /// </summary>
        private bool flgDesligarBeep = true;
        private bool flgRepeteApagaPlots;
        #endregion

        #region CONSTRUTOR
        public Form1()
        {
            InitializeComponent();

            // Computed here from the designer width and again on every resize.
            fatorCorrecaoXPlot = (float)pictBox11.Width / 599;

            #region CONFIGURACOES_INIC_PLOT

            // Paint handlers are attached here, not in the designer file; each one draws its
            // slot's bitmap and advances its trace.
            pictBox11.Paint += new PaintEventHandler(pictBox11_Paint);
            pictBox21.Paint += new PaintEventHandler(pictBox21_Paint);
            pictBox31.Paint += new PaintEventHandler(pictBox31_Paint);
            pictBox41.Paint += new PaintEventHandler(pictBox41_Paint);
            pictBox51.Paint += new PaintEventHandler(pictBox51_Paint);
            pictBox61.Paint += new PaintEventHandler(pictBox61_Paint);

            pictBox12.Paint += new PaintEventHandler(pictBox12_Paint);
            pictBox22.Paint += new PaintEventHandler(pictBox22_Paint);
            pictBox32.Paint += new PaintEventHandler(pictBox32_Paint);
            pictBox42.Paint += new PaintEventHandler(pictBox42_Paint);
            pictBox52.Paint += new PaintEventHandler(pictBox52_Paint);
            pictBox62.Paint += new PaintEventHandler(pictBox62_Paint);

            // The y history arrays below take this same length because Render_1 indexes them by
            // sweep position.
            historyLength = 600;
            history_membros = new float[Parametros.Param_Plot.numDerivs_porTela][];
            history_precord = new float[Parametros.Param_Plot.numDerivs_porTela][];

            for (int i = 0; i < 12; i++) flgLiberaPlotDeriv[i] = false;

            yperif_ant = new float[Parametros.Param_Plot.numDerivs_porTela][];
            ypreco_ant = new float[Parametros.Param_Plot.numDerivs_porTela][];
            
            // Only the outer arrays exist until this loop gives each slot its own inner arrays.
            for (int i = 0; i < Parametros.Param_Plot.numDerivs_porTela; i++)
            {
                history_membros[i] = new float[historyLength];
                history_precord[i] = new float[historyLength];
                yperif_ant[i] = new float[historyLength];
                ypreco_ant[i] = new float[historyLength];
            }

            #endregion

            lblStsConexao.Text = "Desconectado";
            lblStsConexao.ForeColor = System.Drawing.Color.Red;

            btn_Iniciar.Enabled = true;
            btn_Terminar.Enabled = true;
            // The button text names what a click will do; the beep starts off, so it offers to
            // turn it on, with image 0.
            btn_DesligBeep.Text = "LIGAR BEEP";
            btn_DesligBeep.ImageIndex = 0;

            #region CONVERSAO_COEFS_FILTROS_HEXA_TO_DECIMAL
            string coefsHexNotch_60 =
                "0x0000,0x0000,0x0000,0xFFFF,0xFFFF,0xFFFF,0x0000,0x000,0x0003,0x0003,0x0001,0xFFFE,0xFFFC,0xFFFC,0xFFFE,0x0002,0x0005,0x0006,0x0003,0xFFFF,0xFFFA,0xFFF8,0xFFFB,0x0001,0x0006,0x0009,0x0007,0x0001,0xFFFA,0xFFF6,0xFFF7,0xFFFE,0x0006,0x000B,0x000A,0x0004,0xFFFB,0xFFF5,0xFFF5,0xFFFB,0x0004,0x000B,0x000C,0x0007,0xFFFE,0xFFF6,0xFFF4,0xFFF9,0x0001,0x0008,0x000A,0x0007,0x0001,0xFFFA,0xFFF8,0xFFFA,0xFFFF,0x0003,0x0005,0x0003,0x0001,0xFFFF,0xFFFF,0x0001,0x0001,0xFFFF,0xFFFC,0xFFFA,0xFFFC,0x0002,0x0009,0x000C,0x0009,0xFFFF,0xFFF3,0xFFED,0xFFF1,0xFFFF,0x000F,0x001A,0x0016,0x0006,0xFFEF,0xFFE0,0xFFE2,0xFFF5,0x0010,0x0025,0x0026,0x0012,0xFFF2,0xFFD8,0xFFD3,0xFFE6,0x0009,0x0028,0x0032,0x0021,0xFFFD,0xFFDA,0xFFCB,0xFFDA,0xFFFD,0x0022,0x0034,0x002A,0x000A,0xFFE5,0xFFD1,0xFFD6,0xFFF2,0x0013,0x0028,0x0026,0x0010,0xFFF5,0xFFE3,0xFFE3,0xFFF1,0x0004,0x0011,0x0011,0x0008,0xFFFF,0xFFFD,0x0000,0x0003,0x0001,0xFFF7,0xFFED,0xFFEC,0xFFFA,0x0013,0x0028,0x0029,0x0010,0xFFE7,0xFFC5,0xFFBF,0xFFE0,0x0019,0x004C,0x005A,0x0035,0xFFEC,0xFFA7,0xFF8E,0xFFB3,0x0008,0x005F,0x0087,0x0066,0x0009,0xFFA2,0xFF69,0xFF82,0xFFE2,0x0056,0x009F,0x0091,0x0034,0xFFB8,0xFF62,0xFF62,0xFFB8,0x0034,0x0093,0x00A1,0x0058,0xFFE2,0xFF80,0xFF67,0xFFA1,0x0009,0x0065,0x0084,0x005C,0x0007,0xFFBA,0xFF9C,0xFFB6,0xFFF1,0x0026,0x0039,0x0029,0x000B,0xFFF7,0xFFF9,0x0007,0x000A,0xFFF4,0xFFD0,0xFFBB,0xFFD1,0x0014,0x0065,0x008F,0x0068,0xFFF5,0xFF6C,0xFF20,0xFF4E,0xFFEF,0x00B7,0x0133,0x010C,0x0042,0xFF36,0xFE7D,0xFE8E,0xFF76,0x00C7,0x01C9,0x01DE,0x00E5,0xFF53,0xFE01,0xFDB6,0xFEB0,0x007A,0x021F,0x02B0,0x01C7,0xFFD2,0xFDD9,0xFCF8,0xFDBC,0xFFCD,0x0213,0x034C,0x02BE,0x00A6,0xFE1D,0xFC89,0xFCD1,0xFEDC,0x0198,0x0386,0x0390,0x01A6,0xFECB,0xFC8B,0xFC26,0xFDDB,0x00C1,0x0347,0x0409,0x029A,0xFFBE,0xFD04,0x7BE9,0xFD04,0xFFBE,0x029A,0x0409,0x0347,0x00C1,0xFDDB,0xFC26,0xFC8B,0xFECB,0x01A6,0x0390,0x0386,0x0198,0xFEDC,0xFCD1,0xFC89,0xFE1D,0x00A6,0x02BE,0x034C,0x0213,0xFFCD,0xFDBC,0xFCF8,0xFDD9,0xFFD2,0x01C7,0x02B0,0x021F,0x007A,0xFEB0,0xFDB6,0xFE01,0xFF53,0x00E5,0x01DE,0x01C9,0x00C7,0xFF76,0xFE8E,0xFE7D,0xFF36,0x0042,0x010C,0x0133,0x00B7,0xFFEF,0xFF4E,0xFF20,0xFF6C,0xFFF5,0x0068,0x008F,0x0065,0x0014,0xFFD1,0xFFBB,0xFFD0,0xFFF4,0x000A,0x0007,0xFFF9,0xFFF7,0x000B,0x0029,0x0039,0x0026,0xFFF1,0xFFB6,0xFF9C,0xFFBA,0x0007,0x005C,0x0084,0x0065,0x0009,0xFFA1,0xFF67,0xFF80,0xFFE2,0x0058,0x00A1,0x0093,0x0034,0xFFB8,0xFF62,0xFF62,0xFFB8,0x0034,0x0091,0x009F,0x0056,0xFFE2,0xFF82,0xFF69,0xFFA2,0x0009,0x0066,0x0087,0x005F,0x0008,0xFFB3,0xFF8E,0xFFA7,0xFFEC,0x0035,0x005A,0x004C,0x0019,0xFFE0,0xFFBF,0xFFC5,0xFFE7,0x0010,0x0029,0x0028,0x0013,0xFFFA,0xFFEC,0xFFED,0xFFF7,0x0001,0x0003,0x0000,0xFFFD,0xFFFF,0x0008,0x0011,0x0011,0x0004,0xFFF1,0xFFE3,0xFFE3,0xFFF5,0x0010,0x0026,0x0028,0x0013,0xFFF2,0xFFD6,0xFFD1,0xFFE5,0x000A,0x002A,0x0034,0x0022,0xFFFD,0xFFDA,0xFFCB,0xFFDA,0xFFFD,0x0021,0x0032,0x0028,0x0009,0xFFE6,0xFFD3,0xFFD8,0xFFF2,0x0012,0x0026,0x0025,0x0010,0xFFF5,0xFFE2,0xFFE0,0xFFEF,0x0006,0x0016,0x001A,0x000F,0xFFFF,0xFFF1,0xFFED,0xFFF3,0xFFFF,0x0009,0x000C,0x0009,0x0002,0xFFFC,0xFFFA,0xFFFC,0xFFFF,0x0001,0x0001,0xFFFF,0xFFFF,0x0001,0x0003,0x0005,0x0003,0xFFFF,0xFFFA,0xFFF8,0xFFFA,0x0001,0x0007,0x000A,0x0008,0x0001,0xFFF9,0xFFF4,0xFFF6,0xFFFE,0x0007,0x000C,0x000B,0x0004,0xFFFB,0xFFF5,0xFFF5,0xFFFB,0x0004,0x000A,0x000B,0x0006,0xFFFE,0xFFF7,0xFFF6,0xFFFA,0x0001,0x0007,0x0009,0x0006,0x0001,0xFFFB,0xFFF8,0xFFFA,0xFFFF,0x0003,0x0006,0x0005,0x0002,0xFFFE,0xFFFC,0xFFFC,0xFFFE,0x0001,0x0003,0x0003,0x0001,0x0000,0xFFFF,0xFFFF,0xFFFF,0x0000,0x0000,0x0000";

            // Hands the name and the comma-separated list of 16-bit hexadecimal values to Filtros;
            // the two other coefficient sets follow the same way.
            Filtros.ConvCoefs_HexaTODecimal("FIR_Notch_60", coefsHexNotch_60);

            string coefsHexNotch_120 =
                "0xFFF5,0xFFFF,0x000A,0x0002,0xFFF6,0xFFFD,0x0009,0x0004,0xFFF8,0xFFFB,0x0007,0x0006,0xFFFA,0xFFFA,0x0005,0x0006,0xFFFC,0xFFFA,0x0003,0x0005,0xFFFF,0xFFFC,0x0001,0x0002,0x0000,0x0000,0x0000,0xFFFD,0xFFFF,0x0005,0x0002,0xFFF8,0xFFFB,0x000B,0x0008,0xFFF2,0xFFF3,0x0010,0x0012,0xFFEF,0xFFE8,0x0012,0x0020,0xFFEF,0xFFD9,0x000E,0x002F,0xFFF6,0xFFC9,0x0004,0x003E,0x0004,0xFFBD,0xFFF3,0x0048,0x0018,0xFFB5,0xFFDD,0x004B,0x002F,0xFFB7,0xFFC5,0x0045,0x0046,0xFFC2,0xFFB0,0x0035,0x0058,0xFFD5,0xFFA3,0x001F,0x005F,0xFFEE,0xFFA3,0x0006,0x0058,0x0005,0xFFB0,0xFFF2,0x0044,0x0014,0xFFCA,0xFFEA,0x0026,0x0013,0xFFEB,0xFFF6,0x0004,0xFFFC,0x000B,0x0018,0xFFE9,0xFFCE,0x001E,0x0050,0xFFE1,0xFF8E,0x0019,0x0097,0xFFF5,0xFF43,0xFFF3,0x00E2,0x002E,0xFEFC,0xFFA7,0x0121,0x008E,0xFEC9,0xFF36,0x0144,0x010E,0xFEBB,0xFEAA,0x013A,0x01A2,0xFEDF,0xFE12,0x00FA,0x0237,0xFF3C,0xFD84,0x007F,0x02B8,0xFFD3,0xFD17,0xFFD0,0x030D,0x0097,0xFCDF,0xFEFB,0x0324,0x0178,0xFCEC,0xFE16,0x02F1,0x025B,0xFD45,0xFD3B,0x0273,0x0325,0xFDE5,0xFC87,0x01B3,0x03BD,0xFEC0,0xFC10,0x00C4,0x040E,0xFFBE,0x7BF2,0xFFBE,0x040E,0x00C4,0xFC10,0xFEC0,0x03BD,0x01B3,0xFC87,0xFDE5,0x0325,0x0273,0xFD3B,0xFD45,0x025B,0x02F1,0xFE16,0xFCEC,0x0178,0x0324,0xFEFB,0xFCDF,0x0097,0x030D,0xFFD0,0xFD17,0xFFD3,0x02B8,0x007F,0xFD84,0xFF3C,0x0237,0x00FA,0xFE12,0xFEDF,0x01A2,0x013A,0xFEAA,0xFEBB,0x010E,0x0144,0xFF36,0xFEC9,0x008E,0x0121,0xFFA7,0xFEFC,0x002E,0x00E2,0xFFF3,0xFF43,0xFFF5,0x0097,0x0019,0xFF8E,0xFFE1,0x0050,0x001E,0xFFCE,0xFFE9,0x0018,0x000B,0xFFFC,0x0004,0xFFF6,0xFFEB,0x0013,0x0026,0xFFEA,0xFFCA,0x0014,0x0044,0xFFF2,0xFFB0,0x0005,0x0058,0x0006,0xFFA3,0xFFEE,0x005F,0x001F,0xFFA3,0xFFD5,0x0058,0x0035,0xFFB0,0xFFC2,0x0046,0x0045,0xFFC5,0xFFB7,0x002F,0x004B,0xFFDD,0xFFB5,0x0018,0x0048,0xFFF3,0xFFBD,0x0004,0x003E,0x0004,0xFFC9,0xFFF6,0x002F,0x000E,0xFFD9,0xFFEF,0x0020,0x0012,0xFFE8,0xFFEF,0x0012,0x0010,0xFFF3,0xFFF2,0x0008,0x000B,0xFFFB,0xFFF8,0x0002,0x0005,0xFFFF,0xFFFD,0x0000,0x0000,0x0000,0x0002,0x0001,0xFFFC,0xFFFF,0x0005,0x0003,0xFFFA,0xFFFC,0x0006,0x0005,0xFFFA,0xFFFA,0x0006,0x0007,0xFFFB,0xFFF8,0x0004,0x0009,0xFFFD,0xFFF6,0x0002,0x000A,0xFFFF,0xFFF5";

            Filtros.ConvCoefs_HexaTODecimal("FIR_Notch_120", coefsHexNotch_120);

            string coefsHexPBaixas_150 =
                "0x000D,0xFFF2,0xFFFA,0x0013,0xFFF9,0xFFED,0x0015,0x0009,0xFFDF,0x000C,0x0023,0xFFD9,0xFFEF,0x003E,0xFFEA,0xFFC1,0x0047,0x001E,0xFF93,0x0025,0x006D,0xFF88,0xFFCD,0x00B4,0xFFC3,0xFF50,0x00C1,0x0051,0xFEE1,0x0061,0x0115,0xFED1,0xFF81,0x01C1,0xFF68,0xFE4B,0x01E0,0x00CA,0xFD2C,0x00F9,0x02D7,0xFCCD,0xFE9D,0x052A,0xFE23,0xFA2B,0x0731,0x038F,0xEFCC,0x0860,0x41E6,0x41E6,0x0860,0xEFCC,0x038F,0x0731,0xFA2B,0xFE23,0x052A,0xFE9D,0xFCCD,0x02D7,0x00F9,0xFD2C,0x00CA,0x01E0,0xFE4B,0xFF68,0x01C1,0xFF81,0xFED1,0x0115,0x0061,0xFEE1,0x0051,0x00C1,0xFF50,0xFFC3,0x00B4,0xFFCD,0xFF88,0x006D,0x0025,0xFF93,0x001E,0x0047,0xFFC1,0xFFEA,0x003E,0xFFEF,0xFFD9,0x0023,0x000C,0xFFDF,0x0009,0x0015,0xFFED,0xFFF9,0x0013,0xFFFA,0xFFF2,0x000D";

            Filtros.ConvCoefs_HexaTODecimal("FIR_PBaixas_150", coefsHexPBaixas_150);

            #endregion

            // Runs after all three coefficient sets have been handed over.
            Filtros.InicializaAmostrasAnteriores();

            #region INICIALIZACOES_ARRAY_DERIVS

            // Channel buffers are sized for numAmostrasBLT samples per frame, then the lead
            // buffers that Tarefa and AtualizaPlot fill are set up.
            Parametros.Param_Plot.InicializaCanais(Parametros.Param_Plot.numAmostrasBLT);
            Parametros.Param_Plot.InicializaDerivs();

            #endregion
            alturaJanela = pictBox11.Height;

            tFiltrMax = zeroTS;
            tDifMax = zeroTS;

            // Setting URL can start playback at once, so stop follows; TestaBeep calls play for
            // each beep.
            wplayer.URL = "Beep.mp3";
            wplayer.controls.stop();
            
            // Integer division gives the frame count of one window plus four. If fatDizim were 2
            // and numAmostrasBLT 200, this is 4 + (600 × 2) / 200 = 10, and the window ends at
            // frame id 9.
            numFramesporPLOT = 4 + (historyLength * Parametros.Param_Plot.fatDizim) / Parametros.Param_Plot.numAmostrasBLT;

            txtLOG.Visible = true;
            // Replaces the 300 ms set in the designer.
            timer1.Interval = 200;
            // timer2 hides the heart icon this long after each peak TestaBeep finds.
            timer2.Interval = Parametros.Derivacoes.BeepTime;
        }
        #endregion

        #region #OUTROS
        private void Form1_Load(object sender, EventArgs e)
        {
            // Bounds are recorded here, after the designer layout, and only then does
            // flgFormCarregado let Form1_Resize use them.
            inicObjetos();
            formOriginalSize = this.Size;
            formTamanhoAnterior = this.Size;
            flgFormCarregado = true;
            // The designer hides the heart icon; it is shown once the form has loaded.
            picBox_Heart.Visible = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // State 0 only waits for the network check of INICIAR; TrataERRO_ComunBLT and failures
            // return here.
            if(info_Status_Conexao_WIFI == 0)
            {
                if (infoDisp_Internet)          // Se tem acesso à rede ...
                {
                    info_Status_Conexao_WIFI = 1;
                    return;
                }
                return;
            }
            if(info_Status_Conexao_WIFI == 1)   // Repetido ...
            {
                // Stopped before the ping, so only the success path starts the timer again.
                timer1.Enabled = false;             // Desabilita timer1 ... S/ TIMER1 !!!!

                if (RotinasDiversas.testaConexaoViaPing())  // ... e o WiFi está ativo, então,  ... (default)
                {
                    info_Status_Conexao_WIFI = 2;
                    timer1.Interval = 200;     // Releia o status da conexão em 200ms
                    txtLOG.Text += "\r\nCONECTADO ao ECG !";
                    timer1.Enabled = true;
                    return; // Retorna aguardando comando "Iniciar"
                }
                // Se ECG WiFi não disponível ...
                txtLOG.Text += "\r\nWiFi do ECG NAO DISPONIVEL !!! Verifique o ECG !";
                // The interval is reset but the timer stays off, so nothing runs until INICIAR
                // sets state 1 and enables it.
                timer1.Interval = 200;              // Releia o status da conexão em 200ms
                btn_Iniciar.Enabled = true;       // Permito apertar o botão INICIAR
                flgAplicativo_Iniciado = false;     // Aplicativo ainda não ativo ...
                Parametros.Flags.FlgAbortaThread = false;
                info_Status_Conexao_WIFI = 0;
                txtLOG.Text += "\r\nAperte INICIAR para Nova Conexão...";
                return; // Retorna aguardando Iniciar
            }
            if (info_Status_Conexao_WIFI == 2)      // Apontou conexão WiFi ativa ...
            {
                try
                {
                    // The TcpClient constructor connects at once on the UI thread to the address
                    // and port in ParametrosComuns. If it throws, the catch logs the exception and
                    // the state stays 2, so the next tick tries again.
                    client = new TcpClient(ParametrosComuns.ipAP_ECG, ParametrosComuns.portServ);

                    if (client.Connected)
                    {
                        stream = client.GetStream();
                        txtLOG.Text += "\r\nConectado ao ECG-QUADENIA !";
                        lblStsConexao.Text = "Conectado";
                        lblStsConexao.ForeColor = System.Drawing.Color.Green;
                        info_Status_Conexao_WIFI = 3;
                        timer1.Enabled = true;
                    }
                    else
                    {
                        // The timer keeps running and infoDisp_Internet is still true, so state 0
                        // moves straight to 1 and the ping and connect are tried again.
                        txtLOG.Text += "\r\nERRO de Conexao !!! Verifique o ECG !";
                        timer1.Interval = 200;              // Releia o status da conexão em 200ms
                        btn_Iniciar.Enabled = true;       // Permito apertar o botão INICIAR
                        flgAplicativo_Iniciado = false;     // Aplicativo ainda não ativo ...
                        Parametros.Flags.FlgAbortaThread = false;
                        info_Status_Conexao_WIFI = 0;
                        txtLOG.Text += "\r\nAperte INICIAR para Nova Conexão...";
                    }
                }
                catch(Exception erroWIFI)
                {
                    txtLOG.Text += "\r\n" + erroWIFI.ToString();
                }
            }
            else if (info_Status_Conexao_WIFI == 3)  // Conexão ativa e ativa todas as 12 derivações ...
            {
                // Stopped for the blocking handshake and started again only after it succeeds.
                timer1.Enabled = false;
                stream = client.GetStream();
                // These timeouts hold for every later read and write on this stream, including
                // those of the receive thread; a read that times out throws, and LeSinc_NomeDerivs
                // and LeAmostras_viaBLT turn that into false.
                stream.ReadTimeout = 5000;      // 5s de Timeout para ler no NetworkStream
                stream.WriteTimeout = 1000;     // 1s de Timeout para escrever no NetworkStream

                // Ação de leituras sincronismo ECG para TODAS 12 Derivações !"
                if (LeSinc_NomeDerivs())
                {
                    txtLOG.Text += "\r\n"+ derivs;
                }
                else    // Aconteceu algum ERRO de sincronismo ...
                {
                    txtLOG.Text += "\r\nERRO de SINCRONISMO com o ECG !!!";
                    client.Close();
                    info_Status_Conexao_WIFI = 0;
                    lblStsConexao.Text = "Desconectado";
                    lblStsConexao.ForeColor = System.Drawing.Color.Red;
                    btn_Iniciar.Enabled = true;
                    infoDisp_Internet = false;
                    timer1.Enabled = false;     //Desabilita timer1 ... apenas UMA EXECUÇÃO !!!!
                    client.Dispose();
                    txtLOG.Text += "\r\nAperte INICIAR para Nova Conexão...";
                    return;
                }
                // Next tick runs the first collection.
                info_Status_Conexao_WIFI = 4;
                timer1.Enabled = true;      //Reativa timer1 ...
                return; // Retorna aguardando comando "Iniciar"
            }
            else if(info_Status_Conexao_WIFI == 4)  // Rotinas p/plotar as derivações ativas ...
            {
                //Leitura Inicial ...
                txtLOG.Text += "\r\nAguarde Coleta Inicial do ECG...";
                             
                // Arms the wait for frame id 0; Tarefa reads one frame here on the UI thread, and
                // the lead buffers are filled only if that frame has id 0.
                flgLiberaLeitura_ID_Frame = true;
                this.Tarefa();

                // Copies the buffers into the plot history and, with true, writes the lead names
                // into the labels, which is possible directly because this runs on the UI thread.
                this.AtualizaBuffer_Derivs_PLOT(true);

                // Next tick starts the threads.
                info_Status_Conexao_WIFI = 5;
            }
            else if (info_Status_Conexao_WIFI == 5)     // Dispara as Threads que vão ler as 12 derivações
            {
                // Stopped for good; from here the two threads carry the session.
                timer1.Enabled = false;     //S/ timer1 ! Libera buffer de leituras ao das derivações
                //Inicializa Threads ...
                threadPlotaDerivs = new Thread(new ThreadStart(executaThread_PlotaDerivs));
                // Background threads end with the process instead of keeping it open.
                threadPlotaDerivs.IsBackground = true;
                threadPlotaDerivs.Start();
                threadRX_BLT = new Thread(new ThreadStart(executaThread_RX_BLT));
                threadRX_BLT.IsBackground = true;
                threadRX_BLT.Start();
            }
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // One-shot: hides the heart icon that TestaBeep showed and stops itself.
            picBox_Heart.Visible = false;
            timer2.Enabled = false;
        }

        private void timer3_Tick(object sender, EventArgs e)
        {
            // One-shot 50 ms timer that turns the activity indicator back to black after Tarefa or
            // AtualizaPlot set it green, giving one short flash per accepted frame.
            lblAtiv_BLT.BackColor = System.Drawing.Color.Black;
            timer3.Enabled = false;
        }

        private void btn_Iniciar_Click_1(object sender, EventArgs e)
        {
            try
            {
                txtLOG.Text += "\r\nAguarde...";
                txtLOG.Update();

                // Clears the limb traces of a previous session; the bitmaps are created by the
                // first paint of each box.
                bmg_membros[0].Clear(System.Drawing.Color.Black);
                bmg_membros[1].Clear(System.Drawing.Color.Black);
                bmg_membros[2].Clear(System.Drawing.Color.Black);
                bmg_membros[3].Clear(System.Drawing.Color.Black);
                bmg_membros[4].Clear(System.Drawing.Color.Black);
                bmg_membros[5].Clear(System.Drawing.Color.Black);

                this.pictBox11.Invalidate();
                this.pictBox21.Invalidate();
                this.pictBox31.Invalidate();
                this.pictBox41.Invalidate();
                this.pictBox51.Invalidate();
                this.pictBox61.Invalidate();

                // GetIsNetworkAvailable only reports whether some network interface is up.
                infoDisp_Internet = NetworkInterface.GetIsNetworkAvailable(); // Testa se tem acesso à rede ... 
                if (!infoDisp_Internet)
                {
                    txtLOG.Text += "\r\nComputador SEM ACESSO À Internet !!!";
                    return;
                }

                txtLOG.Text += "\r\nTentando Conexao com o ECG...";

                #region TESTA WIFI ATIVO

                // After connectaWiFi, timer1 first ticks after 3 s and runs the ping of state 1.
                RotinasDiversas.connectaWiFi();
                timer1.Interval = 3000;     // Releia o status da conexão em 3000ms
                timer1.Enabled = true;      // Habilita timer1
                btn_Iniciar.Enabled = false;     // Evita apertar várias vezes o botão INICIAR

                #endregion

                // Cleared again by timer1 failures, TrataERRO_ComunBLT or TERMINAR.
                flgAplicativo_Iniciado = true;
                Parametros.Flags.FlgAbortaThread = false;

                // State 1 makes the first tick ping at once instead of waiting in state 0.
                info_Status_Conexao_WIFI = 1;
                return; // Retorna aguardando que o WiFi esteja ativo ...
            }
            catch (Exception)
            {
                txtLOG.Text += "\r\nERRO na Descoberta do EQTO ECG...";
            }
        }

        /// <summary>
        /// Same steps as btn_Terminar_Click_1.
        /// </summary>
        private void btnTerminar_Click(object sender, EventArgs e)
        {
            flgResetarECG = true;
            Form2 frmMsg = new Form2();
            if(flgAplicativo_Iniciado)
            {
                flgAplicativo_Iniciado = false;
                txtLOG.Text += "\r\nTerminando o Aplicativo...";
                txtLOG.Update();
                System.Threading.Thread.Sleep(1000);
            }
            else
            {
                txtLOG.Text += "\r\nTerminando o Aplicativo...";
                txtLOG.Update();
                System.Threading.Thread.Sleep(1000);
            }
            this.Close();
            frmMsg.Show();
        }

        /// <summary>
        /// Closing the window ends a live session as TERMINAR does: the receive thread sends the
        /// reset with the next frame and ends the program, before it touches the closed window.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            flgResetarECG = true;
        }

        private void txtLOG_TextChanged(object sender, EventArgs e)
        {
            // Keeps the newest log line in view by moving the caret to the end after each append.
            txtLOG.SelectionStart = txtLOG.Text.Length;
            txtLOG.ScrollToCaret();
        }

        /// <summary>
        /// Handshake run once per connection: waits for three '+' bytes and answers with sync, then
        /// reads blocks made of a length byte, a checksum byte and that many name bytes. A block
        /// whose bytes XOR to the checksum becomes derivs and is answered with aplic; a mismatch is
        /// answered with err and the next block is read. Returns false on any other greeting or on
        /// an exception such as a read timeout.
        /// </summary>
        private bool LeSinc_NomeDerivs()
        {
            byte[] slsincDERIV = new byte[1];
            byte[] checkSUM_SINC = new byte[1];

            byte[] sincro = new byte[3];

            try
            {
                // Blocks until bytes arrive or the 5 s ReadTimeout throws.
                stream.Read(sincro, 0, 3);
                if (sincro[0] == '+' && sincro[1] == '+' && sincro[2] == '+')
                {
                    stream.Write(Parametros.Param_Plot.sync, 0, 4);
                    while (true)
                    {
                        stream.Read(slsincDERIV, 0, 1);
                        Thread.Sleep(100);
                        // The length is a single byte, so a name list holds at most 255 bytes.
                        byte[] buffer = new byte[slsincDERIV[0]];
                        stream.Read(checkSUM_SINC, 0, 1);
                        Thread.Sleep(100);
                        // Read may return fewer bytes than asked, so it is called again until the
                        // whole block is in, or the connection ends.
                        for (int lidos = 0, n = 1; lidos < slsincDERIV[0] && n > 0; lidos += n)
                        {
                            n = stream.Read(buffer, lidos, slsincDERIV[0] - lidos);
                        }
                        // XOR of all block bytes: for "II", 0x49 XOR 0x49 is 0, so a checksum byte
                        // of 0 accepts it.
                        byte cksSINC = 0;
                        for (int i = 0; i < slsincDERIV[0]; i++)
                        {
                            cksSINC ^= buffer[i];
                        }

                        if (checkSUM_SINC[0] == cksSINC)
                        {
                            // Stored as received; every later lead test is a substring search in
                            // this text.
                            derivs = System.Text.Encoding.ASCII.GetString(buffer, 0, buffer.Length);
                            Thread.Sleep(100);
                            stream.Write(Parametros.Param_Plot.aplic, 0, 3);
                            return true;
                        }

                        Thread.Sleep(100);
                        // After err the loop reads the next block; it ends only with a valid block
                        // or an exception.
                        stream.Write(Parametros.Param_Plot.err, 0, 3);
                    }
                }
                else return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// First collection, on the UI thread: clears lead counts, min, max and labels, reads one
        /// frame and, if frame reading is on, filters it and appends each lead named in derivs to
        /// its buffer while setting its label, counting it and choosing the beep lead. AtualizaPlot
        /// repeats the buffer work for later frames from the receive thread.
        /// </summary>
        private void Tarefa()
        {
            numDERIVs_Perif = 0;
            numDERIVs_Preco = 0;
            // Sentinels: any sample below 20000 lowers valorMin and any above -20000 raises
            // valorMax; if no lead is processed they stay crossed and ObtemGanhoOffset returns
            // false.
            valorMax = -20000;
            valorMin = 20000;

            for(int i = 0; i < Parametros.Param_Plot.numDerivs_porTela; i++)
            {
                Parametros.Param_Plot.labelDeriv_Perif[i] = "-";
                Parametros.Param_Plot.labelDeriv_Preco[i] = "-";
            }

            if (LeAmostras_viaBLT())
            {
                // Controls are set directly because Tarefa runs from timer1 on the UI thread;
                // AtualizaPlot does the same through Invoke.
                lblAtiv_BLT.BackColor = System.Drawing.Color.Lime;
                lblAtiv_BLT.Update();

                timer3.Enabled = true;
            }
            else
            {
                // A failed read tears the session down and this returns without touching the
                // buffers.
                this.TrataERRO_ComunBLT();
                return; // Retorna aguardando Iniciar ...
            }

            //Derivações I até aVF ...
            if (flgLeituraFrames_Liberado)
            {
                // Each sample goes through Filtra_FIR_Notch_60, Filtra_FIR_Notch_120 and
                // Filtra_FIR_PBaixas_150 in that order, with the channel index i passed to each,
                // and is written back in place.
                for (int i = 0; i < Parametros.Param_Plot.numCanais; i++)
                {
                    for (int j = 0; j < Parametros.Param_Plot.numAmostrasBLT; j++)
                    {
                        Parametros.Param_Plot.canalECG[i][j] = Filtros.Filtra_FIR_Notch_60(Parametros.Param_Plot.canalECG[i][j], i);
                        Parametros.Param_Plot.canalECG[i][j] = Filtros.Filtra_FIR_Notch_120(Parametros.Param_Plot.canalECG[i][j], i);
                        Parametros.Param_Plot.canalECG[i][j] = Filtros.Filtra_FIR_PBaixas_150(Parametros.Param_Plot.canalECG[i][j], i);

                    }
                }

                if (derivs.Contains('I'))
                {
                    this.AtualizaFIFO_Derivs(Parametros.Param_Plot.derivAtual_Perif[0], Parametros.Param_Plot.canalECG[0]);
                    
                    Parametros.Param_Plot.labelDeriv_Perif[0] = "I";
                    ObtemMinMax_Deriv(Parametros.Param_Plot.derivAtual_Perif[0]);
                    numDERIVs_Perif++;
                    // II is tested after I, so when both are listed the beep lead ends as 2.
                    IndCalculaBeepcomPerif = 1;
                }
                if (derivs.Contains("II"))
                {
                    this.AtualizaFIFO_Derivs(Parametros.Param_Plot.derivAtual_Perif[1], Parametros.Param_Plot.canalECG[1]);
                    
                    Parametros.Param_Plot.labelDeriv_Perif[1] = "II";
                    ObtemMinMax_Deriv(Parametros.Param_Plot.derivAtual_Perif[1]);
                    numDERIVs_Perif++;
                    IndCalculaBeepcomPerif = 2;
                }
                if (derivs.Contains("III"))
                {
                    // III is built as channel 1 minus channel 0, that is II - I; for I = 300 and
                    // II = 500 it is 200.
                    this.AtualizaFIFO_Derivs(Parametros.Param_Plot.derivAtual_Perif[2], DifArray(Parametros.Param_Plot.canalECG[1], Parametros.Param_Plot.canalECG[0]));
                    
                    Parametros.Param_Plot.labelDeriv_Perif[2] = "III";
                    ObtemMinMax_Deriv(Parametros.Param_Plot.derivAtual_Perif[2]);
                    numDERIVs_Perif++;
                }
                if (derivs.Contains("aVR"))
                {
                    // aVR is computed as (II - I)/2 - II, that is -(I + II)/2.
                    this.AtualizaFIFO_Derivs(Parametros.Param_Plot.derivAtual_Perif[3], DifArray(DivArray(DifArray(Parametros.Param_Plot.canalECG[1], Parametros.Param_Plot.canalECG[0]), 2), Parametros.Param_Plot.canalECG[1]));
                    
                    Parametros.Param_Plot.labelDeriv_Perif[3] = "aVR";
                    ObtemMinMax_Deriv(Parametros.Param_Plot.derivAtual_Perif[3]);
                    numDERIVs_Perif++;
                }
                if (derivs.Contains("aVL"))
                {
                    // aVL is built as I - II/2; for I = 300 and II = 500 it is 50.
                    this.AtualizaFIFO_Derivs(Parametros.Param_Plot.derivAtual_Perif[4], DifArray(Parametros.Param_Plot.canalECG[0], DivArray(Parametros.Param_Plot.canalECG[1], 2)));
                    
                    Parametros.Param_Plot.labelDeriv_Perif[4] = "aVL";
                    ObtemMinMax_Deriv(Parametros.Param_Plot.derivAtual_Perif[4]);
                    numDERIVs_Perif++;
                }
                if (derivs.Contains("aVF"))
                {
                    // aVF is built as II - I/2; for I = 300 and II = 500 it is 350.
                    this.AtualizaFIFO_Derivs(Parametros.Param_Plot.derivAtual_Perif[5], DifArray(Parametros.Param_Plot.canalECG[1], DivArray(Parametros.Param_Plot.canalECG[0], 2)));
                    
                    Parametros.Param_Plot.labelDeriv_Perif[5] = "aVF";
                    ObtemMinMax_Deriv(Parametros.Param_Plot.derivAtual_Perif[5]);
                    numDERIVs_Perif++;
                }
                if (derivs.Contains("V1"))
                {
                    this.AtualizaFIFO_Derivs(Parametros.Param_Plot.derivAtual_Preco[0], Parametros.Param_Plot.canalECG[2]);
                    
                    Parametros.Param_Plot.labelDeriv_Preco[0] = "V1";
                    ObtemMinMax_Deriv(Parametros.Param_Plot.derivAtual_Preco[0]);
                    numDERIVs_Preco++;
                    // Each later V lead overwrites this index, so the highest V lead listed
                    // becomes the precordial beep lead, used only when no limb beep lead was set.
                    IndCalculaBeepcomPreco = 1;
                }
                if (derivs.Contains("V2"))
                {
                    this.AtualizaFIFO_Derivs(Parametros.Param_Plot.derivAtual_Preco[1], Parametros.Param_Plot.canalECG[3]);
                    
                    Parametros.Param_Plot.labelDeriv_Preco[1] = "V2";
                    ObtemMinMax_Deriv(Parametros.Param_Plot.derivAtual_Preco[1]);
                    numDERIVs_Preco++;
                    IndCalculaBeepcomPreco = 2;
                }
                if (derivs.Contains("V3"))
                {
                    this.AtualizaFIFO_Derivs(Parametros.Param_Plot.derivAtual_Preco[2], Parametros.Param_Plot.canalECG[4]);
                    
                    Parametros.Param_Plot.labelDeriv_Preco[2] = "V3";
                    ObtemMinMax_Deriv(Parametros.Param_Plot.derivAtual_Preco[2]);
                    numDERIVs_Preco++;
                    IndCalculaBeepcomPreco = 3;
                }
                if (derivs.Contains("V4"))
                {
                    this.AtualizaFIFO_Derivs(Parametros.Param_Plot.derivAtual_Preco[3], Parametros.Param_Plot.canalECG[5]);
                    
                    Parametros.Param_Plot.labelDeriv_Preco[3] = "V4";
                    ObtemMinMax_Deriv(Parametros.Param_Plot.derivAtual_Preco[3]);
                    numDERIVs_Preco++;
                    IndCalculaBeepcomPreco = 4;
                }
                if (derivs.Contains("V5"))
                {
                    this.AtualizaFIFO_Derivs(Parametros.Param_Plot.derivAtual_Preco[4], Parametros.Param_Plot.canalECG[6]);
                    
                    Parametros.Param_Plot.labelDeriv_Preco[4] = "V5";
                    ObtemMinMax_Deriv(Parametros.Param_Plot.derivAtual_Preco[4]);
                    numDERIVs_Preco++;
                    IndCalculaBeepcomPreco = 5;
                }
                if (derivs.Contains("V6"))
                {
                    this.AtualizaFIFO_Derivs(Parametros.Param_Plot.derivAtual_Preco[5], Parametros.Param_Plot.canalECG[7]);

                    Parametros.Param_Plot.labelDeriv_Preco[5] = "V6";
                    ObtemMinMax_Deriv(Parametros.Param_Plot.derivAtual_Preco[5]);
                    numDERIVs_Preco++;
                    IndCalculaBeepcomPreco = 6;
                }

            }    // Fim derivs ...
        }

        /// <summary>
        /// Receive-thread counterpart of Tarefa: reads one frame and, while frame reading is on,
        /// filters it and appends every lead named in derivs to its buffer, updating min and max.
        /// Labels, counts and beep leads stay as Tarefa set them, and UI changes go through Invoke;
        /// a failed read calls TrataERRO_ComunBLT.
        /// </summary>
        private void AtualizaPlot()
        {
            // Reset per frame but taken over the whole decimated buffer of each lead, so after the
            // last frame of a window they cover exactly what AtualizaBuffer_Derivs_PLOT copies
            // next.
            valorMax = -20000;
            valorMin = 20000;

            if (LeAmostras_viaBLT()){        // Frame recebido OK ...
                if (flgLeituraFrames_Liberado)
                {
                    // Invoke runs the delegate on the UI thread and waits for it, while this
                    // thread still holds _locker.
                    lblAtiv_BLT.Invoke(new EventHandler(delegate (object s, EventArgs a)
                    {
                        lblAtiv_BLT.BackColor = System.Drawing.Color.Lime;
                        lblAtiv_BLT.Update();
                    }));

                    this.Invoke(new MethodInvoker(delegate ()
                    {
                        timer3.Enabled = true;
                    }));

                    // Same filter chain as in Tarefa, so filter state carries on from the first
                    // frame into these.
                    for (int i = 0; i < Parametros.Param_Plot.numCanais; i++)
                    {
                        for (int j = 0; j < Parametros.Param_Plot.numAmostrasBLT; j++)
                        {
                            Parametros.Param_Plot.canalECG[i][j] = Filtros.Filtra_FIR_Notch_60(Parametros.Param_Plot.canalECG[i][j], i);
                            Parametros.Param_Plot.canalECG[i][j] = Filtros.Filtra_FIR_Notch_120(Parametros.Param_Plot.canalECG[i][j], i);
                            Parametros.Param_Plot.canalECG[i][j] = Filtros.Filtra_FIR_PBaixas_150(Parametros.Param_Plot.canalECG[i][j], i);
                        }
                    }

                    #region MONTA BUFFERS DAS 12 DERIVAÇÕES

                    //Derivações I até aVF ...
                    if (derivs.Contains('I'))
                    {
                        this.AtualizaFIFO_Derivs(Parametros.Param_Plot.derivAtual_Perif[0], Parametros.Param_Plot.canalECG[0]);
                        ObtemMinMax_Deriv(Parametros.Param_Plot.derivAtual_Perif[0]);
                    }
                    if (derivs.Contains("II"))
                    {
                        this.AtualizaFIFO_Derivs(Parametros.Param_Plot.derivAtual_Perif[1], Parametros.Param_Plot.canalECG[1]);
                        ObtemMinMax_Deriv(Parametros.Param_Plot.derivAtual_Perif[1]);
                    }
                    if (derivs.Contains("III"))
                    {
                        this.AtualizaFIFO_Derivs(Parametros.Param_Plot.derivAtual_Perif[2], DifArray(Parametros.Param_Plot.canalECG[1], Parametros.Param_Plot.canalECG[0]));
                        ObtemMinMax_Deriv(Parametros.Param_Plot.derivAtual_Perif[2]);
                    }
                    if (derivs.Contains("aVR"))
                    {
                        this.AtualizaFIFO_Derivs(Parametros.Param_Plot.derivAtual_Perif[3], DifArray(DivArray(DifArray(Parametros.Param_Plot.canalECG[1], Parametros.Param_Plot.canalECG[0]), 2), Parametros.Param_Plot.canalECG[1]));
                        ObtemMinMax_Deriv(Parametros.Param_Plot.derivAtual_Perif[3]);
                    }
                    if (derivs.Contains("aVL"))
                    {
                        this.AtualizaFIFO_Derivs(Parametros.Param_Plot.derivAtual_Perif[4], DifArray(Parametros.Param_Plot.canalECG[0], DivArray(Parametros.Param_Plot.canalECG[1], 2)));
                        ObtemMinMax_Deriv(Parametros.Param_Plot.derivAtual_Perif[4]);
                    }
                    if (derivs.Contains("aVF"))
                    {
                        this.AtualizaFIFO_Derivs(Parametros.Param_Plot.derivAtual_Perif[5], DifArray(Parametros.Param_Plot.canalECG[1], DivArray(Parametros.Param_Plot.canalECG[0], 2)));
                        ObtemMinMax_Deriv(Parametros.Param_Plot.derivAtual_Perif[5]);
                    }
                    if (derivs.Contains("V1"))
                    {
                        this.AtualizaFIFO_Derivs(Parametros.Param_Plot.derivAtual_Preco[0], Parametros.Param_Plot.canalECG[2]);
                        ObtemMinMax_Deriv(Parametros.Param_Plot.derivAtual_Preco[0]);
                    }
                    if (derivs.Contains("V2"))
                    {
                        this.AtualizaFIFO_Derivs(Parametros.Param_Plot.derivAtual_Preco[1], Parametros.Param_Plot.canalECG[3]);
                        ObtemMinMax_Deriv(Parametros.Param_Plot.derivAtual_Preco[1]);
                    }
                    if (derivs.Contains("V3"))
                    {
                        this.AtualizaFIFO_Derivs(Parametros.Param_Plot.derivAtual_Preco[2], Parametros.Param_Plot.canalECG[4]);
                        ObtemMinMax_Deriv(Parametros.Param_Plot.derivAtual_Preco[2]);
                    }
                    if (derivs.Contains("V4"))
                    {
                        this.AtualizaFIFO_Derivs(Parametros.Param_Plot.derivAtual_Preco[3], Parametros.Param_Plot.canalECG[5]);
                        ObtemMinMax_Deriv(Parametros.Param_Plot.derivAtual_Preco[3]);
                    }
                    if (derivs.Contains("V5"))
                    {
                        this.AtualizaFIFO_Derivs(Parametros.Param_Plot.derivAtual_Preco[4], Parametros.Param_Plot.canalECG[6]);
                        ObtemMinMax_Deriv(Parametros.Param_Plot.derivAtual_Preco[4]);
                    }
                    if (derivs.Contains("V6"))
                    {
                        this.AtualizaFIFO_Derivs(Parametros.Param_Plot.derivAtual_Preco[5], Parametros.Param_Plot.canalECG[7]);
                        ObtemMinMax_Deriv(Parametros.Param_Plot.derivAtual_Preco[5]);
                    }

                    #endregion
                }
            }
            else    // RECEPÇÃO VERIFICADA COM ERRO !!!
            {
                this.TrataERRO_ComunBLT();
                return;
            }
        }

        /// <summary>
        /// Plot loop: while drawing is not paused it asks the UI thread to repaint all twelve
        /// boxes, then sleeps intervalo_Threads ms. Each repaint moves every trace four points in
        /// Render_1, so this interval sets the sweep speed. The sleep happens inside the lock, so
        /// the receive thread waits through it.
        /// </summary>
        private void executaThread_PlotaDerivs()
        {
            while (true)
            {
                lock (_locker)
                {
                    if (!flgAguardaFim_Frames)
                    {
                        try
                        {
                            if (this.InvokeRequired)
                            {
                                // Invalidate only queues a repaint; the Paint handlers run later
                                // on the UI thread, outside _locker.
                                this.Invoke((MethodInvoker)delegate
                                {
                                    this.pictBox11.Invalidate();
                                    this.pictBox21.Invalidate();
                                    this.pictBox31.Invalidate();
                                    this.pictBox41.Invalidate();
                                    this.pictBox51.Invalidate();
                                    this.pictBox61.Invalidate();

                                    this.pictBox12.Invalidate();
                                    this.pictBox22.Invalidate();
                                    this.pictBox32.Invalidate();
                                    this.pictBox42.Invalidate();
                                    this.pictBox52.Invalidate();
                                    this.pictBox62.Invalidate();

                                });
                            }
                            else
                            {
                                this.pictBox11.Invalidate();
                                this.pictBox21.Invalidate();
                                this.pictBox31.Invalidate();
                                this.pictBox41.Invalidate();
                                this.pictBox51.Invalidate();
                                this.pictBox61.Invalidate();

                                this.pictBox12.Invalidate();
                                this.pictBox22.Invalidate();
                                this.pictBox32.Invalidate();
                                this.pictBox42.Invalidate();
                                this.pictBox52.Invalidate();
                                this.pictBox62.Invalidate();
                            }
                        }
                        catch { }
                    }
                    try
                    {
                        // FlgAbortaThread is raised by TrataERRO_ComunBLT.
                        if (Parametros.Flags.FlgAbortaThread)
                        {
                            threadPlotaDerivs.Abort();
                        }
                        Thread.Sleep(Parametros.Param_Plot.intervalo_Threads);
                    }
                    catch { continue; }
                } // Fim do lock (_locker) ...
            }
        }

        /// <summary>
        /// Receive loop: under _locker it handles one frame through AtualizaPlot and, when the
        /// frame closes a window, loads the new window into the plot history; then it checks the
        /// abort flag and sleeps 400 ms outside the lock, which lets the plot thread take the lock.
        /// </summary>
        private void executaThread_RX_BLT()
        {
            while (true)
            {
                lock (_locker)
                {
                    AtualizaPlot();
                    
                    if (flgLeituraFrames_Liberado)
                    {
                        // The frame with id numFramesporPLOT - 1 closes a window: reading stops,
                        // sweep positions go to 0, the buffers are copied to the history and the
                        // BPM computed, and the gate is armed again for the next frame with id 0.
                        if (valorFrameAtual == (numFramesporPLOT - 1))
                        {
                            flgLeituraFrames_Liberado = false;
                            // Lets the plot thread resume repaints with the new history.
                            flgAguardaFim_Frames = false;

                            for(int i = 0; i < Parametros.Param_Plot.numDerivs_porTela; i++)
                            {
                                xperif_atu[i] = 0;
                                xpreco_atu[i] = 0;
                            }

                            AtualizaBuffer_Derivs_PLOT(false);

                            flgLiberaLeitura_ID_Frame = true;
                            // The next accepted frame will be answered with aplic instead of sync.
                            flgForcaInitEndMemRAM = true;
                        }
                    }
                } // Fim do lock (_locker) ...
                if (Parametros.Flags.FlgAbortaThread)
                {
                    threadRX_BLT.Abort();
                }
                Thread.Sleep(400);    // Tempo de execução ...
            } // Fim do while (true) ...
        }

        /// <summary>
        /// Reads one frame: an 8-byte header of the letters FRAME, a 16-bit frame number and an id
        /// byte, then a 3200-byte payload. The header and the accepted payload are each answered
        /// with sync, or with aplic once after a window ends, or with reset and process exit when
        /// flgResetarECG is set. Returns true only when canalECG holds the new samples; a frame
        /// number other than contFrames, a timeout or an exception gives false.
        /// </summary>
        private bool LeAmostras_viaBLT()
        {
            byte[] buffer = new byte[3200];
            int index = 0;
            short numFrames;
            byte[] valor = new byte[2];

            try
            {
                /// RECEPÇÃO DO CABEÇALHO 'FRAME' ...
                Parametros.Temporizadores.tempoInicial = DateTime.Now;
                while (true)
                {
                    index += stream.Read(buffer, index, 8 - index);
                    if ((index == 8) && (buffer[0] == 'F') && (buffer[1] == 'R') && (buffer[2] == 'A') && (buffer[3] == 'M') && (buffer[4] == 'E'))
                    {
                        valor[0] = buffer[5];
                        valor[1] = buffer[6];
                        // BitConverter reads the two bytes in the machine's byte order,
                        // little-endian on common PCs, so bytes 0x05 0x00 give frame 5.
                        numFrames = BitConverter.ToInt16(valor, 0);
                        valorFrameAtual = buffer[7];

                        // Reading starts only at a frame with id 0, so a window is filled from its
                        // first frame.
                        if (flgLiberaLeitura_ID_Frame && (valorFrameAtual == 0))
                        {
                            flgLiberaLeitura_ID_Frame = false;
                            flgLeituraFrames_Liberado = true;
                        }

                        // The header is answered before the payload is read.
                        if (!flgResetarECG)
                        {
                            stream.Write(Parametros.Param_Plot.sync, 0, 4);
                        }
                        else
                        {
                            stream.Write(Parametros.Param_Plot.reset, 0, 3);
                            System.Threading.Thread.Sleep(2000);
                            System.Environment.Exit(1);
                        }

                        // contFrames holds the expected frame number, set to 0 by
                        // TrataERRO_ComunBLT; a match advances it by one.
                        if (numFrames == Parametros.Param_Plot.contFrames)
                        {
                            Parametros.Param_Plot.contFrames++;

                            index = 0;
                            while (true)
                            {
                                // Reads until all 3200 bytes are in; the time limit is checked
                                // only after a read returns short.
                                index += stream.Read(buffer, index, 3200 - index);
                                if (index == 3200)
                                {
                                    break;
                                }
                                else if (Parametros.Temporizadores.testaFim_Tempo(500))
                                {
                                    return false;
                                }
                            }

                            int indice = 0;

                            // Samples are interleaved by time: all channels of sample 0, then all
                            // of sample 1, two bytes each. With 8 channels, sample 1 of channel 2
                            // starts at byte 2 × (1 × 8 + 2) = 20.
                            for (int i = 0; i < Parametros.Param_Plot.numAmostrasBLT; i++)
                            {
                                for (int j = 0; j < Parametros.Param_Plot.numCanais; j++)
                                {
                                    valor[0] = buffer[indice++];
                                    valor[1] = buffer[indice++];
                                    Parametros.Param_Plot.canalECG[j][i] = Convert.ToSingle(BitConverter.ToInt16(valor, 0));
                                }
                            }

                            if (flgForcaInitEndMemRAM)
                            {
                                flgForcaInitEndMemRAM = false;
                                // Sent once, in place of sync, on the first accepted frame after a
                                // window ends.
                                stream.Write(Parametros.Param_Plot.aplic, 0, 3);    //Ajusta Plot p/nova Janela de dados ...
                            }
                            else
                            {
                                if (!flgResetarECG)
                                {
                                    stream.Write(Parametros.Param_Plot.sync, 0, 4);
                                }
                                else
                                {
                                    stream.Write(Parametros.Param_Plot.reset, 0, 3);
                                    System.Threading.Thread.Sleep(2000);
                                    System.Environment.Exit(1);
                                }
                            }

                            stream.Flush();

                            return true;
                        }
                        else
                        {
                            // Takes the received number as the expected one, logs through Invoke
                            // and still answers the header, then returns false.
                            Parametros.Param_Plot.contFrames = numFrames;
                            
                            txtLOG.Invoke(new EventHandler(delegate (object s, EventArgs a)
                            {
                                txtLOG.Text += "\r\nATENÇÃO - ERRO de SINCRONISMO com o ECG !!!";
                            }));

                            if (!flgResetarECG)
                            {
                                stream.Write(Parametros.Param_Plot.sync, 0, 4);
                            }
                            else
                            {
                                stream.Write(Parametros.Param_Plot.reset, 0, 3);
                                System.Threading.Thread.Sleep(2000);
                                System.Environment.Exit(1);
                            }

                            stream.Flush();

                            return false;
                        }
                    }
                    else if (Parametros.Temporizadores.testaFim_Tempo(500))
                    {
                        return false;
                    }
                    // A full 8 bytes without FRAME are dropped and another 8 read; a partial
                    // header keeps its bytes for the next read.
                    if (index == 8)
                    {
                        index = 0;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Shifts the buffer left one place per new sample and puts the sample at the end, so after
        /// the call the last numAmostrasBLT places hold this frame in order. For a buffer {a, b, c,
        /// d} and samples {x, y} the result is {c, d, x, y}. canal must hold at least
        /// numAmostrasBLT values.
        /// </summary>
        private void AtualizaFIFO_Derivs(float[] deriv, float[] canal)
        {
            for (int i = 0; i < Parametros.Param_Plot.numAmostrasBLT; i++)
            {
                for (int j = 0; j < (Parametros.Param_Plot.numPontos_ - 1); j++)
                {
                    deriv[j] = deriv[j + 1];
                }
                deriv[Parametros.Param_Plot.numPontos_ - 1] = canal[i];
            }
        }

        /// <summary>
        /// Element-wise array1 minus array2 into a new array the length of array1; array2 must be
        /// at least that long. For {5, 3} and {2, 4} it gives {3, -1}.
        /// </summary>
        private float[] DifArray(float[] array1, float[] array2)
        {
            float[] array = new float[array1.Length];

            for (int i = 0; i < array1.Length; i++)
            {
                array[i] = array1[i] - array2[i];
            }
            return array;
        }

        /// <summary>
        /// Element-wise division into a new array; callers divide by 2, so {300, -7} becomes {150,
        /// -3.5}. Float division by 0 gives infinity or NaN instead of throwing.
        /// </summary>
        private float[] DivArray(float[] array, float valor)
        {
            float[] arrayDiv = new float[array.Length];

            for (int i = 0; i < array.Length; i++)
            {
                arrayDiv[i] = array[i] / valor;
            }
            return arrayDiv;
        }

        private void TestaMinMax(float valor)
        {
            // Each value is tested against both the min and the max, so the first one sets both.
            if (valor < valorMin)
            {
                valorMin = valor;
            }
            if (valor > valorMax)
            {
                valorMax = valor;
            }
        }

        /// <summary>
        /// Tests the same decimated points AtualizaBuffer_Derivs_PLOT copies, j × fatDizim +
        /// pontoInicio for j from 0 to historyLength - 1. If fatDizim were 2 and pontoInicio 100,
        /// it reads 100, 102 and so on up to 1298, which must lie inside the buffer.
        /// </summary>
        private void ObtemMinMax_Deriv(float[] deriv)
        {
            for (int i = 0; i < historyLength; i++)
            {
                TestaMinMax(deriv[(i * Parametros.Param_Plot.fatDizim) + Parametros.Param_Plot.pontoInicio]);
            }
        }

        /// <summary>
        /// Returns false only when valorMax is below valorMin, which happens when no lead was
        /// tested since the sentinels were set; AtualizaBuffer_Derivs_PLOT then logs a collection
        /// error and leaves the old history in place.
        /// </summary>
        private bool ObtemGanhoOffset()
        {
            // Scales the min to max range to 90% of the trace height. Offset moves the minimum to
            // zero, so the min lands on the bottom edge whatever its sign. For example, min -200
            // and max 600 on an 80 px box give ganho 0.09 and offset 200.
            if ((valorMax - valorMin) > 0)
            {
                ganho = ((float)(0.9 * alturaJanela) / (valorMax - valorMin));
                offset = -valorMin;
                return true;
            }
            else if (valorMax - valorMin == 0)
            {
                // A flat signal gets unit gain and no shift, so its y is alturaJanela minus the
                // sample.
                ganho = 1;
                offset = 0;
                return true;
            }
            else
            { // valor máximo menor que o valor mínimo
                return false;
            }
        }

        void pictBox11_Paint(object sender, PaintEventArgs e)
        {
            if (bm_membros[0] == null)
            {
                bm_membros[0] = new Bitmap(pictBox11.Width, pictBox11.Height);

                bmg_membros[0] = Graphics.FromImage(bm_membros[0]);

                bmg_membros[0].SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                bmg_membros[0].CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;

                bmg_membros[0].Clear(System.Drawing.Color.Black);
            }
            try
            {
                if (derivs.Contains('I'))
                {
                    Render_1(bmg_membros[0], "M", 0, xperif_atu[0]);
                }
                e.Graphics.DrawImage(bm_membros[0], 0, 0);
            }
            catch { }
        }

        /// <summary>
        /// Same as pictBox11_Paint for limb slot 1 and lead II.
        /// </summary>
        void pictBox21_Paint(object sender, PaintEventArgs e)
        {
            if (bm_membros[1] == null)
            {
                bm_membros[1] = new Bitmap(pictBox11.Width, pictBox11.Height);

                bmg_membros[1] = Graphics.FromImage(bm_membros[1]);

                bmg_membros[1].SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                bmg_membros[1].CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;

                bmg_membros[1].Clear(System.Drawing.Color.Black);
            }
            try
            {
                if (derivs.Contains("II"))
                {
                    Render_1(bmg_membros[1], "M", 1, xperif_atu[1]);
                }
                e.Graphics.DrawImage(bm_membros[1], 0, 0);
            }
            catch { }
        }

        /// <summary>
        /// Same as pictBox11_Paint for limb slot 2 and lead III.
        /// </summary>
        void pictBox31_Paint(object sender, PaintEventArgs e)
        {
            if (bm_membros[2] == null)
            {
                bm_membros[2] = new Bitmap(pictBox11.Width, pictBox11.Height);

                bmg_membros[2] = Graphics.FromImage(bm_membros[2]);

                bmg_membros[2].SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                bmg_membros[2].CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;

                bmg_membros[2].Clear(System.Drawing.Color.Black);
            }
            try
            {
                if (derivs.Contains("III"))
                {
                    Render_1(bmg_membros[2], "M", 2, xperif_atu[2]);
                }
                e.Graphics.DrawImage(bm_membros[2], 0, 0);
            }
            catch { }
        }

        /// <summary>
        /// Same as pictBox11_Paint for limb slot 3 and lead aVR.
        /// </summary>
        void pictBox41_Paint(object sender, PaintEventArgs e)
        {
            if (bm_membros[3] == null)
            {
                bm_membros[3] = new Bitmap(pictBox11.Width, pictBox11.Height);

                bmg_membros[3] = Graphics.FromImage(bm_membros[3]);

                bmg_membros[3].SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                bmg_membros[3].CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;

                bmg_membros[3].Clear(System.Drawing.Color.Black);
            }
            try
            {
                if (derivs.Contains("aVR"))
                {
                    Render_1(bmg_membros[3], "M", 3, xperif_atu[3]);
                }
                e.Graphics.DrawImage(bm_membros[3], 0, 0);
            }
            catch { }
        }

        /// <summary>
        /// Same as pictBox11_Paint for limb slot 4 and lead aVL.
        /// </summary>
        void pictBox51_Paint(object sender, PaintEventArgs e)
        {
            if (bm_membros[4] == null)
            {
                bm_membros[4] = new Bitmap(pictBox11.Width, pictBox11.Height);

                bmg_membros[4] = Graphics.FromImage(bm_membros[4]);

                bmg_membros[4].SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                bmg_membros[4].CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;

                bmg_membros[4].Clear(System.Drawing.Color.Black);
            }
            try
            {
                if (derivs.Contains("aVL"))
                {
                    Render_1(bmg_membros[4], "M", 4, xperif_atu[4]);
                }
                e.Graphics.DrawImage(bm_membros[4], 0, 0);
            }
            catch { }
        }

        /// <summary>
        /// Same as pictBox11_Paint for limb slot 5 and lead aVF.
        /// </summary>
        void pictBox61_Paint(object sender, PaintEventArgs e)
        {
            if (bm_membros[5] == null)
            {
                bm_membros[5] = new Bitmap(pictBox11.Width, pictBox11.Height);

                bmg_membros[5] = Graphics.FromImage(bm_membros[5]);

                bmg_membros[5].SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                bmg_membros[5].CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;

                bmg_membros[5].Clear(System.Drawing.Color.Black);
            }
            try
            {
                if (derivs.Contains("aVF"))
                {
                    Render_1(bmg_membros[5], "M", 5, xperif_atu[5]);
                }
                e.Graphics.DrawImage(bm_membros[5], 0, 0);
            }
            catch { }
        }

        /// <summary>
        /// Same as pictBox11_Paint for precordial slot 0 and lead V1.
        /// </summary>
        void pictBox12_Paint(object sender, PaintEventArgs e)
        {
            if (bm_precord[0] == null)
            {
                bm_precord[0] = new Bitmap(pictBox11.Width, pictBox11.Height);

                bmg_precord[0] = Graphics.FromImage(bm_precord[0]);

                bmg_precord[0].SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                bmg_precord[0].CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;

                bmg_precord[0].Clear(System.Drawing.Color.Black);
            }
            try
            {
                if (derivs.Contains("V1"))
                {
                    Render_1(bmg_precord[0], "P", 0, xpreco_atu[0]);
                }
                e.Graphics.DrawImage(bm_precord[0], 0, 0);
            }
            catch { }
        }

        /// <summary>
        /// Same as pictBox11_Paint for precordial slot 1 and lead V2.
        /// </summary>
        void pictBox22_Paint(object sender, PaintEventArgs e)
        {
            if (bm_precord[1] == null)
            {
                bm_precord[1] = new Bitmap(pictBox11.Width, pictBox11.Height);

                bmg_precord[1] = Graphics.FromImage(bm_precord[1]);

                bmg_precord[1].SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                bmg_precord[1].CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;

                bmg_precord[1].Clear(System.Drawing.Color.Black);
            }
            try
            {
                if (derivs.Contains("V2"))
                {
                    Render_1(bmg_precord[1], "P", 1, xpreco_atu[1]);
                }
                e.Graphics.DrawImage(bm_precord[1], 0, 0);
            }
            catch { }
        }

        /// <summary>
        /// Same as pictBox11_Paint for precordial slot 2 and lead V3.
        /// </summary>
        void pictBox32_Paint(object sender, PaintEventArgs e)
        {
            if (bm_precord[2] == null)
            {
                bm_precord[2] = new Bitmap(pictBox11.Width, pictBox11.Height);

                bmg_precord[2] = Graphics.FromImage(bm_precord[2]);

                bmg_precord[2].SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                bmg_precord[2].CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;

                bmg_precord[2].Clear(System.Drawing.Color.Black);
            }
            try
            {
                if (derivs.Contains("V3"))
                {
                    Render_1(bmg_precord[2], "P", 2, xpreco_atu[2]);
                }
                e.Graphics.DrawImage(bm_precord[2], 0, 0);
            }
            catch { }
        }

        /// <summary>
        /// Same as pictBox11_Paint for precordial slot 3 and lead V4.
        /// </summary>
        void pictBox42_Paint(object sender, PaintEventArgs e)
        {
            if (bm_precord[3] == null)
            {
                bm_precord[3] = new Bitmap(pictBox11.Width, pictBox11.Height);

                bmg_precord[3] = Graphics.FromImage(bm_precord[3]);

                bmg_precord[3].SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                bmg_precord[3].CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;

                bmg_precord[3].Clear(System.Drawing.Color.Black);
            }
            try
            {
                if (derivs.Contains("V4"))
                {
                    Render_1(bmg_precord[3], "P", 3, xpreco_atu[3]);
                }
                e.Graphics.DrawImage(bm_precord[3], 0, 0);
            }
            catch { }
        }

        /// <summary>
        /// Same as pictBox11_Paint for precordial slot 4 and lead V5.
        /// </summary>
        void pictBox52_Paint(object sender, PaintEventArgs e)
        {
            if (bm_precord[4] == null)
            {
                bm_precord[4] = new Bitmap(pictBox11.Width, pictBox11.Height);

                bmg_precord[4] = Graphics.FromImage(bm_precord[4]);

                bmg_precord[4].SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                bmg_precord[4].CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;

                bmg_precord[4].Clear(System.Drawing.Color.Black);
            }
            try
            {
                if (derivs.Contains("V5"))
                {
                    Render_1(bmg_precord[4], "P", 4, xpreco_atu[4]);
                }
                e.Graphics.DrawImage(bm_precord[4], 0, 0);
            }
            catch { }
        }

        /// <summary>
        /// Same as pictBox11_Paint for precordial slot 5 and lead V6; the wrap of this slot pauses
        /// drawing.
        /// </summary>
        void pictBox62_Paint(object sender, PaintEventArgs e)
        {
            if (bm_precord[5] == null)
            {
                bm_precord[5] = new Bitmap(pictBox11.Width, pictBox11.Height);

                bmg_precord[5] = Graphics.FromImage(bm_precord[5]);

                bmg_precord[5].SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                bmg_precord[5].CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;

                bmg_precord[5].Clear(System.Drawing.Color.Black);
            }
            try
            {
                if (derivs.Contains("V6"))
                {
                    Render_1(bmg_precord[5], "P", 5, xpreco_atu[5]);
                }
                e.Graphics.DrawImage(bm_precord[5], 0, 0);
            }
            catch { }
        }

        /// <summary>
        /// Moves one trace four points, for limb ("M") or precordial (any other string) slot deriv,
        /// starting at sweep position xatual. Each step blanks a strip at the old position, moves
        /// one step right, computes y from the history sample with the shared ganho and offset,
        /// tests the beep lead for a peak and draws a yellow segment unless drawing is paused. At
        /// position 0 only a first point is placed; after 599 the position wraps to 0.
        /// </summary>
        private void Render_1(Graphics vetor, string tipo, int deriv, int xatual)
        {
            if (vetor == null)
            {
                return;
            }

            try
            {
                for (int i = 0; i < 4; i++)
                {
                    if (tipo == "M")
                    {

                        // Position 0 starts a sweep: there is no previous point, so no segment is
                        // drawn.
                        if (xatual != 0)
                        {
                            xperif_ant[deriv] = xperif_atu[deriv];
                            yperif_ant[deriv][xatual] = yperif_atu[deriv];

                            RectangleF win = new RectangleF();

                            // Blanks a strip two steps wide from the old position, erasing the
                            // previous sweep where the new segment goes.
                            win.X = xperif_ant[deriv] * fatorCorrecaoXPlot;

                            win.Y = 0;
                            win.Width = 2 * fatorCorrecaoXPlot;
                            win.Height = pictBox11.Height;

                            bmg_membros[deriv].FillRectangle(Brushes.Black, win);

                            xperif_atu[deriv] = xatual + 1;
                            // With alturaJanela 80, ganho 0.09 and offset 200, a sample of 600
                            // gives y = 80 - 0.09 × 800 = 8 and a sample of -200 gives y = 80, the
                            // bottom edge.
                            yperif_atu[deriv] = alturaJanela - ganho * (history_membros[deriv][xperif_atu[deriv]] + offset);

                            if (derivs.Contains("II") && deriv == 1 && IndCalculaBeepcomPerif == 2)
                            {
                                this.TestaBeep(xperif_atu[deriv], history_membros[deriv][xperif_atu[deriv]]);
                            }
                            else if (derivs.Contains('I') && deriv == 0 && IndCalculaBeepcomPerif == 1)
                            {
                                this.TestaBeep(xperif_atu[deriv], history_membros[deriv][xperif_atu[deriv]]);
                            }
                            // Paints that happen while paused, such as when the window is
                            // uncovered, still move the position but draw no segment.
                            if (!flgAguardaFim_Frames)
                            {
                                bmg_membros[deriv].DrawLine(Pens.Yellow, xperif_ant[deriv] * fatorCorrecaoXPlot, yperif_ant[deriv][xatual], xperif_atu[deriv] * fatorCorrecaoXPlot, yperif_atu[deriv]);
                            }
                        }
                        else
                        {
                            xperif_atu[deriv] = xatual + 1;
                            yperif_atu[deriv] = alturaJanela - ganho * (history_membros[deriv][xperif_atu[deriv]] + offset);

                            // Slot 0 starting a sweep clears the peak sums that ObtemDadosBPM
                            // builds for the next BPM value.
                            if (deriv == 0)
                            {
                                periodoAnterior = 0;
                                numPeriodos = 0;
                                valorBPM = 0;
                            }
                        }   // Final do if ...

                        // After the point at 599 the next step starts a new sweep at 0.
                        if (xperif_atu[deriv] >= 599) // Fim Janela ...
                        {
                            xperif_atu[deriv] = 0;
                        }

                        // Carries the new position into the next of the four steps.
                        xatual = xperif_atu[deriv];
                    }   // Final "M" ...
                    else
                    {
                        if (xatual != 0)
                        {
                            xpreco_ant[deriv] = xpreco_atu[deriv];
                            ypreco_ant[deriv][xatual] = ypreco_atu[deriv];

                            RectangleF win = new RectangleF();
                            win.X = xpreco_ant[deriv] * fatorCorrecaoXPlot;
                            win.Y = 0;
                            win.Width = 2 * fatorCorrecaoXPlot;
                            win.Height = pictBox11.Height;

                            bmg_precord[deriv].FillRectangle(Brushes.Black, win);

                            xpreco_atu[deriv] = xatual + 1;
                            ypreco_atu[deriv] = alturaJanela - ganho * (history_precord[deriv][xpreco_atu[deriv]] + offset);


                            // Precordial peaks are tested only when no limb beep lead exists.
                            if (IndCalculaBeepcomPerif == 0)
                            {
                                if (derivs.Contains("V1") && deriv == 0 && IndCalculaBeepcomPreco == 1)
                                {
                                    this.TestaBeep(xpreco_atu[deriv], history_precord[deriv][xpreco_atu[deriv]]);
                                }
                                else if (derivs.Contains("V2") && deriv == 1 && IndCalculaBeepcomPreco == 2)
                                {
                                    this.TestaBeep(xpreco_atu[deriv], history_precord[deriv][xpreco_atu[deriv]]);
                                }
                                else if (derivs.Contains("V3") && deriv == 2 && IndCalculaBeepcomPreco == 3)
                                {
                                    this.TestaBeep(xpreco_atu[deriv], history_precord[deriv][xpreco_atu[deriv]]);
                                }
                                else if (derivs.Contains("V4") && deriv == 3 && IndCalculaBeepcomPreco == 4)
                                {
                                    this.TestaBeep(xpreco_atu[deriv], history_precord[deriv][xpreco_atu[deriv]]);
                                }
                                else if (derivs.Contains("V5") && deriv == 4 && IndCalculaBeepcomPreco == 5)
                                {
                                    this.TestaBeep(xpreco_atu[deriv], history_precord[deriv][xpreco_atu[deriv]]);
                                }
                                else if (derivs.Contains("V6") && deriv == 5 && IndCalculaBeepcomPreco == 6)
                                {
                                    this.TestaBeep(xpreco_atu[deriv], history_precord[deriv][xpreco_atu[deriv]]);
                                }
                            }
                            if (!flgAguardaFim_Frames)
                            {
                                bmg_precord[deriv].DrawLine(Pens.Yellow, xpreco_ant[deriv] * fatorCorrecaoXPlot, ypreco_ant[deriv][xatual], xpreco_atu[deriv] * fatorCorrecaoXPlot, ypreco_atu[deriv]);
                            }
                        }
                        else
                        {
                            xpreco_atu[deriv] = xatual + 1;
                            ypreco_atu[deriv] = alturaJanela - ganho * (history_precord[deriv][xpreco_atu[deriv]] + offset);

                            // Precordial slot 0 clears the peak sums only when the precordial lead
                            // is the beep source.
                            if (IndCalculaBeepcomPerif == 0 && deriv == 0)
                            {
                                periodoAnterior = 0;
                                numPeriodos = 0;
                                valorBPM = 0;
                            }
                        }   // Final do if ...

                        if (xpreco_atu[deriv] >= 599) // Fim Janela ...
                        {
                            xpreco_atu[deriv] = 0;

                            if (deriv == 5)
                            {
                                // When the V6 slot wraps, drawing pauses until the receive thread
                                // clears the flag with the next window.
                                flgAguardaFim_Frames = true;
                            }
                            // Each precordial wrap sets the last peak position back to 0 for the
                            // spacing test of the next sweep.
                            Parametros.Derivacoes.pontoBeepAnt = 0;
                        }   // Final do if ...

                        xatual = xpreco_atu[deriv];
                    }   // Final P ...
                }
            }
            catch { }
        }

        /// <summary>
        /// Loads a finished window into the plot: computes gain and offset, copies decimated
        /// samples of every slot into the history arrays, finds peaks on the beep lead and shows
        /// the BPM. Called with true once from timer1 on the UI thread, which also writes the lead
        /// labels, and with false from the receive thread.
        /// </summary>
        private void AtualizaBuffer_Derivs_PLOT(bool flgAtuPlot)
        {
            if (!ObtemGanhoOffset())
            {
                txtLOG.Invoke(new EventHandler(delegate (object s, EventArgs a)
                {
                    txtLOG.Text += "\r\nATENÇÃO - ERRO na Coleta do ECG !!!";
                }));
            }
            else
            {
                #region DEFINE AMOSTRAS PARA OS BUFFERS DO PLOT ...
                for (int cont = 0; cont < Parametros.Param_Plot.numDerivs_porTela; cont++)
                {
                    if (flgAtuPlot)
                    {
                        // Labels are set directly, so this is done only on the UI-thread call.
                        AssociaPosicDerivLabel(cont, "M").Text = Parametros.Param_Plot.labelDeriv_Perif[cont];
                        AssociaPosicDerivLabel(cont, "M").Update();
                    }
                    for (int j = 0; j < historyLength; j++)
                    {
                        // Same decimated indices as ObtemMinMax_Deriv, so the scaled trace fits
                        // the min and max found there.
                        history_membros[cont][j] = Parametros.Param_Plot.derivAtual_Perif[cont][(j * Parametros.Param_Plot.fatDizim) + Parametros.Param_Plot.pontoInicio];
                    }
                }
                for (int cont = 0; cont < Parametros.Param_Plot.numDerivs_porTela; cont++)
                {
                    if (flgAtuPlot)
                    {
                        AssociaPosicDerivLabel(cont, "P").Text = Parametros.Param_Plot.labelDeriv_Preco[cont];
                        AssociaPosicDerivLabel(cont, "P").Update();
                    }
                    for (int j = 0; j < historyLength; j++)
                    {
                        history_precord[cont][j] = Parametros.Param_Plot.derivAtual_Preco[cont][(j * Parametros.Param_Plot.fatDizim) + Parametros.Param_Plot.pontoInicio];
                    }
                }
                #endregion
                //Obtém valores BPM ...
                if (IndCalculaBeepcomPerif > 0)
                {
                    // The limb beep lead is preferred; its index minus 1 is the slot. The
                    // precordial lead is used only when no limb lead was chosen.
                    for (int i = 0; i < historyLength; i++)
                    {
                        ObtemDadosBPM(i, history_membros[IndCalculaBeepcomPerif - 1][i]);
                    }
                }
                else if(IndCalculaBeepcomPreco > 0)
                {
                    for (int i = 0; i < historyLength; i++)
                    {
                        ObtemDadosBPM(i, history_precord[IndCalculaBeepcomPreco -1][i]);
                    }
                }
            }
            // Runs even when the gain step failed, using the peak sums as they stand.
            if (CalculaBPS_Deriv(valorBPM, numPeriodos))
            {
                lblBPM.Invoke(new EventHandler(delegate (object s, EventArgs a)
                {
                    lblBPM.Text = Parametros.Derivacoes.BPM.ToString();
                }));
            }
            else
            {
                lblBPM.Invoke(new EventHandler(delegate (object s, EventArgs a)
                {
                    lblBPM.Text = "----";
                }));
            }
        }

        /// <summary>
        /// Maps slot 0 to 5 to the label above that trace: "M" gives the left column, lblDeriv_11
        /// to lblDeriv_61, any other string the right column, lblDeriv_12 to lblDeriv_62; any other
        /// slot gives null.
        /// </summary>
        private Label AssociaPosicDerivLabel(int posic, string deriv)
        {
            if (deriv == "M")
            {
                // membros
                if (posic == 0)
                {
                    return lblDeriv_11;
                }
                if (posic == 1)
                {
                    return lblDeriv_21;
                }
                if (posic == 2)
                {
                    return lblDeriv_31;
                }
                if (posic == 3)
                {
                    return lblDeriv_41;
                }
                if (posic == 4)
                {
                    return lblDeriv_51;
                }
                if (posic == 5)
                {
                    return lblDeriv_61;
                }
                else return null;
            }
            else
            {   // precordiais
                if (posic == 0)
                {
                    return lblDeriv_12;
                }
                if (posic == 1)
                {
                    return lblDeriv_22;
                }
                if (posic == 2)
                {
                    return lblDeriv_32;
                }
                if (posic == 3)
                {
                    return lblDeriv_42;
                }
                if (posic == 4)
                {
                    return lblDeriv_52;
                }
                if (posic == 5)
                {
                    return lblDeriv_62;
                }
                else return null;
            }
        }

        /// <summary>
        /// Computes the BPM from a window's peaks as 30000 × (contBeeps - 1) / (somaPeriodos ×
        /// fatDizim), rounded. For 4 peaks with gaps summing to 300 points and fatDizim 2, that is
        /// 30000 × 3 / 600 = 150. A value over valMax_BPM or no gaps keeps the previous BPM and
        /// returns true, until the failures reach the delay count or the previous BPM is itself
        /// over the limit; then it returns false and the caller shows "----".
        /// </summary>
        public bool CalculaBPS_Deriv(int somaPeriodos, int contBeeps)
        {
            int auxBPM = Parametros.Derivacoes.BPM;

            if (somaPeriodos > 0)
            {
                Parametros.Derivacoes.BPM = Convert.ToInt32(30000 * ((float)(contBeeps - 1) / (somaPeriodos * Parametros.Param_Plot.fatDizim)));

                if (Parametros.Derivacoes.BPM <= Parametros.Derivacoes.valMax_BPM)
                {
                    Parametros.Derivacoes.ContadorAtraso_ERRO_BPM = 0;
                    return true;
                }
                else
                {
                    // The counter is compared before it is incremented: with a delay count of 3,
                    // the fourth failure in a row returns false and sets the counter back to 0.
                    if (Parametros.Derivacoes.ContadorAtraso_ERRO_BPM++ == Parametros.Derivacoes.valContAtraso_Msg_ERRO_BPM || auxBPM > Parametros.Derivacoes.valMax_BPM)
                    {
                        Parametros.Derivacoes.ContadorAtraso_ERRO_BPM = 0;
                        return false;
                    }
                    else
                    {
                        Parametros.Derivacoes.BPM = auxBPM;
                        return true;
                    }
                }
            }
            else
            {
                // No gaps found; the same delay counter decides whether the previous BPM is kept.
                if (Parametros.Derivacoes.ContadorAtraso_ERRO_BPM++ == Parametros.Derivacoes.valContAtraso_Msg_ERRO_BPM)
                {
                    Parametros.Derivacoes.ContadorAtraso_ERRO_BPM = 0;
                    return false;
                }
                else
                {
                    Parametros.Derivacoes.BPM = auxBPM;
                    return true;
                }
            }
        }

        /// <summary>
        /// Runs during painting on the UI thread. A sample above percent_ValMax × valorMax counts
        /// as a peak when it is more than TamanhoJanela_BeeptoBeep / fatDizim positions from the
        /// last one; it then shows the heart, starts timer2 to hide it, and plays the beep unless
        /// turned off.
        /// </summary>
        public void TestaBeep(int x, float amostra)
        {
            if (amostra > (Parametros.Derivacoes.percent_ValMax * valorMax))
            {
                if (Math.Abs(x - Parametros.Derivacoes.pontoBeepAnt) > (Parametros.Derivacoes.TamanhoJanela_BeeptoBeep / Parametros.Param_Plot.fatDizim))
                {
                    Parametros.Derivacoes.pontoBeepAnt = x;

                    picBox_Heart.Visible = true;

                    timer2.Enabled = true;

                    if (!flgDesligarBeep)   // Se FLAG = False PERMITE BEEP !!!
                    {
                        try
                        {
                            wplayer.controls.play();
                        }
                        catch { }
                    }
                }
            }
        }

        /// <summary>
        /// Same peak test as TestaBeep, run over a whole window at load time; it shares
        /// pontoBeepAnt with TestaBeep. The first peak only sets periodoAnterior; each later one
        /// adds its gap to valorBPM, so peaks at 50, 150 and 250 give a sum of 200 and a count of
        /// 3.
        /// </summary>
        public void ObtemDadosBPM(int x, float amostra)
        {
            if (amostra > (Parametros.Derivacoes.percent_ValMax * valorMax))
            {
                if (Math.Abs(x - Parametros.Derivacoes.pontoBeepAnt) > (Parametros.Derivacoes.TamanhoJanela_BeeptoBeep / Parametros.Param_Plot.fatDizim))
                {
                    Parametros.Derivacoes.pontoBeepAnt = x;

                    if (numPeriodos > 0 && periodoAnterior > 0)
                    {
                        valorBPM += x - periodoAnterior;
                    }
                    numPeriodos++;
                    periodoAnterior = x;
                }
            }
        }

        /// <summary>
        /// Ends a session after a failed read, called from the UI thread by Tarefa or from the
        /// receive thread by AtualizaPlot. It closes the client, raises FlgAbortaThread so both
        /// loops stop at their next check, waits while the plot thread is running, then resets the
        /// BPM label, traces, positions, frame counter, status and buttons. The state machine
        /// returns to 0 with timer1 off, so a new session needs INICIAR.
        /// </summary>
        public void TrataERRO_ComunBLT()
        {
            client.Dispose();

            Parametros.Flags.FlgAbortaThread = true;

            if (threadPlotaDerivs != null)
            {
                if (threadPlotaDerivs.IsAlive)
                {
                    while (threadPlotaDerivs.ThreadState == System.Threading.ThreadState.Running) ;
                }
            }

            lblBPM.Invoke(new EventHandler(delegate (object s, EventArgs a)
            {
                lblBPM.Text = "000";
            }));

            for (int cont = 0; cont < Parametros.Param_Plot.numDerivs_porTela; cont++)
            {
                bmg_membros[cont].Clear(System.Drawing.Color.Black);
                this.bmg_precord[cont].Clear(System.Drawing.Color.Black);
                xperif_atu[cont] = 0;
                xpreco_atu[cont] = 0;
            }
            picBox_Heart.Invoke(new EventHandler(delegate (object s, EventArgs a)
            {
                picBox_Heart.Visible = false;
            }));

            txtLOG.Invoke(new EventHandler(delegate (object s, EventArgs a)
            {
                txtLOG.Text += "\r\nERRO na Comunicação com o ECG !!!";
                txtLOG.Text += "\r\nAplicativo Pausado ! Aperte INICIAR para Nova Comunicação !";
                txtLOG.Text += "\r\n\r\n";
            }));

            for (int cont = 0; cont < 12; cont++)
            {
                flgLiberaPlotDeriv[cont] = false;
            }

            // The next session accepts frame number 0 first.
            Parametros.Param_Plot.contFrames = 0;

            lblStsConexao.Invoke(new EventHandler(delegate (object s, EventArgs a)
            {
                lblStsConexao.Text = "Desconectado";
                lblStsConexao.ForeColor = System.Drawing.Color.Red;
            }));

            btn_Iniciar.Invoke(new EventHandler(delegate (object s, EventArgs a)
            {
                btn_Iniciar.Enabled = true;
            }));

            btn_Terminar.Invoke(new EventHandler(delegate (object s, EventArgs a)
            {
                btn_Terminar.Enabled = true;
            }));

            infoDisp_Internet = false;
            timer1.Enabled = false;     //Desabilita timer1 ... DEVE SER APENAS UMA EXECUÇÃO !!!!
            flgAplicativo_Iniciado = false;
            info_Status_Conexao_WIFI = 0;
        }

        #endregion

        #region OBJETOS_FORM
        /// <summary>
        /// Records every resizable control with its designer bounds at index i of the two parallel
        /// arrays; the bounds are in each control's parent coordinates. label2 is stored at both
        /// index 32 and index 41 with the same bounds.
        /// </summary>
        private void inicObjetos()
        {
            controles[0] = label1;
            controles[1] = panel1;
            controles[2] = lblDeriv_12;
            controles[3] = lblDeriv_11;
            controles[4] = lblDeriv_21;
            controles[5] = lblDeriv_22;
            controles[6] = lblDeriv_31;
            controles[7] = pictBox12;
            controles[8] = pictBox11;
            controles[9] = pictBox22;
            controles[10] = pictBox21;
            controles[11] = lblDeriv_32;
            controles[12] = pictBox32;
            controles[13] = pictBox31;
            controles[14] = lblDeriv_42;
            controles[15] = lblDeriv_41;
            controles[16] = pictBox42;
            controles[17] = pictBox41;
            controles[18] = lblDeriv_52;
            controles[19] = lblDeriv_51;
            controles[20] = pictBox52;
            controles[21] = pictBox51;
            controles[22] = lblDeriv_62;
            controles[23] = lblDeriv_61;
            controles[24] = pictBox62;
            controles[25] = pictBox61;
            controles[26] = btn_Iniciar;
            controles[27] = panel6;
            controles[28] = lblStsConexao;
            controles[29] = btn_Terminar;
            controles[30] = panel3;
            controles[31] = txtLOG;
            controles[32] = label2;
            controles[33] = lblAtiv_BLT;
            controles[34] = label4;
            controles[35] = btn_DesligBeep;
            controles[36] = panel4;
            controles[37] = panel5;
            controles[38] = picBox_Heart;
            controles[39] = lblBPM;
            controles[40] = label8;
            controles[41] = label2;

            //Retangulos ...
            retangulos[0] = new Rectangle(label1.Location.X, label1.Location.Y, label1.Width, label1.Height);
            retangulos[1] = new Rectangle(panel1.Location.X, panel1.Location.Y, panel1.Width, panel1.Height);
            retangulos[2] = new Rectangle(lblDeriv_12.Location.X, lblDeriv_12.Location.Y, lblDeriv_12.Width, lblDeriv_12.Height);
            retangulos[3] = new Rectangle(lblDeriv_11.Location.X, lblDeriv_11.Location.Y, lblDeriv_11.Width, lblDeriv_11.Height);
            retangulos[4] = new Rectangle(lblDeriv_21.Location.X, lblDeriv_21.Location.Y, lblDeriv_21.Width, lblDeriv_21.Height);
            retangulos[5] = new Rectangle(lblDeriv_22.Location.X, lblDeriv_22.Location.Y, lblDeriv_22.Width, lblDeriv_22.Height);
            retangulos[6] = new Rectangle(lblDeriv_31.Location.X, lblDeriv_31.Location.Y, lblDeriv_31.Width, lblDeriv_31.Height);
            retangulos[7] = new Rectangle(pictBox12.Location.X, pictBox12.Location.Y, pictBox12.Width, pictBox12.Height);
            retangulos[8] = new Rectangle(pictBox11.Location.X, pictBox11.Location.Y, pictBox11.Width, pictBox11.Height);
            retangulos[9] = new Rectangle(pictBox22.Location.X, pictBox22.Location.Y, pictBox22.Width, pictBox22.Height);
            retangulos[10] = new Rectangle(pictBox21.Location.X, pictBox21.Location.Y, pictBox21.Width, pictBox21.Height);
            retangulos[11] = new Rectangle(lblDeriv_32.Location.X, lblDeriv_32.Location.Y, lblDeriv_32.Width, lblDeriv_32.Height);
            retangulos[12] = new Rectangle(pictBox32.Location.X, pictBox32.Location.Y, pictBox32.Width, pictBox32.Height);
            retangulos[13] = new Rectangle(pictBox31.Location.X, pictBox31.Location.Y, pictBox31.Width, pictBox31.Height);
            retangulos[14] = new Rectangle(lblDeriv_42.Location.X, lblDeriv_42.Location.Y, lblDeriv_42.Width, lblDeriv_42.Height);
            retangulos[15] = new Rectangle(lblDeriv_41.Location.X, lblDeriv_41.Location.Y, lblDeriv_41.Width, lblDeriv_41.Height);
            retangulos[16] = new Rectangle(pictBox42.Location.X, pictBox42.Location.Y, pictBox42.Width, pictBox42.Height);
            retangulos[17] = new Rectangle(pictBox41.Location.X, pictBox41.Location.Y, pictBox41.Width, pictBox41.Height);
            retangulos[18] = new Rectangle(lblDeriv_52.Location.X, lblDeriv_52.Location.Y, lblDeriv_52.Width, lblDeriv_52.Height);
            retangulos[19] = new Rectangle(lblDeriv_51.Location.X, lblDeriv_51.Location.Y, lblDeriv_51.Width, lblDeriv_51.Height);
            retangulos[20] = new Rectangle(pictBox52.Location.X, pictBox52.Location.Y, pictBox52.Width, pictBox52.Height);
            retangulos[21] = new Rectangle(pictBox51.Location.X, pictBox51.Location.Y, pictBox51.Width, pictBox51.Height);
            retangulos[22] = new Rectangle(lblDeriv_62.Location.X, lblDeriv_62.Location.Y, lblDeriv_62.Width, lblDeriv_62.Height);
            retangulos[23] = new Rectangle(lblDeriv_61.Location.X, lblDeriv_61.Location.Y, lblDeriv_61.Width, lblDeriv_61.Height);
            retangulos[24] = new Rectangle(pictBox62.Location.X, pictBox62.Location.Y, pictBox62.Width, pictBox62.Height);
            retangulos[25] = new Rectangle(pictBox61.Location.X, pictBox61.Location.Y, pictBox61.Width, pictBox61.Height);
            retangulos[26] = new Rectangle(btn_Iniciar.Location.X, btn_Iniciar.Location.Y, btn_Iniciar.Width, btn_Iniciar.Height);
            retangulos[27] = new Rectangle(panel6.Location.X, panel6.Location.Y, panel6.Width, panel6.Height);
            retangulos[28] = new Rectangle(lblStsConexao.Location.X, lblStsConexao.Location.Y, lblStsConexao.Width, lblStsConexao.Height);
            retangulos[29] = new Rectangle(btn_Terminar.Location.X, btn_Terminar.Location.Y, btn_Terminar.Width, btn_Terminar.Height);
            retangulos[30] = new Rectangle(panel3.Location.X, panel3.Location.Y, panel3.Width, panel3.Height);
            retangulos[31] = new Rectangle(txtLOG.Location.X, txtLOG.Location.Y, txtLOG.Width, txtLOG.Height);
            retangulos[32] = new Rectangle(label2.Location.X, label2.Location.Y, label2.Width, label2.Height);
            retangulos[33] = new Rectangle(lblAtiv_BLT.Location.X, lblAtiv_BLT.Location.Y, lblAtiv_BLT.Width, lblAtiv_BLT.Height);
            retangulos[34] = new Rectangle(label4.Location.X, label4.Location.Y, label4.Width, label4.Height);
            retangulos[35] = new Rectangle(btn_DesligBeep.Location.X, btn_DesligBeep.Location.Y, btn_DesligBeep.Width, btn_DesligBeep.Height);
            retangulos[36] = new Rectangle(panel4.Location.X, panel4.Location.Y, panel4.Width, panel4.Height);
            retangulos[37] = new Rectangle(panel5.Location.X, panel5.Location.Y, panel5.Width, panel5.Height);
            retangulos[38] = new Rectangle(picBox_Heart.Location.X, picBox_Heart.Location.Y, picBox_Heart.Width, picBox_Heart.Height);
            retangulos[39] = new Rectangle(lblBPM.Location.X, lblBPM.Location.Y, lblBPM.Width, lblBPM.Height);
            retangulos[40] = new Rectangle(label8.Location.X, label8.Location.Y, label8.Width, label8.Height);
            retangulos[41] = new Rectangle(label2.Location.X, label2.Location.Y, label2.Width, label2.Height);
        }
        #endregion

        private void btn_DesligBeep_Click_1(object sender, EventArgs e)
        {
            // The button text and image show the action the next click performs, so off offers
            // "LIGAR BEEP" with image 0 and on offers "DESLIGAR BEEP" with image 1.
            flgDesligarBeep = !flgDesligarBeep;

            if (flgDesligarBeep) // se flag = true desabilita o beep ...
            {
                this.btn_DesligBeep.Text = "LIGAR BEEP";
                this.btn_DesligBeep.ImageIndex = 0;
            }
            else    // se flag = false habilita o beep ...
            {
                this.btn_DesligBeep.Text = "DESLIGAR BEEP";
                this.btn_DesligBeep.ImageIndex = 1;
            }
        }

        /// <summary>
        /// Sets flgResetarECG so that, in a live session, the receive thread sends the reset with
        /// the next frame and ends the process. Logs the end, waits 1 s on the UI thread, closes
        /// this form and then shows Form2.
        /// </summary>
        private void btn_Terminar_Click_1(object sender, EventArgs e)
        {
            flgResetarECG = true;
            Form2 frmMsg = new Form2();
            if (flgAplicativo_Iniciado)
            {
                flgAplicativo_Iniciado = false;
                txtLOG.Text += "\r\nTerminando o Aplicativo...";
                txtLOG.Update();
                System.Threading.Thread.Sleep(1000);
            }
            else
            {
                txtLOG.Text += "\r\nTerminando o Aplicativo...";
                txtLOG.Update();
                System.Threading.Thread.Sleep(1000);
            }
            this.Close();
            frmMsg.Show();
        }

        #region CONFIG_FORM

        /// <summary>
        /// Scales each of the 42 recorded controls from its load-time bounds.
        /// </summary>
        private void resizeChildrenControls()
        {
            for(int i = 0; i < 42; i++)
            {
                resizeControl(retangulos[i], controles[i]);
            }
        }

        /// <summary>
        /// Scales the recorded bounds by the ratio of the current form size to the load-time size.
        /// If the form grows from width 1200 to 1800, a picture box at X 404 with width 400 moves
        /// to 606 and becomes 600 wide. fatorEscala gets the same value for every control of one
        /// pass.
        /// </summary>
        private void resizeControl(Rectangle originalControlRect, Control control)
        {
            float percentWidth = (float)this.Width / formOriginalSize.Width;
            float percentHeight =(float)this.Height / formOriginalSize.Height;

            // Fonts are scaled from their current size, so their factor is the one to the
            // previous size.
            fatorEscala = (float)this.Width / formTamanhoAnterior.Width;

            int newX = (int)(originalControlRect.X * percentWidth);
            int newY = (int)(originalControlRect.Y * percentHeight);
            int newWidth = (int)(originalControlRect.Width * percentWidth);
            int newHeight = (int)(originalControlRect.Height* percentHeight);

            control.Location = new Point(newX, newY);
            control.Size = new Size(newWidth, newHeight);
        }

        /// <summary>
        /// Height times width in pixels; 1200 × 725 gives 870000.
        /// </summary>
        private int GetFormArea(Size size)
        {
            return (size.Height * size.Width);
        }

        /// <summary>
        /// Walks the control tree and multiplies the font size of each control without children;
        /// containers are only searched. A factor of 1.5 turns a 12 pt font into 18 pt, and a later
        /// factor of 2/3 brings it back.
        /// </summary>
        private void ResizeFont(Control.ControlCollection coll, float scaleFactor)
        {
            foreach (Control c in coll)
            {
                if (c.HasChildren) ResizeFont(c.Controls, scaleFactor);
                else c.Font = new Font(c.Font.FontFamily.Name, c.Font.Size * scaleFactor);
            }
        }

        /// <summary>
        /// Rescales layout and fonts, updates the plot step and height from the new box size, then
        /// pauses drawing and lets timer4 rebuild the bitmaps at that size on its next tick, 100 ms
        /// by default.
        /// </summary>
        private void Form1_Resize(object sender, EventArgs e)
        {
            if (flgFormCarregado)
            {
                resizeChildrenControls();
                ResizeFont(Controls, fatorEscala);
                formTamanhoAnterior = Size;

                // New step size, so position 599 stays on the right edge of the resized box.
                fatorCorrecaoXPlot = (float)pictBox11.Width / 599;
                alturaJanela = pictBox11.Height;
                // Solicita apagamento de tela ...
                flgAguardaFim_Frames = true;
                timer4.Enabled = true;
            }
        }
        #endregion

        #region ROTINAS_MISC
        /// <summary>
        /// One-shot rebuild after a resize: disposes every surface and bitmap, creates new black
        /// ones at pictBox11's current size and repaints. Drawing resumes when the receive thread
        /// loads the next window and clears flgAguardaFim_Frames.
        /// </summary>
        private void timer4_Tick(object sender, EventArgs e)
        {
            timer4.Enabled = false;

            txtLOG.Text += "\r\nAguarde Nova Coleta...";
            txtLOG.Update();

            for (int cont = 0; cont < Parametros.Param_Plot.numDerivs_porTela; cont++)
            {
                bmg_membros[cont]?.Dispose();
                bm_membros[cont]?.Dispose();
                bmg_precord[cont]?.Dispose();
                bm_precord[cont]?.Dispose();

                bm_membros[cont] = new Bitmap(pictBox11.Width, pictBox11.Height);

                bmg_membros[cont] = Graphics.FromImage(bm_membros[cont]);

                bmg_membros[cont].SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                bmg_membros[cont].CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;

                bmg_membros[cont].Clear(System.Drawing.Color.Black);

                bm_precord[cont] = new Bitmap(pictBox11.Width, pictBox11.Height);

                bmg_precord[cont] = Graphics.FromImage(bm_precord[cont]);

                bmg_precord[cont].SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                bmg_precord[cont].CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;

                bmg_precord[cont].Clear(System.Drawing.Color.Black);
            }
            this.pictBox11.Invalidate();
            this.pictBox21.Invalidate();
            this.pictBox31.Invalidate();
            this.pictBox41.Invalidate();
            this.pictBox51.Invalidate();
            this.pictBox61.Invalidate();

            this.pictBox12.Invalidate();
            this.pictBox22.Invalidate();
            this.pictBox32.Invalidate();
            this.pictBox42.Invalidate();
            this.pictBox52.Invalidate();
            this.pictBox62.Invalidate();

        }
        #endregion
    }
}
