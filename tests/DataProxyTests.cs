/*
 * Calls the SOAP client in DataProxy against the in-process server that Servidor.Reiniciar loads.
 * It checks the parsed load for zone 5 and that a service fault comes back as text.
 */
using System.Collections.Generic;
using System.Linq;
using PL.Entities;
using PL_CargaEntregaCamion.Proxy;
using Xunit;

namespace PL_CargaEntregaCamion.Tests
{
    public class DataProxyTests
    {
        [Fact]
        public void ElClienteSoapTraeLaCargaDeLaZonaYDevuelveLaFallaDelServicio()
        {
            Servidor.Reiniciar();

            List<MovimientoCarga> carga = DataProxy.getDetalleCargaQuito("5");

            Assert.Equal(new[] { "120", "121", "122" }, carga.Select(m => m.Movimiento));
            MovimientoCarga primero = carga[0];
            // Each code in the chain is followed by a comma, including the last one.
            Assert.Equal("120C1,120C2,120F1,", primero.CadenaMovimientos);
            Assert.Equal(new[] { 2, 1, 0 }, new[] { primero.Cajas, primero.Fundas, primero.Pacas });
            Assert.Equal("FARMACIA CENTRO", primero.NombreCliente);
            // Input that is not XML makes the service fail. The client returns a string naming the
            // method instead of throwing.
            Assert.Contains("GuardarHojaRutaInicial", DataProxy.GuardarHojaRutaInicial("no es xml"));
        }
    }
}
