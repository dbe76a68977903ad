using InTheHand.Net;
using InTheHand.Net.Bluetooth;

namespace Aplicativo_ECG_QUADENIA_PC
{
    class BlueToothStuff
    {
        /// <summary>
        /// Desfaz o pareamento do dispositivo: retorna 0 quando o pareamento foi removido, 1
        /// quando não.
        /// </summary>
        public static int Unpair(ulong endereco)
        {
            return BluetoothSecurity.RemoveDevice(new BluetoothAddress((long)endereco)) ? 0 : 1;
        }
    }
}
