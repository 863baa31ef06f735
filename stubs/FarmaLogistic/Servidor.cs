/*
 * Stand-in del servicio central FarmaLogistic, que no se puede tener aqui: un servidor SOAP 1.1
 * sobre HttpListener que atiende las llamadas del cliente wslogistic.FarmaLogistic con los datos
 * de un archivo XML (Datos), guardados en memoria mientras corre.
 * Uso: mono FarmaLogistic.exe http://127.0.0.1:8085/ datos.xml
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;

namespace FarmaLogistic
{
    public class Servidor
    {
        const string SoapEnv = "http://schemas.xmlsoap.org/soap/envelope/";
        const string Tempuri = "http://tempuri.org/";

        readonly HttpListener listener = new HttpListener();
        public Servicio Servicio { get; private set; }

        public Servidor(string prefijo, Servicio servicio)
        {
            Servicio = servicio;
            listener.Prefixes.Add(prefijo);
        }

        static void Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("Uso: mono FarmaLogistic.exe http://127.0.0.1:PUERTO/ datos.xml");
                Environment.Exit(2);
            }
            new Servidor(args[0], new Servicio(Datos.Cargar(args[1]))).Iniciar();
            Console.WriteLine("FarmaLogistic escuchando en " + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Iniciar()
        {
            listener.Start();
            Thread hilo = new Thread(Atender) { IsBackground = true };
            hilo.Start();
        }

        public void Detener()
        {
            listener.Close();
        }

        void Atender()
        {
            while (listener.IsListening)
            {
                HttpListenerContext contexto;
                try { contexto = listener.GetContext(); }
                catch (Exception) { return; }
                Responder(contexto);
            }
        }

        void Responder(HttpListenerContext contexto)
        {
            string metodo = "";
            string cuerpo;
            try
            {
                XmlDocument peticion = new XmlDocument();
                peticion.Load(contexto.Request.InputStream);
                XmlElement operacion = PrimerElemento(peticion.GetElementsByTagName("Body", SoapEnv)[0]);
                metodo = operacion.LocalName;
                List<string> parametros = new List<string>();
                foreach (XmlNode nodo in operacion.ChildNodes)
                    if (nodo is XmlElement) parametros.Add(nodo.InnerText);
                string resultado = Servicio.Ejecutar(metodo, parametros.ToArray());
                cuerpo = Sobre(w =>
                {
                    w.WriteStartElement(metodo + "Response", Tempuri);
                    w.WriteElementString(metodo + "Result", Tempuri, resultado);
                    w.WriteEndElement();
                });
                contexto.Response.StatusCode = 200;
            }
            catch (Exception e)
            {
                Exception causa = e.InnerException ?? e;
                cuerpo = Sobre(w =>
                {
                    w.WriteStartElement("soap", "Fault", SoapEnv);
                    w.WriteElementString("faultcode", "soap:Server");
                    w.WriteElementString("faultstring", (metodo == "" ? "" : metodo + ": ") + causa.Message);
                    w.WriteEndElement();
                });
                contexto.Response.StatusCode = 500;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(cuerpo);
            contexto.Response.ContentType = "text/xml; charset=utf-8";
            contexto.Response.ContentLength64 = bytes.Length;
            contexto.Response.OutputStream.Write(bytes, 0, bytes.Length);
            contexto.Response.Close();
        }

        static XmlElement PrimerElemento(XmlNode padre)
        {
            if (padre != null)
                foreach (XmlNode nodo in padre.ChildNodes)
                    if (nodo is XmlElement) return (XmlElement)nodo;
            throw new InvalidOperationException("La peticion no es un sobre SOAP con una operacion");
        }

        static string Sobre(Action<XmlWriter> contenido)
        {
            StringBuilder texto = new StringBuilder();
            using (XmlWriter w = XmlWriter.Create(texto, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                w.WriteStartElement("soap", "Envelope", SoapEnv);
                w.WriteStartElement("soap", "Body", SoapEnv);
                contenido(w);
                w.WriteEndElement();
                w.WriteEndElement();
            }
            return texto.ToString();
        }
    }
}
