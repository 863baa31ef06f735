/*
 * Datos del stand-in FarmaLogistic: catalogos, usuarios de logistica, movimientos con su etapa y
 * las guias con su detalle, transporte y errores. Se leen de un archivo XML (ver datos.xml) y las
 * llamadas de guardado los cambian en memoria.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using PL.Entities;

namespace FarmaLogistic
{
    [XmlRoot("FarmaLogistic")]
    public class Datos
    {
        public List<Chofer> Choferes = new List<Chofer>();
        public List<Zonas> Zonas = new List<Zonas>();
        public List<Propietario> Propietarios = new List<Propietario>();
        public List<Vehiculo> Vehiculos = new List<Vehiculo>();
        public List<Usuario> Usuarios = new List<Usuario>();
        public List<Movimiento> Movimientos = new List<Movimiento>();
        public List<Guia> Guias = new List<Guia>();
        public List<TrstGuiaDet> Detalles = new List<TrstGuiaDet>();
        public List<TrstGuiaTransporte> Transportes = new List<TrstGuiaTransporte>();
        public List<PLGuiaCamionErrores> Errores = new List<PLGuiaCamionErrores>();

        public static Datos Cargar(string archivo)
        {
            using (StreamReader lector = new StreamReader(archivo))
                return (Datos)new XmlSerializer(typeof(Datos)).Deserialize(lector);
        }
    }

    public class Chofer
    {
        [XmlAttribute] public int Codigo;
        [XmlAttribute] public string Cedula = "";
        [XmlAttribute] public string Nombre = "";
        /// <summary>Codigos de las zonas del chofer, separados por comas.</summary>
        [XmlAttribute] public string Zonas = "";
    }

    public class Propietario
    {
        [XmlAttribute] public string Codigo = "";
        [XmlAttribute] public string Nombre = "";
        [XmlAttribute] public string Cedula = "";
    }

    public class Vehiculo
    {
        [XmlAttribute] public string Codigo = "";
        [XmlAttribute] public string Placa = "";
        [XmlAttribute] public string Cedula = "";
    }

    public class Usuario
    {
        [XmlAttribute] public string Nombre = "";
        [XmlAttribute] public string Clave = "";
    }

    public class Movimiento
    {
        [XmlAttribute] public string Tipo = "";
        [XmlAttribute] public string Numero = "";
        [XmlAttribute] public string Zona = "";
        /// <summary>QUITO o PROVINCIA.</summary>
        [XmlAttribute] public string Ruta = "";
        [XmlAttribute] public string IdCliente = "";
        [XmlAttribute] public string NombreCliente = "";
        /// <summary>Contenedores separados por comas: C1,C2,F1,P1,V1.</summary>
        [XmlAttribute] public string Contenedores = "";
        /// <summary>CERTIFICADO (espera su certificado), PICKING o LISTO.</summary>
        [XmlAttribute] public string Etapa = "";
        [XmlAttribute] public bool Impreso;
        [XmlAttribute] public string UsuarioPicking = "";
    }

    public class Guia
    {
        /// <summary>Tipo de ruta: 1 de Quito a provincia, 2 de provincia a Quito.</summary>
        [XmlAttribute] public int Tipo;
        public TrstGuia Cabecera = new TrstGuia();
    }
}
