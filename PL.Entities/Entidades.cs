/*
 * Entidades que viajan como texto XmlSerializer (List<T>) entre el servicio FarmaLogistic, la base
 * local y las pantallas. Los textos empiezan en "" para que cada miembro se serialice siempre:
 * DataProxy.GuardarGuiaPDA copia las filas XML a las tablas locales por posicion, asi que el orden
 * de los miembros de TrstGuia, TrstGuiaDet y TrstGuiaTransporte es el de las columnas de su tabla.
 */
using System;

namespace PL.Entities
{
    /// <summary>
    /// Plain data holders for catalogs and route-sheet rows, with every member a public get/set
    /// property and no logic, which is what XmlSerializer needs to write and read them. DataLocal
    /// fills Zonas, Choferes, Propietarios and Vehiculos from SQLite rows and serializes them as
    /// lists. frm_datoscarga loads Propietarios, Vehiculos, Zonas and pending TrstGuia lists
    /// through DataProxy and keeps each combo box index equal to its list index. Numeric, bool and
    /// DateTime members start at 0, false and DateTime.MinValue unless set or read from XML.
    /// </summary>
    public class Zonas
    {
        /// <summary>
        /// frm_datoscarga shows each zone as ID_ZONA, " - " and Z_DESC, so 3 and "Centro" read "3 -
        /// Centro". It preselects the zone whose ID_ZONA, as text, equals DataStatic.IdZona.
        /// </summary>
        public int ID_ZONA { get; set; }
        public string Z_DESC { get; set; } = "";
    }

    public class Choferes
    {
        /// <summary>
        /// DataLocal.getChofer fills this with Convert.ToInt32 of the chf_cod column, so a null or
        /// non-numeric value there makes that call throw.
        /// </summary>
        public int chf_cod { get; set; }
        public string chf_nombre { get; set; } = "";
    }

    public class Propietarios
    {
        /// <summary>
        /// p_cod is what frm_datoscarga copies to DataStatic.IdPropietario; p_nombre is the combo
        /// text and goes to DataStatic.NombrePropietario.
        /// </summary>
        public string p_cod { get; set; } = "";
        public string p_nombre { get; set; } = "";
    }

    public class Vehiculos
    {
        /// <summary>
        /// Kept as text here and copied to DataStatic.IdVehiculo, while TrstGuia.v_cod is an int,
        /// so moving a code between the two needs a conversion.
        /// </summary>
        public string v_cod { get; set; } = "";
        public string v_placa { get; set; } = "";
    }

    public class MovimientoCarga
    {
        public string Movimiento { get; set; } = "";
        public string TipoMovimiento { get; set; } = "";
        public string IdZona { get; set; } = "";
        public string IdCliente { get; set; } = "";
        public string NombreCliente { get; set; } = "";
        public string CadenaMovimientos { get; set; } = "";
        public string EstadoLectura { get; set; } = "";
        public int Cajas { get; set; }
        public int Fundas { get; set; }
        public int Pacas { get; set; }
    }

    public class TotalesCargaQuito
    {
        public int Cajas { get; set; }
        public int Fundas { get; set; }
        public int Pacas { get; set; }
        public int Valijas { get; set; }
        public int CertificadoCajas { get; set; }
        public int CertificadoFundas { get; set; }
        public int CertificadoPacas { get; set; }
        public int Impreso { get; set; }
        public int NoImpreso { get; set; }
    }

    /// <summary>
    /// frm_datoscarga keeps the first pending TrstGuia as DataStatic.HojaRuta and shows its g_cod;
    /// when there is none it shows "Nueva" and sets EsModificar to false.
    /// </summary>
    public class TrstGuia
    {
        public int g_cod { get; set; }
        public int chf_cod { get; set; }
        public int v_cod { get; set; }
        public int g_kminicial { get; set; }
        public int g_kmfinal { get; set; }
        /// <summary>
        /// With no value in the XML these DateTime members stay DateTime.MinValue rather than null,
        /// since the type is not nullable.
        /// </summary>
        public DateTime g_fecha { get; set; }
        public DateTime salida_camion { get; set; }
        public DateTime tg_fecha_apertura_cierre { get; set; }
        public string g_estado { get; set; } = "";
        public string g_obs { get; set; } = "";
        public string g_placa { get; set; } = "";
        public string tg_acepta_devoluciones { get; set; } = "";
        public string tg_estado_apertura { get; set; } = "";
        public string tg_ip_maquina_uso { get; set; } = "";
        public string tg_usuario_apertura_cierre { get; set; } = "";
        public string tg_estado_pda { get; set; } = "";
    }

    public class TrstGuiaDet
    {
        /// <summary>
        /// Joins each detail row to the TrstGuia with the same g_cod; DataLocal.GuardarGuiaPDA
        /// deletes local rows by g_cod, removing every row of a sheet at once.
        /// </summary>
        public int g_cod { get; set; }
        public int gd_cod { get; set; }
        public int gd_valija { get; set; }
        public DateTime fecha_hora_ingreso { get; set; }
        public DateTime fecha_hora_salida { get; set; }
        public bool impreso { get; set; }
        public bool impreso_guia { get; set; }
        public string motivo { get; set; } = "";
        public string observacion { get; set; } = "";
        public string trst_mov { get; set; } = "";
        public string trst_transaccion { get; set; } = "";
        public string tgd_id_cliente { get; set; } = "";
        public string tgd_nombre_cliente { get; set; } = "";
        public string tgd_estado_movimiento { get; set; } = "";
    }

    public class TrstGuiaTransporte
    {
        /// <summary>
        /// Keyed by the same g_cod as TrstGuia; the delete step of GuardarGuiaPDA matches rows on
        /// this column only.
        /// </summary>
        public int g_cod { get; set; }
        public int chf_cod { get; set; }
        public string p_cod { get; set; } = "";
        public string v_cod { get; set; } = "";
        public string tgt_cedula_chofer { get; set; } = "";
        public string tgt_nombre_propietario { get; set; } = "";
        public string tgt_placa { get; set; } = "";
        public string tgt_zona { get; set; } = "";
        public string tgt_nombre_zona { get; set; } = "";
    }

    public class PLGuiaCamionErrores
    {
        public int gce_codigo_guia { get; set; }
        public DateTime gce_fecha { get; set; }
        public string gce_cedula_chofer { get; set; } = "";
        public string gce_id_chofer { get; set; } = "";
        public string gce_id_zona { get; set; } = "";
        public string gce_movimiento { get; set; } = "";
        public string gce_tipo { get; set; } = "";
        public string gce_contenedor { get; set; } = "";
        public string gce_usuario_logistica { get; set; } = "";
    }
}
