// Stand-in for the Bluetooth stack of 32feet.NET 3.5 (InTheHand.Net), which the package registry
// does not serve; these machines have no Bluetooth radio either. Only the members that Form4 and
// BlueToothStuff call. The radio and its paired devices come from the environment variable
// ECG_BLUETOOTH_DISPOSITIVOS, a list of name=host:port entries separated by ';'. With it unset
// there is no radio. A device's address is made of its IPv4 host and port; Connect opens a TCP
// connection to them, and GetStream returns that connection's stream.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using InTheHand.Net.Sockets;

namespace InTheHand.Net
{
    public class BluetoothAddress
    {
        private readonly long valor;

        public BluetoothAddress(long address)
        {
            valor = address;
        }

        public long ToInt64()
        {
            return valor;
        }

        public override bool Equals(object obj)
        {
            return obj is BluetoothAddress outro && outro.valor == valor;
        }

        public override int GetHashCode()
        {
            return valor.GetHashCode();
        }
    }

    public class BluetoothEndPoint
    {
        public BluetoothEndPoint(BluetoothAddress address, Guid service)
        {
            Address = address;
            Service = service;
        }

        public BluetoothAddress Address { get; }

        public Guid Service { get; }
    }
}

namespace InTheHand.Net.Bluetooth
{
    public static class BluetoothService
    {
        public static readonly Guid SerialPort = new Guid("00001101-0000-1000-8000-00805F9B34FB");
    }

    public class BluetoothRadio
    {
        private BluetoothRadio()
        {
        }

        /// <summary>
        /// Null when ECG_BLUETOOTH_DISPOSITIVOS is unset, as on a PC with no Bluetooth radio.
        /// </summary>
        public static BluetoothRadio PrimaryRadio
        {
            get { return Dispositivos.Pareados() == null ? null : new BluetoothRadio(); }
        }

        public BluetoothAddress LocalAddress { get; } = new BluetoothAddress(0);
    }

    public static class BluetoothSecurity
    {
        /// <summary>
        /// Forgets the pairing for the rest of this run; false when the device was not paired.
        /// </summary>
        public static bool RemoveDevice(BluetoothAddress device)
        {
            List<BluetoothDeviceInfo> pareados = Dispositivos.Pareados();
            return pareados != null && pareados.RemoveAll(d => d.DeviceAddress.Equals(device)) > 0;
        }
    }

    public class DiscoverDevicesEventArgs : EventArgs
    {
        public DiscoverDevicesEventArgs(BluetoothDeviceInfo[] devices)
        {
            Devices = devices;
        }

        public BluetoothDeviceInfo[] Devices { get; }
    }

    public class BluetoothComponent
    {
        private readonly SynchronizationContext contexto = SynchronizationContext.Current;

        public BluetoothComponent(BluetoothClient client)
        {
        }

        public event EventHandler<DiscoverDevicesEventArgs> DiscoverDevicesProgress;

        public event EventHandler<DiscoverDevicesEventArgs> DiscoverDevicesComplete;

        /// <summary>
        /// Raises DiscoverDevicesProgress with the devices in range (the listed ones), then
        /// DiscoverDevicesComplete, a second later and on the thread that created this component.
        /// </summary>
        public void DiscoverDevicesAsync(int maxDevices, bool authenticated, bool remembered, bool unknown, bool discoverableOnly, object state)
        {
            BluetoothDeviceInfo[] encontrados = Dispositivos.Lista().Take(maxDevices).ToArray();
            ThreadPool.QueueUserWorkItem(_ =>
            {
                Thread.Sleep(1000);
                SendOrPostCallback avisa = __ =>
                {
                    DiscoverDevicesProgress?.Invoke(this, new DiscoverDevicesEventArgs(encontrados));
                    DiscoverDevicesComplete?.Invoke(this, new DiscoverDevicesEventArgs(encontrados));
                };
                if (contexto != null)
                {
                    contexto.Post(avisa, null);
                }
                else
                {
                    avisa(null);
                }
            });
        }
    }

    internal static class Dispositivos
    {
        private static List<BluetoothDeviceInfo> pareados;
        private static string lido;

