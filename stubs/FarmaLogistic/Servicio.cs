/*
 * Reglas del stand-in FarmaLogistic, tomadas de las llamadas del programa. Cada respuesta de lista
 * es el texto XmlSerializer de List<T> de PL.Entities. Un movimiento esta por cargar cuando esta
 * LISTO y en el detalle de ninguna guia.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using PL.Entities;

namespace FarmaLogistic
{
    public class Servicio
    {
        public Datos Datos { get; set; }

        public Servicio(Datos datos)
        {
            Datos = datos;
        }

        public string Ejecutar(string metodo, string[] p)
        {
            lock (this)
            {
                switch (metodo)
                {
                    case "Autenticate":
                        return Datos.Usuarios.Any(u => u.Nombre == p[0] && u.Clave == p[1]) ? "OK" : "El usuario o la clave son incorrectos...";
                    case "getChofer":
                        return Lista(Datos.Choferes.Where(c => c.Cedula == p[0]).Select(c => new Choferes { chf_cod = c.Codigo, chf_nombre = c.Nombre }));
                    case "getZonas":
                        return Lista(Datos.Zonas);
                    case "getZonasChofer":
                        return Lista(Datos.Zonas.Where(z => ZonasChofer(p[0]).Contains(z.ID_ZONA.ToString())));
                    case "getPropietario":
                        return Lista(Datos.Propietarios.Where(x => x.Cedula == p[0]).Select(x => new Propietarios { p_cod = x.Codigo, p_nombre = x.Nombre }));
                    case "getVehiculo":
                        return Lista(Datos.Vehiculos.Where(x => x.Cedula == p[0]).Select(x => new Vehiculos { v_cod = x.Codigo, v_placa = x.Placa }));
                    case "getCargaCamion":
                        return Lista(PorCargar().Where(m => m.Numero == p[0] && m.Tipo == p[1]).Select(Carga));
                    case "getDetalleCargaQuito":
                        return Lista(CargaQuito(p[0]).Select(Carga));
                    case "getTotalesCargaQuito":
                        return Lista(new[] { TotalesQuito(p[0]) });
                    case "getCertificadoCargaQuito":
                        return Lista(DeZona(p[0], "CERTIFICADO").Select(Carga));
                    case "getPickingCargaQuito":
                        return Lista(DeZona(p[0], "PICKING").Select(Picking));
                    case "getDetalleCargaProvincia":
                        return Lista(CargaProvincia(p[0]).Select(Carga));
                    case "getTotalesCargaProvincia":
                        return Lista(TotalesProvincia(p[0]));
                    case "GuardarHojaRutaInicial":
                        return Guardar(p[0], "", "", "", 1, true);
                    case "GuardarHojaRuta":
                        return Guardar(p[0], p[1], p[2], p[3], 1, true);
                    case "ModificarHojaRuta":
                        return Guardar(p[0], p[1], "", "", 1, true);
                    case "ModificarHojaRutaIncompleto":
                        return Guardar(p[0], p[1], "", p[2], 2, false);
                    case "ModificarHojaRutaEstado":
                        return Guardar(p[0], p[1], "", "", 2, false);
                    case "GuardarControlTransporte":
                        return GuardarControlTransporte(p[0]);
                    case "getHojaRutaPendientes":
                        return Lista(Datos.Guias.Where(g => g.Cabecera.chf_cod.ToString() == p[0] && g.Tipo.ToString() == p[1] && g.Cabecera.g_estado == "E").Select(g => g.Cabecera));
                    case "getHojaRutaCarga":
                        List<string> codigos = Datos.Choferes.Where(c => c.Cedula == p[0]).Select(c => c.Codigo.ToString()).ToList();
                        return Lista(Datos.Guias.Where(g => codigos.Contains(g.Cabecera.chf_cod.ToString()) && g.Cabecera.g_estado == "E").Select(g => g.Cabecera));
                    case "getHojaRutaDetalle":
                        return Lista(Datos.Detalles.Where(d => p[0].Split(',').Contains(d.g_cod.ToString())));
                    case "getHojaRutaTransporte":
                        return Lista(Datos.Transportes.Where(t => p[0].Split(',').Contains(t.g_cod.ToString())));
                    default:
                        throw new InvalidOperationException("El servicio no tiene la operacion " + metodo);
                }
            }
        }

        string[] ZonasChofer(string chf_cod)
        {
            Chofer chofer = Datos.Choferes.FirstOrDefault(c => c.Codigo.ToString() == chf_cod);
            return chofer == null ? new string[0] : chofer.Zonas.Split(',').Select(z => z.Trim()).ToArray();
        }

        IEnumerable<Movimiento> PorCargar()
        {
            return Datos.Movimientos.Where(m => m.Etapa == "LISTO" && !Datos.Detalles.Any(d => d.trst_mov == m.Numero && d.trst_transaccion == m.Tipo));
        }

        IEnumerable<Movimiento> CargaQuito(string idZona)
        {
            return PorCargar().Where(m => m.Ruta == "QUITO" && m.Zona == idZona);
        }

        IEnumerable<Movimiento> CargaProvincia(string chf_cod)
        {
            string[] zonas = ZonasChofer(chf_cod);
            return PorCargar().Where(m => m.Ruta == "PROVINCIA" && zonas.Contains(m.Zona));
        }

        IEnumerable<Movimiento> DeZona(string idZona, string etapa)
        {
            return Datos.Movimientos.Where(m => m.Zona == idZona && m.Etapa == etapa);
        }

        static string[] Contenedores(Movimiento m)
        {
            return m.Contenedores.Split(',').Select(c => c.Trim()).Where(c => c != "").ToArray();
        }

        static int Cuenta(IEnumerable<Movimiento> movimientos, char tipo)
        {
            return movimientos.Sum(m => Contenedores(m).Count(c => c[0] == tipo));
        }

        static MovimientoCarga Carga(Movimiento m)
        {
            return new MovimientoCarga
            {
                Movimiento = m.Numero,
                TipoMovimiento = m.Tipo,
                IdZona = m.Zona,
                IdCliente = m.IdCliente,
                NombreCliente = m.NombreCliente,
                CadenaMovimientos = string.Concat(Contenedores(m).Select(c => m.Numero + c + ",")),
                EstadoLectura = "",
                Cajas = Cuenta(new[] { m }, 'C'),
                Fundas = Cuenta(new[] { m }, 'F'),
                Pacas = Cuenta(new[] { m }, 'P')
            };
        }

        static MovimientoCarga Picking(Movimiento m)
        {
            MovimientoCarga carga = Carga(m);
            carga.IdCliente = m.Impreso ? "I" : "N";
            carga.CadenaMovimientos = m.UsuarioPicking;
            return carga;
        }

        TotalesCargaQuito TotalesQuito(string idZona)
        {
            List<Movimiento> cargar = CargaQuito(idZona).ToList();
            List<Movimiento> certificado = DeZona(idZona, "CERTIFICADO").ToList();
            List<Movimiento> picking = DeZona(idZona, "PICKING").ToList();
            return new TotalesCargaQuito
            {
                Cajas = Cuenta(cargar, 'C'),
                Fundas = Cuenta(cargar, 'F'),
                Pacas = Cuenta(cargar, 'P'),
                Valijas = Cuenta(cargar, 'V'),
                CertificadoCajas = Cuenta(certificado, 'C'),
                CertificadoFundas = Cuenta(certificado, 'F'),
                CertificadoPacas = Cuenta(certificado, 'P'),
                Impreso = picking.Count(m => m.Impreso),
                NoImpreso = picking.Count(m => !m.Impreso)
            };
        }

        List<TotalesCargaQuito> TotalesProvincia(string chf_cod)
        {
            List<Movimiento> cargar = CargaProvincia(chf_cod).ToList();
            List<TotalesCargaQuito> totales = new List<TotalesCargaQuito>();
            if (cargar.Count > 0)
                totales.Add(new TotalesCargaQuito { Cajas = Cuenta(cargar, 'C'), Fundas = Cuenta(cargar, 'F'), Pacas = Cuenta(cargar, 'P'), Valijas = Cuenta(cargar, 'V') });
            return totales;
        }

        /// <summary>
        /// Guarda una cabecera con su detalle, transporte y errores. Una cabecera con g_cod > 0 nombra
        /// esa guia; si no, tipoRuta 1 crea una guia nueva y tipoRuta 2 toma la guia abierta de tipo 2
        /// del chofer, o la crea.
        /// </summary>
        string Guardar(string xmlCabecera, string xmlDetalle, string xmlTransporte, string xmlErrores, int tipoRuta, bool conNumero)
        {
            TrstGuia cabecera = Leer<TrstGuia>(xmlCabecera).First();
            List<TrstGuiaDet> detalle = Leer<TrstGuiaDet>(xmlDetalle);
            List<TrstGuiaTransporte> transporte = Leer<TrstGuiaTransporte>(xmlTransporte);
            List<PLGuiaCamionErrores> errores = Leer<PLGuiaCamionErrores>(xmlErrores);

            Guia guia;
            if (cabecera.g_cod > 0)
            {
                guia = Datos.Guias.FirstOrDefault(g => g.Cabecera.g_cod == cabecera.g_cod);
                if (guia == null)
                    return "No existe la guía [" + cabecera.g_cod + "]...";
            }
            else
            {
                guia = tipoRuta == 2 ? Datos.Guias.FirstOrDefault(g => g.Tipo == 2 && g.Cabecera.chf_cod == cabecera.chf_cod && g.Cabecera.g_estado == "E") : null;
                if (guia == null)
                {
                    guia = new Guia { Tipo = tipoRuta };
                    guia.Cabecera.g_cod = Datos.Guias.Select(g => g.Cabecera.g_cod).DefaultIfEmpty(0).Max() + 1;
                    Datos.Guias.Add(guia);
                }
            }
            int numero = guia.Cabecera.g_cod;
            cabecera.g_cod = numero;
            guia.Cabecera = cabecera;

            AgregarDetalle(numero, detalle);
            if (transporte.Count > 0)
            {
                Datos.Transportes.RemoveAll(t => t.g_cod == numero);
                foreach (TrstGuiaTransporte fila in transporte)
                {
                    fila.g_cod = numero;
                    Datos.Transportes.Add(fila);
                }
            }
            foreach (PLGuiaCamionErrores error in errores)
            {
                error.gce_codigo_guia = numero;
                Datos.Errores.Add(error);
            }
            return conNumero ? "OK|" + numero : "OK";
        }

        string GuardarControlTransporte(string xmlDetalle)
        {
            List<TrstGuiaDet> detalle = Leer<TrstGuiaDet>(xmlDetalle);
            foreach (int numero in detalle.Select(d => d.g_cod).Distinct())
                if (!Datos.Guias.Any(g => g.Cabecera.g_cod == numero))
                    return "No existe la guía [" + numero + "]...";
            foreach (var grupo in detalle.GroupBy(d => d.g_cod))
                AgregarDetalle(grupo.Key, grupo.ToList());
            return "OK";
        }

        void AgregarDetalle(int numero, List<TrstGuiaDet> detalle)
        {
            foreach (TrstGuiaDet fila in detalle)
            {
                fila.g_cod = numero;
                Datos.Detalles.RemoveAll(d => d.g_cod == numero && d.trst_mov == fila.trst_mov && d.trst_transaccion == fila.trst_transaccion);
                Datos.Detalles.Add(fila);
            }
        }

        static List<T> Leer<T>(string xml)
        {
            if (string.IsNullOrEmpty(xml))
                return new List<T>();
            return (List<T>)new XmlSerializer(typeof(List<T>)).Deserialize(new StringReader(xml));
        }

        static string Lista<T>(IEnumerable<T> filas)
        {
            StringWriter escritor = new StringWriter();
            new XmlSerializer(typeof(List<T>)).Serialize(escritor, filas.ToList());
            return escritor.ToString();
        }
    }
}
