using System;
using System.IO;
using System.Windows.Forms;

namespace Aplicativo_ECG_QUADENIA_PC
{
    /// <summary>
    /// Tela inicial: abre o ECG em tempo real (Form1), a recepção de um exame por WiFi (Form6) ou
    /// Bluetooth (Form4), conforme chk_Bluetooth, e um exame gravado, em 12 derivações (Form3) ou
    /// em uma só (Form9), conforme cmb_Derivacao.
    /// </summary>
    public partial class Form2 : Form
    {
        public Form2()
        {
            InitializeComponent();

            cmb_Derivacao.SelectedIndex = 0;
        }

        private void btn_TempoReal_Click(object sender, EventArgs e)
        {
            abreTela(new Form1());
        }

        private void btn_ReceberExame_Click(object sender, EventArgs e)
        {
            if (chk_Bluetooth.Checked)
            {
                abreTela(new Form4());
            }
            else
            {
                abreTela(new Form6());
            }
        }

        private void btn_AbrirExame_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Exame ECG |*.dat|All files (*.*)|*.*";
            dialog.Title = "Abrir exame...";

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                abreExame(dialog.FileName);
            }
        }

        /// <summary>
        /// Lê o exame e segue os mesmos passos de Form6 após a transferência. Para uma derivação,
        /// canalECG[0] recebe um ponto a cada fatDizim amostras da derivação escolhida, mapeada
        /// como em Form3.
        /// </summary>
        private void abreExame(string arquivo)
        {
            if (!RotinasDiversas.leArquivoECG(arquivo))
            {
                MessageBox.Show(this, "O arquivo não é um exame ECG válido !!!", "LEITURA DO EXAME:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Parametros.Param_Plot.InicializaCanais(Parametros.BLT_MiviBex.numAmostrasTotal);
            RotinasDiversas.RecuperaAmostrasECG(0);
            RotinasDiversas.calculaDerivacoes(Parametros.BLT_MiviBex.numAmostrasTotal);

            // A escala é do exame lido, não dos anteriores.
            Parametros.BLT_MiviBex.valorMax = -20000;
            Parametros.BLT_MiviBex.valorMin = 20000;
            RotinasDiversas.obtemMinMaxDerivacoes();

            if (!RotinasDiversas.ObtemGanhoOffset())
            {
                MessageBox.Show(this, "ERRO no tratamento do Sinal ECG lido !!!", "AJUSTE DO GRÁFICO:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Parametros.BLT_MiviBex.nomeArquivo = Path.GetFileName(arquivo);

            if (cmb_Derivacao.SelectedIndex <= 0)
            {
                abreTela(new Form3());
                return;
            }

            float[][] canal = Parametros.Param_Plot.canalECG;
            float[][] deriv = Parametros.BLT_MiviBex.derivECG;
            float[][] derivacoes = { canal[0], canal[1], deriv[0], deriv[1], deriv[2], deriv[3],
                                     canal[2], canal[3], canal[4], canal[5], canal[6], canal[7] };
            float[] origem = derivacoes[cmb_Derivacao.SelectedIndex - 1];
            float[] pontos = new float[Parametros.BLT_MiviBex.numAmostrasTotal / Parametros.Param_Plot.fatDizim];

            for (int i = 0; i < pontos.Length; i++)
            {
                pontos[i] = origem[i * Parametros.Param_Plot.fatDizim];
            }

            Parametros.Param_Plot.canalECG[0] = pontos;
            Parametros.BLT_MiviBex.nomeDeriv = cmb_Derivacao.Text;
            abreTela(new Form9());
        }

        private void abreTela(Form tela)
        {
            Hide();
            tela.Show();
        }

        private void Form2_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }
    }
}
