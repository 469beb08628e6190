// Stand-in for the tablet's serial ports (a platform service, not rebuilt): the ports the tablet
// reports. It is a setting of the host stand-in: the host puts them in Detectadas before the app
// starts.
using System.Collections.Generic;

namespace Solribex.Maquina.Comunicacao
{
    public static class PortasSeriais
    {
        public static IReadOnlyList<string> Detectadas { get; set; } = new string[0];
    }
}
