// Stand-in for the Windows Media Player COM interop (WMPLib): Mono has no COM and these machines
// have no sound device. Only the members that Form1 calls; play writes one line to the console
// naming the file it plays, or saying that the file is missing.
using System;
using System.IO;

namespace WMPLib
{
    public interface IWMPControls
    {
        void play();

        void stop();
    }

    public class WindowsMediaPlayer
    {
        public WindowsMediaPlayer()
        {
            controls = new Controles(this);
        }

        public string URL { get; set; }

        public IWMPControls controls { get; }

        private class Controles : IWMPControls
        {
            private readonly WindowsMediaPlayer player;

            public Controles(WindowsMediaPlayer player)
            {
                this.player = player;
            }

            public void play()
            {
                string arquivo = Path.GetFullPath(player.URL);
                Console.WriteLine(File.Exists(arquivo)
                    ? "WindowsMediaPlayer: tocando " + arquivo
                    : "WindowsMediaPlayer: arquivo não encontrado: " + arquivo);
            }

            public void stop()
            {
            }
        }
    }
}