        /// <summary>
        /// Every device listed in ECG_BLUETOOTH_DISPOSITIVOS, paired or not.
        /// </summary>
        internal static IEnumerable<BluetoothDeviceInfo> Lista()
        {
            string texto = Environment.GetEnvironmentVariable("ECG_BLUETOOTH_DISPOSITIVOS");
            if (string.IsNullOrEmpty(texto))
            {
                return Enumerable.Empty<BluetoothDeviceInfo>();
            }
            return texto.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(entrada =>
            {
                string[] nome = entrada.Split('=');
                string[] destino = nome[1].Split(':');
                IPAddress ip = IPAddress.Parse(destino[0]);
                int porta = int.Parse(destino[1]);
                long endereco = ((long)(uint)IPAddress.NetworkToHostOrder(BitConverter.ToInt32(ip.GetAddressBytes(), 0)) << 16) | (ushort)porta;
                return new BluetoothDeviceInfo(nome[0].Trim(), new BluetoothAddress(endereco), new IPEndPoint(ip, porta));
            }).ToList();
        }

        /// <summary>
        /// The paired devices: the listed ones, less those unpaired during this run. Null when the
        /// list is unset (no radio). Read again when the list changes.
        /// </summary>
        internal static List<BluetoothDeviceInfo> Pareados()
        {
            string texto = Environment.GetEnvironmentVariable("ECG_BLUETOOTH_DISPOSITIVOS");
            if (string.IsNullOrEmpty(texto))
            {
                return null;
            }
            if (pareados == null || lido != texto)
            {
                lido = texto;
                pareados = Lista().ToList();
            }
            return pareados;
        }
    }
}

namespace InTheHand.Net.Sockets
{
    using InTheHand.Net.Bluetooth;

    public class BluetoothDeviceInfo
    {
        internal BluetoothDeviceInfo(string name, BluetoothAddress address, IPEndPoint destino)
        {
            DeviceName = name;
            DeviceAddress = address;
            Destino = destino;
        }

        public string DeviceName { get; }

        public BluetoothAddress DeviceAddress { get; }

        public bool Authenticated
        {
            get { return Dispositivos.Pareados()?.Contains(this) == true; }
        }

        internal IPEndPoint Destino { get; }

        public override bool Equals(object obj)
        {
            return obj is BluetoothDeviceInfo outro && outro.DeviceAddress.Equals(DeviceAddress);
        }

        public override int GetHashCode()
        {
            return DeviceAddress.GetHashCode();
        }
    }

    public class BluetoothClient
    {
        private TcpClient conexao;

        public BluetoothClient(BluetoothEndPoint localEP)
        {
        }

        public bool Connected
        {
            get { return conexao != null && conexao.Connected; }
        }

        /// <summary>
        /// The paired devices when remembered is asked for; no others are in range here.
        /// </summary>
        public BluetoothDeviceInfo[] DiscoverDevices(int maxDevices, bool authenticated, bool remembered, bool unknown, bool discoverableOnly)
        {
            List<BluetoothDeviceInfo> pareados = Dispositivos.Pareados();
            if (pareados == null || !(remembered || authenticated))
            {
                return new BluetoothDeviceInfo[0];
            }
            return pareados.Take(maxDevices).ToArray();
        }

        /// <summary>
        /// Throws SocketException when the device is not paired or does not answer.
        /// </summary>
        public void Connect(BluetoothAddress address, Guid service)
        {
            BluetoothDeviceInfo dispositivo = Dispositivos.Pareados()?.FirstOrDefault(d => d.DeviceAddress.Equals(address));
            if (dispositivo == null)
            {
                throw new SocketException((int)SocketError.HostNotFound);
            }
            TcpClient cliente = new TcpClient();
            cliente.Connect(dispositivo.Destino);
            conexao = cliente;
        }

        public NetworkStream GetStream()
        {
            return conexao.GetStream();
        }

        /// <summary>
        /// Ends the connection, and its stream with it.
        /// </summary>
        public void Close()
        {
            conexao?.Close();
        }

        public bool SetPin(BluetoothAddress device, string pin)
        {
            return true;
        }
    }
}
