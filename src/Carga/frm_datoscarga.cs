/*
 * Datos de la carga: el chofer elige propietario, vehiculo y zona, ve la hoja de ruta pendiente
 * del tipo de carga (o "Nueva") y con Aceptar pasa a la pantalla de carga que corresponde a
 * TipoCarga: QUITO, PROVINCIA o, sin tipo, frm_carga.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using PL.Entities;
using PL_CargaEntregaCamion.Carga.Provincia;
using PL_CargaEntregaCamion.Carga.Quito;
using PL_CargaEntregaCamion.Estaticas;
using PL_CargaEntregaCamion.Proxy;

namespace PL_CargaEntregaCamion.Carga
{
    public partial class frm_datoscarga : Form
    {
        public string TipoCarga;

        List<Propietarios> propietarios = new List<Propietarios>();
        List<Vehiculos> vehiculos = new List<Vehiculos>();
        List<Zonas> zonas = new List<Zonas>();
        TrstGuia hojaRuta;

        public frm_datoscarga()
        {
            InitializeComponent();
        }

        private void frm_datoscarga_Load(object sender, EventArgs e)
        {
            lblchofer.Text = DataStatic.NombreChofer;
            lbltipocarga.Text = TipoCarga;

            propietarios = DataProxy.getPropietarios(DataStatic.CedulaChofer);
            foreach (Propietarios propietario in propietarios)
                cbpropietario.Items.Add(propietario.p_nombre);
            if (cbpropietario.Items.Count > 0) cbpropietario.SelectedIndex = 0;

            vehiculos = DataProxy.getVehiculos(DataStatic.CedulaChofer);
            foreach (Vehiculos vehiculo in vehiculos)
                cbvehiculo.Items.Add(vehiculo.v_placa);
            if (cbvehiculo.Items.Count > 0) cbvehiculo.SelectedIndex = 0;

            zonas = DataProxy.getZonas() ?? new List<Zonas>();
            foreach (Zonas zona in zonas)
            {
                cbzona.Items.Add(zona.ID_ZONA + " - " + zona.Z_DESC);
                if (zona.ID_ZONA.ToString() == DataStatic.IdZona) cbzona.SelectedIndex = cbzona.Items.Count - 1;
            }

            // tipo de ruta: 1 es de Quito a provincia, 2 es de provincia a Quito
            List<TrstGuia> pendientes = DataProxy.getHojaRutaPendientes(DataStatic.IdChofer, TipoCarga == "PROVINCIA" ? "2" : "1");
            hojaRuta = pendientes.Count > 0 ? pendientes[0] : null;
            lblhojaruta.Text = hojaRuta != null ? hojaRuta.g_cod.ToString() : "Nueva";
        }

        private void miaceptar_Click(object sender, EventArgs e)
        {
            if (cbpropietario.SelectedIndex < 0)
            {
                MessageBox.Show("No existe un propietario asignado al chofer...");
                return;
            }
            if (cbvehiculo.SelectedIndex < 0)
            {
                MessageBox.Show("No existe un vehículo asignado al chofer...");
                return;
            }

            DataStatic.IdPropietario = propietarios[cbpropietario.SelectedIndex].p_cod;
            DataStatic.NombrePropietario = propietarios[cbpropietario.SelectedIndex].p_nombre;
            DataStatic.IdVehiculo = vehiculos[cbvehiculo.SelectedIndex].v_cod;
            DataStatic.Placa = vehiculos[cbvehiculo.SelectedIndex].v_placa;
            if (cbzona.SelectedIndex >= 0)
            {
                DataStatic.IdZona = zonas[cbzona.SelectedIndex].ID_ZONA.ToString();
                DataStatic.NombreZona = zonas[cbzona.SelectedIndex].Z_DESC;
            }
            DataStatic.HojaRuta = hojaRuta;
            DataStatic.EsModificar = hojaRuta != null;

            Form frm;
            if (TipoCarga == "QUITO")
                frm = new frm_cargaquito();
            else if (TipoCarga == "PROVINCIA")
                frm = new frm_cargaprovincia();
            else
                frm = new frm_carga();

            // Una excepcion de la pantalla de carga, como "No hay movimientos por procesar..." de su
            // Load, sale de ShowDialog en el PDA; en el escritorio llega a Application.ThreadException.
            ThreadExceptionEventHandler mostrar = (s, ev) =>
            {
                MessageBox.Show(ev.Exception.Message);
                frm.Close();
            };
            Application.ThreadException += mostrar;
            try
            {
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                Application.ThreadException -= mostrar;
            }
            this.Close();
        }

        private void mivolver_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
