/*
 * Checks how the program opens a saved exam and saves it as PDF, driving its forms through Tela on
 * the UI thread. Each test gets its own temp folder from the constructor. GravaExame writes a
 * synthetic exam there, and AbreExame picks a lead in Form2 and answers the file dialog with that
 * path. The test then waits for Form3 (twelve leads) or Form9 (one lead). Pdfs reads page sizes
 * back from the saved files. Dispose closes every form and resets Tela before deleting the folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Aplicativo_ECG_QUADENIA_PC.Tests
{
    public class ExameGravadoTestes : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test writes into its own uniquely
        /// named folder.
        /// </summary>
        private readonly string pasta = Path.Combine(Path.GetTempPath(), "exames_" + Guid.NewGuid().ToString("N"));

        public ExameGravadoTestes()
        {
            Directory.CreateDirectory(pasta);
        }

        public void Dispose()
        {
            Tela.Limpa();
            Directory.Delete(pasta, true);
        }

        /// <summary>
        /// An exam in the .dat layout (8100 samples of 8 channels, Int16): a beat of 5 samples every
        /// 400 samples (75 BPM at 500 Hz), with I = 400, II = 1000 and V1..V6 = 300 on it.
        /// </summary>
        private string GravaExame(string nome)
        {
            // 129600 bytes = 8100 samples × 8 channels × 2 bytes.
            // Arquivo_de_outro_tamanho_e_recusado relies on this size being the accepted one.
            byte[] dados = new byte[129600];
            for (int n = 0; n < 8100; n++)
            {
                // Samples 200–204, 600–604, …, 7800–7804 are beats: 20 of them, 400 samples or 0.8
                // s apart at 500 Hz, so 60 / 0.8 = 75 BPM.
                bool batimento = n % 400 >= 200 && n % 400 < 205;
                short[] canais = { 400, 1000, 300, 300, 300, 300, 300, 300 };
                for (int canal = 0; canal < 8; canal++)
                {
                    // Channels are interleaved: channel c of sample n starts at byte (n × 8 + c) ×
                    // 2. For example, channel 1 of sample 201 starts at byte 3218.
                    BitConverter.GetBytes(batimento ? canais[canal] : (short)0).CopyTo(dados, (n * 8 + canal) * 2);
                }
            }
            string arquivo = Path.Combine(pasta, nome);
            File.WriteAllBytes(arquivo, dados);
            return arquivo;
        }

        private Form2 AbreExame(string arquivo, string derivacao)
        {
            Form2 inicio = Tela.Inicio(false);
            // The text must match an entry of cmb_Derivacao; "12 derivações" leads to Form3 and a
            // single lead such as "II" to Form9.
            Tela.Na(() => Tela.Campo<ComboBox>(inicio, "cmb_Derivacao").SelectedItem = derivacao);
            // Set before the click, so Tela's watcher answers the file dialog that the click opens
            // with this path.
            Tela.Arquivo = arquivo;
            Tela.Clica(inicio, "btn_AbrirExame");
            return inicio;
        }

        [Fact]
        public void Exame_gravado_abre_no_Form3_com_nome_e_BPM()
        {
            AbreExame(GravaExame("exame_01.dat"), "12 derivações");
            Tela.Espera(() => Tela.Aberta<Form3>() != null, 10, "o Form3");
            Form3 doze = Tela.Aberta<Form3>();

            Assert.Equal("Arquivo Lido:", Tela.Texto(doze, "lbl_Label_ArqRX"));
            Assert.Equal("exame_01.dat", Tela.Texto(doze, "lbl_ArqRX"));
            Assert.Equal("75", Tela.Texto(doze, "lbl_BPM"));
            // Sample 201 lies inside the first beat, so channel 1 (II) holds its raw 1000.
            Assert.Equal(1000f, Parametros.Param_Plot.canalECG[1][201]);
        }

        [Fact]
        public void Uma_derivacao_abre_no_Form9_com_nome_e_BPM_e_TERMINAR_volta_ao_Form2()
        {
            AbreExame(GravaExame("exame_02.dat"), "II");
            Tela.Espera(() => Tela.Aberta<Form9>() != null, 10, "o Form9");
            Form9 uma = Tela.Aberta<Form9>();

            Tela.Espera(() => Tela.Texto(uma, "lbl_Deriv") == "II", 10, "o nome da derivação");
            Assert.Equal("exame_02.dat", Tela.Texto(uma, "lbl_ArqRX"));
            Assert.Equal("75", Tela.Texto(uma, "lbl_BPM"));

            // Widened to a width that is no multiple of the 60 divisions, the grid still spans it.
            Tela.Na(() => uma.Width += 37);
            int largura = Tela.Na(() => Tela.Campo<PictureBox>(uma, "pictBox_Deriv_Especif").Width);
            // Guards the premise: the extra 37 pixels must leave a width that 60 does not divide.
            Assert.NotEqual(0, largura % 60);
            // The last of the 60 divisions starts at 59/60 of the width. For a width of 837, that
            // is 837 × 59 / 60 = 823 after integer division; ±1 allows for the program's own
            // rounding.
            Assert.InRange(Tela.Campo<System.Collections.Generic.List<Line>>(uma, "_Lines").Last().Point1.X, largura * 59 / 60 - 1, largura * 59 / 60 + 1);

            Tela.Clica(uma, "btn_Terminar");
            Assert.True(Tela.Na(() => uma.IsDisposed));
            Assert.NotNull(Tela.Aberta<Form2>());
        }

        [Fact]
        public void Arquivo_de_outro_tamanho_e_recusado()
        {
            string arquivo = Path.Combine(pasta, "curto.dat");
            // 1296 bytes, a hundredth of a valid exam, must be refused on size alone.
            File.WriteAllBytes(arquivo, new byte[1296]);
            Form2 inicio = AbreExame(arquivo, "12 derivações");

            Tela.Espera(() => Tela.Mensagens.Count == 1, 10, "a mensagem de erro");
            Assert.Equal("O arquivo não é um exame ECG válido !!!", Tela.Mensagens[0]);
            Assert.Null(Tela.Aberta<Form3>());
            // Form2 stays shown after the refusal, rather than hiding as it does when another form
            // opens.
            Assert.True(Tela.Na(() => inicio.Visible));
        }

        [Fact]
        public void calculaDerivacoes_monta_III_aVR_aVL_e_aVF_de_I_e_II()
        {
            Parametros.Param_Plot.InicializaCanais(8100);
            for (int i = 0; i < 8100; i++)
            {
                Parametros.Param_Plot.canalECG[0][i] = 100;
                Parametros.Param_Plot.canalECG[1][i] = 300;
            }

            // With I = 100 and II = 300, III = II − I = 200, aVR = −(I + II) / 2 = −200, aVL = I −
            // II / 2 = −50 and aVF = II − I / 2 = 250. Index 8099 shows the last sample is
            // computed too.
            RotinasDiversas.calculaDerivacoes(8100);

            Assert.Equal(200f, Parametros.BLT_MiviBex.derivECG[0][8099]);
            Assert.Equal(-200f, Parametros.BLT_MiviBex.derivECG[1][8099]);
            Assert.Equal(-50f, Parametros.BLT_MiviBex.derivECG[2][8099]);
            Assert.Equal(250f, Parametros.BLT_MiviBex.derivECG[3][8099]);
        }

        /// <summary>
        /// The PDF files saved under one chosen name, and their page sizes (width x height).
        /// </summary>
        private string[] Pdfs(string nome)
        {
            // The program saves under the chosen name plus a suffix, so "ecg.pdf" is found as
            // ecg_*.pdf. Reading the file as ASCII is enough to find the header, an image object
            // and the MediaBox numbers.
            return Directory.GetFiles(pasta, nome + "_*.pdf").Select(arquivo =>
            {
                string pdf = Encoding.ASCII.GetString(File.ReadAllBytes(arquivo));
                Assert.StartsWith("%PDF", pdf);
                Assert.Matches(@"/Subtype\s*/Image", pdf);
                // A file without a MediaBox in this form yields just "x", which fails the size
                // comparison.
                Match pagina = Regex.Match(pdf, @"/MediaBox\s*\[0 0 ([\d.]+) ([\d.]+)\]");
                return pagina.Groups[1].Value + "x" + pagina.Groups[2].Value;
            }).ToArray();
        }

        [Fact]
        public void SALVAR_no_Form3_grava_o_PDF_da_tela()
        {
            AbreExame(GravaExame("exame_03.dat"), "12 derivações");
            Tela.Espera(() => Tela.Aberta<Form3>() != null, 10, "o Form3");
            Form3 doze = Tela.Aberta<Form3>();

            Tela.Arquivo = Path.Combine(pasta, "ecg.pdf");
            Tela.Clica(doze, "btn_SalvarPDF");

            Tela.Espera(() => Tela.Mensagens.Count == 1, 10, "a mensagem de gravação");
            Assert.Equal("O ECG foi gravado com Sucesso !", Tela.Mensagens[0]);
            Panel plot = Tela.Campo<Panel>(doze, "panel_Plot");
            // The page is the plot panel plus a 36-point margin on each side, so 72 more in each
            // direction.
            Assert.Equal(new[] { (plot.Width + 72) + "x" + (plot.Height + 72) }, Pdfs("ecg"));
        }

        [Fact]
        public void SALVAR_no_Form9_com_nome_do_paciente_grava_um_PDF_por_vez()
        {
            AbreExame(GravaExame("exame_04.dat"), "aVF");
            Tela.Espera(() => Tela.Aberta<Form9>() != null, 10, "o Form9");
            Form9 uma = Tela.Aberta<Form9>();
            Tela.Na(() => Tela.Campo<TextBox>(uma, "txtBox_NomePaciente").Text = "Maria");

            for (int vez = 1; vez <= 2; vez++)
            {
                // Keeps the two saves more than a second apart; two separate files are expected.
                Thread.Sleep(1100);
                Tela.Arquivo = Path.Combine(pasta, "ecg.pdf");
                Tela.Clica(uma, "btn_SalvarPDF");
                Tela.Espera(() => Tela.Mensagens.Count == vez, 10, "a mensagem de gravação");
            }

            // Form9's page height covers both the plot and patient-name panels and its width the
            // whole form, each plus 72 for the margins.
            int altura = Tela.Campo<Panel>(uma, "panel_Plot").Height + Tela.Campo<Panel>(uma, "panel_NomePaciente").Height;
            string pagina = (uma.Width + 72) + "x" + (altura + 72);
            Assert.Equal(new[] { pagina, pagina }, Pdfs("ecg"));
        }
    }
}
