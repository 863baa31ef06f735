using System;
using System.Collections.Generic;
using PL.Entities;
using System.Data;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;

namespace PL_CargaEntregaCamion.Proxy
{
    class DataProxy
    {
        #region metodos ruteo
        /// <summary>
        /// Obtiene listado de zonas
        /// </summary>
        public static List<Zonas> getZonas() {
            List<Zonas> listar = null;
            if (Estaticas.Configuration.Tipoconexion.Equals("LOCAL"))
            {
                PL_Data.DataLocal data = new PL_Data.DataLocal(Estaticas.Configuration.RutaAplicacion);
                String xmlString = data.getZonas();
                XmlSerializer serializer = new XmlSerializer(
                    typeof(List<Zonas>));
                StringReader reader = new StringReader(xmlString);
                listar = (List<Zonas>)serializer.Deserialize(reader);
            }
            else {

                PL_CargaEntregaCamion.wslogistic.FarmaLogistic ws
                      = new PL_CargaEntregaCamion.wslogistic.FarmaLogistic();
                ws.Url = Estaticas.Configuration.Urlmatriz;

                try
                {
                    String xmlString = ws.getZonas();
                    XmlSerializer serializer = new XmlSerializer(
                        typeof(List<Zonas>));
                    StringReader reader = new StringReader(xmlString);
                    listar = (List<Zonas>)serializer.Deserialize(reader);
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
            }
            return listar;
        }

        /// <summary>
        /// Obtiene listado de zonas asociadas a los chofer
        /// </summary>
        /// <param name="idChofer">identificador de chofer</param>
        public static List<Zonas> getZonasChofer(String idChofer) {
            List<Zonas> listar = null;
            if (Estaticas.Configuration.Tipoconexion.Equals("LOCAL"))
            {
                PL_Data.DataLocal data = new PL_Data.DataLocal(Estaticas.Configuration.RutaAplicacion);
                String xmlString = data.getZonasChofer(idChofer);
                XmlSerializer serializer = new XmlSerializer(
                    typeof(List<Zonas>));
                StringReader reader = new StringReader(xmlString);
                listar = (List<Zonas>)serializer.Deserialize(reader);
            }
            else
            {

                PL_CargaEntregaCamion.wslogistic.FarmaLogistic ws
                      = new PL_CargaEntregaCamion.wslogistic.FarmaLogistic();
                ws.Url = Estaticas.Configuration.Urlmatriz;

                try
                {
                    String xmlString = ws.getZonasChofer(idChofer);
                    XmlSerializer serializer = new XmlSerializer(
                        typeof(List<Zonas>));
                    StringReader reader = new StringReader(xmlString);
                    listar = (List<Zonas>)serializer.Deserialize(reader);
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
            }
            return listar;
        }
        #endregion
        /// <summary>
        /// Obtiene los datos del chofer
        /// </summary>
        /// <param name="cedula">numero de cedula del chofer</param>
        public static List<Choferes> getChoferes(String cedula)
        {
            List<Choferes> listar = null;
            if (Estaticas.Configuration.Tipoconexion.Equals("LOCAL"))
            {
                PL_Data.DataLocal data = new PL_Data.DataLocal(Estaticas.Configuration.RutaAplicacion);
                String xmlString = data.getChofer(cedula);
                XmlSerializer serializer = new XmlSerializer(
                    typeof(List<Choferes>));
                StringReader reader = new StringReader(xmlString);
                listar = (List<Choferes>)serializer.Deserialize(reader);
            }
            else
            {

                PL_CargaEntregaCamion.wslogistic.FarmaLogistic ws
                            = new PL_CargaEntregaCamion.wslogistic.FarmaLogistic();
                ws.Url = Estaticas.Configuration.Urlmatriz;

                String xmlString = ws.getChofer(cedula);
                XmlSerializer serializer = new XmlSerializer(
                    typeof(List<Choferes>));
                StringReader reader = new StringReader(xmlString);
                listar = (List<Choferes>)serializer.Deserialize(reader);
            }
            return listar;
        }
        /// <summary>
        /// Metodo para recuperar los propietarios asociados al chofer
        /// </summary>
        /// <param name="cedulachofer">numero de cedula del chofer</param>
        public static List<Propietarios> getPropietarios(String cedulachofer)
        {
            List<Propietarios> listar = null;
            if (Estaticas.Configuration.Tipoconexion.Equals("LOCAL"))
            {
                PL_Data.DataLocal data = new PL_Data.DataLocal(Estaticas.Configuration.RutaAplicacion);
                String xmlString = data.getPropietario(cedulachofer);
                XmlSerializer serializer = new XmlSerializer(
                    typeof(List<Propietarios>));
                StringReader reader = new StringReader(xmlString);
                listar = (List<Propietarios>)serializer.Deserialize(reader);
            }
            else
            {

                PL_CargaEntregaCamion.wslogistic.FarmaLogistic ws
                            = new PL_CargaEntregaCamion.wslogistic.FarmaLogistic();
                ws.Url = Estaticas.Configuration.Urlmatriz;
                String xmlString = ws.getPropietario(cedulachofer);
                XmlSerializer serializer = new XmlSerializer(
                    typeof(List<Propietarios>));
                StringReader reader = new StringReader(xmlString);
                listar = (List<Propietarios>)serializer.Deserialize(reader);
            }
            return listar;
        }
        /// <summary>
        /// Metodo para recuperar los vehiculosasociados al chofer
        /// </summary>
        /// <param name="cedulachofer">numero de cedula del chofer</param>
        public static List<Vehiculos> getVehiculos(String cedulachofer)
        {
            List<Vehiculos> listar = null;
            if (Estaticas.Configuration.Tipoconexion.Equals("LOCAL"))
            {
                PL_Data.DataLocal data = new PL_Data.DataLocal(Estaticas.Configuration.RutaAplicacion);
                String xmlString = data.getVehiculo(cedulachofer);
                XmlSerializer serializer = new XmlSerializer(
                    typeof(List<Vehiculos>));
                StringReader reader = new StringReader(xmlString);
                listar = (List<Vehiculos>)serializer.Deserialize(reader);
            }
            else
            {

                PL_CargaEntregaCamion.wslogistic.FarmaLogistic ws
                            = new PL_CargaEntregaCamion.wslogistic.FarmaLogistic();
                ws.Url = Estaticas.Configuration.Urlmatriz;
                String xmlString = ws.getVehiculo(cedulachofer);
                XmlSerializer serializer = new XmlSerializer(
                    typeof(List<Vehiculos>));
                StringReader reader = new StringReader(xmlString);
                listar = (List<Vehiculos>)serializer.Deserialize(reader);
            }
            return listar;
        }
        /// <summary>
        /// Metodo para recuperar los datos de carga devolucion o transferencia de cada punto de carga
        /// los valores son movimiento devolucion o envio , tipo movimiento numerico
        /// </summary>
        /// <param name="movimiento">devolucion o envio</param>
        /// <param name="tipomovimiento">numetico</param>
        public static List<MovimientoCarga> getMovimientoTransporte(String movimiento, String tipomovimiento)
        {
            List<MovimientoCarga> listar = null;
            if (Estaticas.Configuration.Tipoconexion.Equals("LOCAL"))
            {
                PL_Data.DataLocal data = new PL_Data.DataLocal(Estaticas.Configuration.RutaAplicacion);
                //la base local no guarda movimientos: sin datos la lista queda vacia, como con el servicio
                String xmlString ="";
                if (!xmlString.Equals("")) {
                    XmlSerializer serializer = new XmlSerializer(
                        typeof(List<MovimientoCarga>));
                    StringReader reader = new StringReader(xmlString);
                    listar = (List<MovimientoCarga>)serializer.Deserialize(reader);
                }
                else
                    listar = new List<MovimientoCarga>();
            }
            else
            {

                PL_CargaEntregaCamion.wslogistic.FarmaLogistic ws
                            = new PL_CargaEntregaCamion.wslogistic.FarmaLogistic();
                ws.Url = Estaticas.Configuration.Urlmatriz;
                String xmlString = ws.getCargaCamion(movimiento, tipomovimiento);
                if (!xmlString.Equals("")) {
                    XmlSerializer serializer = new XmlSerializer(
                        typeof(List<MovimientoCarga>));
                    StringReader reader = new StringReader(xmlString);
                    listar = (List<MovimientoCarga>)serializer.Deserialize(reader);
                }
                else
                    listar = new List<MovimientoCarga>();
            }
            return listar;
        }
        /// <summary>
        /// Metodo para guardar los registro de movimientos de carga
        /// </summary>
        /// <param name="xmlHojaRutaDetalle">string xml de control de entrega de transporte</param>
        public static String GuardarControlTransporte(String xmlHojaRutaDetalle)
        {

            try
            {
                PL_CargaEntregaCamion.wslogistic.FarmaLogistic ws
                    = new PL_CargaEntregaCamion.wslogistic.FarmaLogistic();
                ws.Url = Estaticas.Configuration.Urlmatriz;
                String msg = ws.GuardarControlTransporte(xmlHojaRutaDetalle);
                return msg;
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }
        /// <summary>
        /// Metodo para guardar la hoja de ruta inicial , solo datos de cabecera sin 
        /// detalle
        /// </summary>
        /// <param name="xmlHojaRuta">string xml de cabecera de hoja de ruta</param>
        public static String GuardarHojaRutaInicial(String xmlHojaRuta)
        {

            try
            {
                PL_CargaEntregaCamion.wslogistic.FarmaLogistic ws
                    = new PL_CargaEntregaCamion.wslogistic.FarmaLogistic();
                ws.Url = Estaticas.Configuration.Urlmatriz;
                String msg = ws.GuardarHojaRutaInicial(xmlHojaRuta);
                return msg;
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }
        /// <summary>
        /// Metodo para centralizar en la matriz cuando n se puede guardar localmente
        /// </summary>
        /// <param name="hojaRuta">xml con informacion de cabecera de hoja de ruta</param>
        /// <param name="hojaRutaDetalle">xml con dtalle de hoja de ruta</param>
        /// <param name="xmlTrstGuiaTransporte">xml con detalle del control de transportesde hoja de ruta</param>
        /// <param name="xmlGuiaError">xml de tablas de errores en la hoja de ruta</param>
        public static String GuardarHojaRuta(String hojaRuta, String hojaRutaDetalle, String xmlTrstGuiaTransporte, String xmlGuiaError)
        {

            try
            {
                PL_CargaEntregaCamion.wslogistic.FarmaLogistic ws
                    = new PL_CargaEntregaCamion.wslogistic.FarmaLogistic();
                ws.Url = Estaticas.Configuration.Urlmatriz;
                String msg = ws.GuardarHojaRuta(hojaRuta, hojaRutaDetalle, xmlTrstGuiaTransporte, xmlGuiaError);
                return msg;
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }
        /// <summary>
        /// Metodo para modificar una transferencia en la matriz
        /// </summary>
        /// <param name="hojaRuta">xml con informacion de cabecera de hoja de ruta</param>
        /// <param name="hojaRutaDetalle">xml con dtalle de hoja de ruta</param>
        public static String ModificarHojaRuta(String hojaRuta, String hojaRutaDetalle)
        {

            try
            {
                PL_CargaEntregaCamion.wslogistic.FarmaLogistic ws
                    = new PL_CargaEntregaCamion.wslogistic.FarmaLogistic();
                ws.Url = Estaticas.Configuration.Urlmatriz;
                String msg = ws.ModificarHojaRuta(hojaRuta, hojaRutaDetalle);
                return msg;
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }
        /// <summary>
        /// Metodo para modificar la hoja de ruta cuando hay transferencias con error pero todas se valido la cantida de envio
        /// </summary>
        /// <param name="hojaRuta">xml con informacion de cabecera de hoja de ruta</param>
        /// <param name="hojaRutaDetalle">xml con dtalle de hoja de ruta</param>
        /// <param name="hojaRutaError">xml con informacion de errores de la hoja de ruta</param>
        public static String ModificarHojaRutaIncompleto(String hojaRuta, String hojaRutaDetalle, String hojaRutaError)
        {

            try
            {
                PL_CargaEntregaCamion.wslogistic.FarmaLogistic ws
                    = new PL_CargaEntregaCamion.wslogistic.FarmaLogistic();
                ws.Url = Estaticas.Configuration.Urlmatriz;
                String msg = ws.ModificarHojaRutaIncompleto(hojaRuta, hojaRutaDetalle, hojaRutaError);
                return msg;
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }




        /// <summary>
        /// Metodo para modificar el estado de las transferencias
        ///  Solo es para modificar el estado de hoja de ruta, no incluye las peticiones de transferencias
        /// </summary>
        /// <param name="hojaRuta">xml con informacion de cabecera de hoja de ruta</param>
        /// <param name="hojaRutaDetalle">xml con dtalle de hoja de ruta</param>
        public static String ModificarHojaRutaEstado(String hojaRuta, String hojaRutaDetalle)
        {

            try
            {
                PL_CargaEntregaCamion.wslogistic.FarmaLogistic ws
                    = new PL_CargaEntregaCamion.wslogistic.FarmaLogistic();
                ws.Url = Estaticas.Configuration.Urlmatriz;
                String msg = ws.ModificarHojaRutaEstado(hojaRuta, hojaRutaDetalle);
                return msg;
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }
        #region Consultas hoja de ruta
        /// <summary>
        /// Metodo para recuperar las hojas de ruta pendiente dependiendo el tipo de la ruta 
        /// tipo de ruta, 1 es de Quito a provincia
        ///               2 es de provincia a Quito
        /// </summary>
        /// <param name="idchofer">id el chofer que solicita</param>
        /// <param name="tipo">1 o 2</param>
        public static List<TrstGuia> getHojaRutaPendientes(String idchofer, String tipo)
        {
            try
            {
                PL_CargaEntregaCamion.wslogistic.FarmaLogistic ws
                    = new PL_CargaEntregaCamion.wslogistic.FarmaLogistic();
                ws.Url = Estaticas.Configuration.Urlmatriz;
                String xmlString = ws.getHojaRutaPendientes(idchofer, tipo);
                List<TrstGuia> listar;
                if (!xmlString.Equals(""))
                {
                    XmlSerializer serializer = new XmlSerializer(
                        typeof(List<TrstGuia>));
                    StringReader reader = new StringReader(xmlString);
                    listar = (List<TrstGuia>)serializer.Deserialize(reader);
                }
                else
                    listar = new List<TrstGuia>();
                return listar;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return new List<TrstGuia>();
            }
        }

        /// <summary>
        /// Metodo para recuperar el detalle de hoja de ruta que es el detalle de las 
        /// entregas pendientes para poder generar carga, se debe seleccionar primero 
        /// la cabezera de la hoja
        /// </summary>
        /// <param name="idHojaRuta">identificador de la hoja de ruta</param>
        public static List<TrstGuiaDet> getHojaRutaDetalle(String idHojaRuta)
        {
            try
            {
                PL_CargaEntregaCamion.wslogistic.FarmaLogistic ws
                    = new PL_CargaEntregaCamion.wslogistic.FarmaLogistic();
                ws.Url = Estaticas.Configuration.Urlmatriz;
                String xmlString = ws.getHojaRutaDetalle(idHojaRuta);
                List<TrstGuiaDet> listar;
                if (!xmlString.Equals(""))
                {
                    XmlSerializer serializer = new XmlSerializer(
                        typeof(List<TrstGuiaDet>));
                    StringReader reader = new StringReader(xmlString);
                    listar = (List<TrstGuiaDet>)serializer.Deserialize(reader);
                }
                else
                    listar = new List<TrstGuiaDet>();
                return listar;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return new List<TrstGuiaDet>();
            }
        }

        /// <summary>
        /// Metodo para recuperar el detalle de certificados de carga por zona para q_uito, 
        /// se debe enviar el id de zona por la cual se filtrara el listado
        /// </summary>
        /// <param name="idZona">identificadr  de zona</param>
        public static List<MovimientoCarga> getCertificadoCargaQuito(String idZona)
        {
            try
            {
                PL_CargaEntregaCamion.wslogistic.FarmaLogistic ws
                    = new PL_CargaEntregaCamion.wslogistic.FarmaLogistic();
                ws.Url = Estaticas.Configuration.Urlmatriz;
                String xmlString = ws.getCertificadoCargaQuito(idZona);
                List<MovimientoCarga> listar;
                if (!xmlString.Equals(""))
                {
                    XmlSerializer serializer = new XmlSerializer(
                        typeof(List<MovimientoCarga>));
                    StringReader reader = new StringReader(xmlString);
                    listar = (List<MovimientoCarga>)serializer.Deserialize(reader);
                }
                else
                    listar = new List<MovimientoCarga>();
                return listar;
            }
            catch
            {
                return new List<MovimientoCarga>();
            }
        }

        /// <summary>
        /// Metodo para recuperar el grupo prd de carga por zona para q_uito, 
        /// se debe enviar el id de zona por la cual se filtrara el listado
        /// </summary>
        /// <param name="idZona">identificadr  de zona</param>
        public static List<MovimientoCarga> getPickingCargaQuito(String idZona)
        {
            try
            {
                PL_CargaEntregaCamion.wslogistic.FarmaLogistic ws
                    = new PL_CargaEntregaCamion.wslogistic.FarmaLogistic();
                ws.Url = Estaticas.Configuration.Urlmatriz;
                String xmlString = ws.getPickingCargaQuito(idZona);
                List<MovimientoCarga> listar;
                if (!xmlString.Equals(""))
                {
                    XmlSerializer serializer = new XmlSerializer(
                        typeof(List<MovimientoCarga>));
                    StringReader reader = new StringReader(xmlString);
                    listar = (List<MovimientoCarga>)serializer.Deserialize(reader);
                }
                else
                    listar = new List<MovimientoCarga>();
                return listar;
            }
            catch
            {
                return new List<MovimientoCarga>();
            }
        }

        /// <summary>
        /// Metodo para recuperar las hojas de ruta de tipo carga se debe enviar el id del chofer
        /// </summary>
        /// <param name="cedulachofer">cedula de la  persona que realizara la carga</param>
        public static List<TrstGuia> getHojaRutaCarga(String cedulachofer)
        {
            try
            {
                PL_CargaEntregaCamion.wslogistic.FarmaLogistic ws
                    = new PL_CargaEntregaCamion.wslogistic.FarmaLogistic();
                ws.Url = Estaticas.Configuration.Urlmatriz;
                String xmlString = ws.getHojaRutaCarga(cedulachofer);
                List<TrstGuia> listar;
                if (!xmlString.Equals(""))
                {
                    XmlSerializer serializer = new XmlSerializer(
                        typeof(List<TrstGuia>));
                    StringReader reader = new StringReader(xmlString);
                    listar = (List<TrstGuia>)serializer.Deserialize(reader);
                }
                else
                    listar = new List<TrstGuia>();
                return listar;
            }
            catch
            {
                return new List<TrstGuia>();
            }
        }

        /// <summary>
        /// Metodo para recuperar la hoja de ruta transporte se debe enviar el id de la hoja de ruta
        /// </summary>
        /// <param name="idHojaRuta">identificador de hoja de ruta</param>
        public static List<TrstGuiaTransporte> getHojaRutaTransporte(String idHojaRuta)
        {
            try
            {
                PL_CargaEntregaCamion.wslogistic.FarmaLogistic ws
                    = new PL_CargaEntregaCamion.wslogistic.FarmaLogistic();
                ws.Url = Estaticas.Configuration.Urlmatriz;
                String xmlString = ws.getHojaRutaTransporte(idHojaRuta);
                List<TrstGuiaTransporte> listar;
                if (!xmlString.Equals(""))
                {
                    XmlSerializer serializer = new XmlSerializer(
                        typeof(List<TrstGuiaTransporte>));
                    StringReader reader = new StringReader(xmlString);
                    listar = (List<TrstGuiaTransporte>)serializer.Deserialize(reader);
                }
                else
                    listar = new List<TrstGuiaTransporte>();
                return listar;
            }
            catch
            {
                return new List<TrstGuiaTransporte>();
            }
        }

        /// <summary>
        /// Metodo para recuperar totales de carga por zona para provincia
        /// </summary>
        /// <param name="idZona">identificador de zonas</param>
        public static List<TotalesCargaQuito> getTotalesCargaProvincia(String idZona)
        {
            try
            {
                PL_CargaEntregaCamion.wslogistic.FarmaLogistic ws
                    = new PL_CargaEntregaCamion.wslogistic.FarmaLogistic();
                ws.Url = Estaticas.Configuration.Urlmatriz;
                String xmlString = ws.getTotalesCargaProvincia(idZona);
                List<TotalesCargaQuito> listar;
                if (!xmlString.Equals(""))
                {
                    XmlSerializer serializer = new XmlSerializer(
                        typeof(List<TotalesCargaQuito>));
                    StringReader reader = new StringReader(xmlString);
                    listar = (List<TotalesCargaQuito>)serializer.Deserialize(reader);
                }
                else
                    listar = new List<TotalesCargaQuito>();
                return listar;
            }
            catch
            {
                return new List<TotalesCargaQuito>();
            }
        }

        /// <summary>
        /// Metodo para recuperar los totales de entrega para las transferencias de Quito
        /// </summary>
        /// <param name="idZona">identificador de zonas</param>
        public static List<TotalesCargaQuito> getTotalesCargaQuito(String idZona)
        {
            try
            {
                PL_CargaEntregaCamion.wslogistic.FarmaLogistic ws
                    = new PL_CargaEntregaCamion.wslogistic.FarmaLogistic();
                ws.Url = Estaticas.Configuration.Urlmatriz;
                String xmlString = ws.getTotalesCargaQuito(idZona);
                List<TotalesCargaQuito> listar;
                if (!xmlString.Equals(""))
                {
                    XmlSerializer serializer = new XmlSerializer(
                        typeof(List<TotalesCargaQuito>));
                    StringReader reader = new StringReader(xmlString);
                    listar = (List<TotalesCargaQuito>)serializer.Deserialize(reader);
                }
                else
                    listar = new List<TotalesCargaQuito>();
                return listar;
            }
            catch
            {
                return new List<TotalesCargaQuito>();
            }
        }

        /// <summary>
        /// Metodo para recuperar el detalle de solicitudes de carga para transferencias de Quito
        /// </summary>
        /// <param name="idZona">identificador de zonas</param>
        public static List<MovimientoCarga> getDetalleCargaQuito(String idZona)
        {
            try
            {
                PL_CargaEntregaCamion.wslogistic.FarmaLogistic ws
                    = new PL_CargaEntregaCamion.wslogistic.FarmaLogistic();
                ws.Url = Estaticas.Configuration.Urlmatriz;
                String xmlString = ws.getDetalleCargaQuito(idZona);
                List<MovimientoCarga> listar;
                if (!xmlString.Equals(""))
                {
                    XmlSerializer serializer = new XmlSerializer(
                        typeof(List<MovimientoCarga>));
                    StringReader reader = new StringReader(xmlString);
                    listar = (List<MovimientoCarga>)serializer.Deserialize(reader);
                }
                else
                    listar = new List<MovimientoCarga>();
                return listar;
            }
            catch
            {
                return new List<MovimientoCarga>();
            }
        }

        /// <summary>
        /// Metodo para recuperar el detalle de solicitudes de zonas en provincia 
        /// </summary>
        /// <param name="idChofer">identificador de chofer</param>
        public static List<MovimientoCarga> getDetalleCargaProvincia(String idChofer)
        {
            try
            {
                PL_CargaEntregaCamion.wslogistic.FarmaLogistic ws
                    = new PL_CargaEntregaCamion.wslogistic.FarmaLogistic();
                ws.Url = Estaticas.Configuration.Urlmatriz;
                String xmlString = ws.getDetalleCargaProvincia(idChofer);
                List<MovimientoCarga> listar;
                if (!xmlString.Equals(""))
                {
                    XmlSerializer serializer = new XmlSerializer(
                        typeof(List<MovimientoCarga>));
                    StringReader reader = new StringReader(xmlString);
                    listar = (List<MovimientoCarga>)serializer.Deserialize(reader);
                }
                else
                    listar = new List<MovimientoCarga>();
                return listar;
            }
            catch
            {
                return new List<MovimientoCarga>();
            }
        }
        #endregion
        /// <summary>
        /// Metodo para guardar localmente los datos de los cambios
        /// </summary>
        /// <param name="xmlHojaRuta">Dataset de Xml de la hoja de cabecera</param>
        /// <param name="xmlHojaRutaDetalle">dataset de xml de detalle de hoja de ruta</param>
        /// <param name="xmlHojaRutaTransporte">dataset de xml de transporte de hoja de ruta</param>
        /// <param name="inmovimientos">numero de transferencia separados por comas en sql</param>
        public static String GuardarGuiaPDA(String xmlHojaRuta, String xmlHojaRutaDetalle, String xmlHojaRutaTransporte, String inmovimientos)
        {
            String seccion = "";
            try
            {
                PL_Data.DataLocal data = new PL_Data.DataLocal(Estaticas.Configuration.RutaAplicacion);
                String consulta;
                DataTable TrstGuia, TrstGuiaDet, TrstGuiaTransporte, dtCabecera, dtDetalle, dtTransporte;

               
                seccion = "antes de ejecutar [TRST_GUIA]";
                consulta = "SELECT * FROM TRST_GUIA where g_cod in (" + ListaSegura(inmovimientos) + ")";
                dtCabecera = data.EjecutarSql(consulta);
                dtCabecera.TableName = "TRST_GUIA";
                TrstGuia = dtCabecera.Copy();
                dtCabecera =dtCabecera.Clone();
                TrstGuia.AcceptChanges();
                foreach (DataRow item in TrstGuia.Rows)
                    item.Delete();

                //detalle
                seccion = "antes de ejecutar [TRST_GUIADET]";
                consulta = "SELECT * FROM TRST_GUIADET  where g_cod in (" + ListaSegura(inmovimientos) + ")";
                dtDetalle = data.EjecutarSql(consulta);
                dtDetalle.TableName = "TRST_GUIADET";
                TrstGuiaDet = dtDetalle.Copy();
                dtDetalle = dtDetalle.Clone();
                TrstGuiaDet.AcceptChanges();
                foreach (DataRow item in TrstGuiaDet.Rows)
                    item.Delete();

                //transporte
                seccion = "antes de ejecutar [PL_TrstGuiaTransporte]";
                consulta = "SELECT * FROM PL_TrstGuiaTransporte  where g_cod in (" + ListaSegura(inmovimientos) + ")";
                dtTransporte = data.EjecutarSql(consulta);
                dtTransporte.TableName = "PL_TrstGuiaTransporte";
                TrstGuiaTransporte = dtTransporte.Copy();
                dtTransporte = dtTransporte.Clone();
                TrstGuiaTransporte.AcceptChanges();
                foreach (DataRow item in TrstGuiaTransporte.Rows)
                    item.Delete();

                //xml a dataset hoja de ruta datos finales
                DataSet dsCabecera = new DataSet();
                StringReader theReader = new StringReader(xmlHojaRuta);
                dsCabecera.ReadXml(theReader);
                DataTable dtXCabecera = dsCabecera.Tables[0];
                foreach (DataRow item in dtXCabecera.Rows)
                    dtCabecera.Rows.Add(item.ItemArray);
                dtXCabecera = dtCabecera.DefaultView.ToTable();
                dtXCabecera.TableName = dtCabecera.TableName;

                 //xml a dataset hoja de ruta datos finales
                DataSet dsTransporte = new DataSet();
                theReader = new StringReader(xmlHojaRutaTransporte);
                dsTransporte.ReadXml(theReader);
                DataTable dtXTransporte = null;
                if (dsTransporte.Tables.Count > 0)
                {
                    dtXTransporte = dsTransporte.Tables[0];
                    foreach (DataRow item in dtXTransporte.Rows)
                        dtTransporte.Rows.Add(item.ItemArray);
                    dtXTransporte = dtTransporte.DefaultView.ToTable();
                    dtXTransporte.TableName = dtTransporte.TableName;
                }


                
                //xml a dataset hoja de ruta datos finales
                DataSet dsDetalle = new DataSet();
                theReader = new StringReader(xmlHojaRutaDetalle);
                dsDetalle.ReadXml(theReader);
                DataTable dtXDetalle = dsDetalle.Tables[0];
                foreach (DataRow item in dtXDetalle.Rows)
                    dtDetalle.Rows.Add(item.ItemArray);
                dtXDetalle = dtDetalle.DefaultView.ToTable();

                //dataset que se guardara
                seccion = "antes de asignar al DataSet [dsGuardar]";
                DataSet dsGuardar = new DataSet();
                dsGuardar.Tables.Add(dtXCabecera);
                dsGuardar.Tables.Add(dtXDetalle);
                if (dtXTransporte != null)
                    dsGuardar.Tables.Add(dtXTransporte);

                //datset que se buscara y elimnara
                seccion = "antes de asignar al DataSet [dsElimiar]";
                DataSet dsElimiar = new DataSet();
                if (TrstGuia != null)
                    dsElimiar.Tables.Add(TrstGuia);
                if (TrstGuiaDet != null)
                    dsElimiar.Tables.Add(TrstGuiaDet);
                if(TrstGuiaTransporte!=null)
                    dsElimiar.Tables.Add(TrstGuiaTransporte);

                seccion = "antes de [data.GuardarGuiaPDA(dsElimiar, dsGuardar)]";
                String msg = data.GuardarGuiaPDA(dsElimiar, dsGuardar);
                return msg;
            }
            catch (Exception e)
            {
                return seccion + "-" + e.Message;
            }
        }

        /// <summary>
        /// Arma la lista de valores para la clausula in, escapando los valores que no son numericos
        /// </summary>
        /// <param name="valores">valores separados por comas</param>
        private static String ListaSegura(String valores)
        {
            if (String.IsNullOrEmpty(valores))
                return valores;
            List<String> partes = new List<String>();
            foreach (String parte in valores.Split(','))
            {
                String valor = parte.Trim();
                long numero;
                if (valor.Length >= 2 && valor.StartsWith("'") && valor.EndsWith("'"))
                    partes.Add("'" + valor.Substring(1, valor.Length - 2).Replace("'", "''") + "'");
                else if (valor.Length > 0 && long.TryParse(valor, System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out numero))
                    partes.Add(valor);
                else
                    partes.Add("'" + valor.Replace("'", "''") + "'");
            }
            return String.Join(",", partes.ToArray());
        }

        /// <summary>
        /// metodo para autenticar al usuario
        /// </summary>
        /// <param name="usuario">usuario a valiar</param>
        /// <param name="clave">clave del usuario</param>
        public static String Autenticate(String usuario, String clave)
        {
            PL_CargaEntregaCamion.wslogistic.FarmaLogistic wsApps =
               new PL_CargaEntregaCamion.wslogistic.FarmaLogistic();
            wsApps.Url = Estaticas.Configuration.Urlmatriz;
            try
            {
                String respuesta = wsApps.Autenticate(usuario, clave);



                return respuesta;
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }
    }
}
