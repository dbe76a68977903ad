/*
 * Checks how the program starts: its entry point runs on the UI thread and opens Form2. Form2 then
 * opens Form1 for live view, Form6 for WiFi reception or Form4 for Bluetooth, and hides itself.
 * The second test expects Form4 to report the missing Bluetooth interface, close and leave Form2
 * shown.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Aplicativo_ECG_QUADENIA_PC.Tests
{
    public class InicioTestes : IDisposable
    {
        public void Dispose()
        {
            Environment.SetEnvironmentVariable("ECG_BLUETOOTH_DISPOSITIVOS", null);
            Tela.Limpa();
        }

        [Fact]
        public void O_programa_comeca_no_Form2_que_abre_cada_tela_e_se_esconde()
        {
            MethodInfo main = typeof(Form2).Assembly.EntryPoint;
            // Main runs a message loop of its own, so it is started without waiting, and the test
            // polls for Form2 instead.
            Tela.Depois(() => main.Invoke(null, null));
            Tela.Espera(() => Tela.Aberta<Form2>() != null, 10, "o Form2");
            Form2 inicio = Tela.Aberta<Form2>();
            Tela.Clica(inicio, "btn_TempoReal");
            Form1 aoVivo = Tela.Aberta<Form1>();
            Assert.NotNull(aoVivo);
            Assert.False(Tela.Na(() => inicio.Visible));
            Assert.Equal("LIGAR BEEP", Tela.Na(() => Tela.Campo<Button>(aoVivo, "btn_DesligBeep").Text));

            // New start screens from Inicio stand in for the hidden one, with the switch choosing
            // WiFi (Form6) or Bluetooth (Form4).
            Tela.Clica(Tela.Inicio(false), "btn_ReceberExame");
            Assert.NotNull(Tela.Aberta<Form6>());

            Tela.Clica(Tela.Inicio(true), "btn_ReceberExame");
            Assert.NotNull(Tela.Aberta<Form4>());
        }

        [Fact]
        public void Form4_sem_interface_bluetooth_avisa_e_volta_ao_Form2()
        {
            Tela.Clica(Tela.Inicio(true), "btn_ReceberExame");
            Form4 bluetooth = Tela.Aberta<Form4>();

            Tela.Espera(() => bluetooth.IsDisposed && Tela.Aberta<Form2>() != null, 10, "a volta ao Form2");
            Assert.Equal(new[] { "Não EXISTE INTERFACE BLUETOOTH neste PC !!!" }, Tela.Mensagens);
        }
    }
}
