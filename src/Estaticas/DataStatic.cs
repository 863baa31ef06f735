/*
 * Holds one process-wide set of values about a driver, zone, owner, vehicle, user, an edit flag, a
 * list of cargo movements, a route guide and four package counts, each with a planned and a
 * processed figure. Every member is static, so all code in the assembly reads and writes the same
 * single copy, which lasts until the process ends. Nothing initializes the members: strings and
 * objects start null, counts start at 0 and the flag starts false, so readers must handle values
 * that were never set.
 */
using PL.Entities;
using System.Collections.Generic;

namespace PL_CargaEntregaCamion.Estaticas
{
    /// <summary>
    /// Has no instance members; because no access modifier is given, the class is internal and
    /// cannot be reached from other assemblies.
    /// </summary>
    class DataStatic
    {
        static string _idChofer;
        public static string IdChofer { get => _idChofer; set => _idChofer = value; }
        static string _nombreChofer;
        public static string NombreChofer { get => _nombreChofer; set => _nombreChofer = value; }
        static string _idZona;
        public static string IdZona { get => _idZona; set => _idZona = value; }
        static string _nombreZona;
        public static string NombreZona { get => _nombreZona; set => _nombreZona = value; }
        static string _idPropietario;
        public static string IdPropietario { get => _idPropietario; set => _idPropietario = value; }
        static string _nombrePropietario;
        public static string NombrePropietario { get => _nombrePropietario; set => _nombrePropietario = value; }
        static string _idVehiculo;
        public static string IdVehiculo { get => _idVehiculo; set => _idVehiculo = value; }
        static string _placa;
        public static string Placa { get => _placa; set => _placa = value; }
        static string _usuario;
        public static string Usuario { get => _usuario; set => _usuario = value; }
        /// <summary>
        /// Stays false until some code sets it, and it is not reset when the other values change.
        /// </summary>
        static bool _esModificar;
        public static bool EsModificar { get => _esModificar; set => _esModificar = value; }
        static string _cedulaChofer;
        public static string CedulaChofer { get => _cedulaChofer; set => _cedulaChofer = value; }
        /// <summary>
        /// Getter and setter pass the list reference itself, so items added through any reference
        /// are seen by every reader.
        /// </summary>
        static List<MovimientoCarga> _listCargaMovimiento;
        public static List<MovimientoCarga> ListCargaMovimiento { get => _listCargaMovimiento; set => _listCargaMovimiento = value; }
        static TrstGuia _hojaRuta;
        public static TrstGuia HojaRuta { get => _hojaRuta; set => _hojaRuta = value; }

        /// <summary>
        /// No validation: any int, negative included, is stored as given.
        /// </summary>
        static int _cajas;
        public static int Cajas { get => _cajas; set => _cajas = value; }
        static int _fundas;
        public static int Fundas { get => _fundas; set => _fundas = value; } 
        static int _pacas;
        public static int Pacas { get => _pacas; set => _pacas = value; } 
        static int _valijas;
        public static int Valijas { get => _valijas; set => _valijas = value; }
        /// <summary>
        /// Nothing links these processed counts to the totals above, so callers must keep each
        /// processed figure within its total.
        /// </summary>
        static int _cajasProcesada;
        public static int CajasProcesada { get => _cajasProcesada; set => _cajasProcesada = value; }
        static int _fundasProcesada;
        public static int FundasProcesada { get => _fundasProcesada; set => _fundasProcesada = value; }
        static int _pacasProcesada;
        public static int PacasProcesada { get => _pacasProcesada; set => _pacasProcesada = value; }
        static int _valijaProcesada;
        public static int ValijaProcesada { get => _valijaProcesada; set => _valijaProcesada = value; }
    }
}
