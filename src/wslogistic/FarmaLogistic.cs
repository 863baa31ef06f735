/*
 * Cliente SOAP 1.1 (document/literal, wrapped, espacio de nombres http://tempuri.org/) del
 * servicio FarmaLogistic. DataProxy crea una instancia, le pone Url desde Configuration.Urlmatriz
 * y llama un metodo; cada metodo envia sus parametros de texto y devuelve el texto de respuesta.
 */
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;

namespace PL_CargaEntregaCamion.wslogistic
{
    /// <summary>
    /// Each method packs its arguments into an object array in declaration order and passes that
    /// array, with the method's own name, to SoapHttpClientProtocol.Invoke. Invoke builds the
    /// request from the method's SoapDocumentMethod attribute and returns the response parts. Only
    /// part 0, the method's result, is used, and it is cast to string. SOAP faults and network
    /// failures come out of Invoke as exceptions, not as returned text, so callers that expect an
    /// error string must also catch.
    /// </summary>
    [WebServiceBinding(Name = "FarmaLogisticSoap", Namespace = "http://tempuri.org/")]
    public class FarmaLogistic : SoapHttpClientProtocol
    {
        /// <summary>
        /// With no parameters the request wrapper element is empty. DataLocal.getZonas builds the
        /// same kind of list text from the local ZONAS table.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/getZonas", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string getZonas()
        {
            // An empty array, not null, is what tells Invoke that the call carries no arguments.
            object[] results = this.Invoke("getZonas", new object[0]);
            return (string)results[0];
        }

        /// <summary>
        /// idChofer travels as text; the local getZonasChofer answers the same question by joining
        /// ZONAS_CHOFER on chf_cod.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/getZonasChofer", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string getZonasChofer(string idChofer)
        {
            object[] results = this.Invoke("getZonasChofer", new object[] { idChofer });
            return (string)results[0];
        }

        /// <summary>
        /// Looked up by cedula, like DataLocal.getChofer, which matches on the chf_cedula column.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/getChofer", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string getChofer(string cedula)
        {
            object[] results = this.Invoke("getChofer", new object[] { cedula });
            return (string)results[0];
        }

        /// <summary>
        /// Takes the driver's cedula, as DataLocal.getPropietario does when it reads PROPIETARIOS
        /// by chf_cedula.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/getPropietario", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string getPropietario(string cedula)
        {
            object[] results = this.Invoke("getPropietario", new object[] { cedula });
            return (string)results[0];
        }

        /// <summary>
        /// Also keyed by the driver's cedula, matching DataLocal.getVehiculo against the VEHICULOS
        /// table.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/getVehiculo", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string getVehiculo(string cedula)
        {
            object[] results = this.Invoke("getVehiculo", new object[] { cedula });
            return (string)results[0];
        }

        /// <summary>
        /// The two text arguments go as separate elements named movimiento and tipomovimiento, so
        /// their order at the call site decides which value the service reads as which.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/getCargaCamion", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string getCargaCamion(string movimiento, string tipomovimiento)
        {
            object[] results = this.Invoke("getCargaCamion", new object[] { movimiento, tipomovimiento });
            return (string)results[0];
        }

        /// <summary>
        /// The whole detail set travels as one XML text argument, so the caller must serialize it
        /// first.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/GuardarControlTransporte", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GuardarControlTransporte(string xmlHojaRutaDetalle)
        {
            object[] results = this.Invoke("GuardarControlTransporte", new object[] { xmlHojaRutaDetalle });
            return (string)results[0];
        }

        /// <summary>
        /// Sends a single XML text for the sheet alone, with no detail, transport or error part.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/GuardarHojaRutaInicial", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GuardarHojaRutaInicial(string xmlHojaRuta)
        {
            object[] results = this.Invoke("GuardarHojaRutaInicial", new object[] { xmlHojaRuta });
            return (string)results[0];
        }

        /// <summary>
        /// All four arguments are strings, so the compiler cannot catch a swapped pair. Each one
        /// lands in the element named after its parameter, in the order hojaRuta, hojaRutaDetalle,
        /// xmlTrstGuiaTransporte, xmlGuiaError.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/GuardarHojaRuta", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GuardarHojaRuta(string hojaRuta, string hojaRutaDetalle, string xmlTrstGuiaTransporte, string xmlGuiaError)
        {
            object[] results = this.Invoke("GuardarHojaRuta", new object[] { hojaRuta, hojaRutaDetalle, xmlTrstGuiaTransporte, xmlGuiaError });
            return (string)results[0];
        }

        /// <summary>
        /// Has the same two-argument shape as ModificarHojaRutaEstado; on the wire the two differ
        /// only in method name and SOAPAction.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/ModificarHojaRuta", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string ModificarHojaRuta(string hojaRuta, string hojaRutaDetalle)
        {
            object[] results = this.Invoke("ModificarHojaRuta", new object[] { hojaRuta, hojaRutaDetalle });
            return (string)results[0];
        }

        /// <summary>
        /// Adds a third XML text, hojaRutaError, to the sheet and detail pair that
        /// ModificarHojaRuta sends.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/ModificarHojaRutaIncompleto", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string ModificarHojaRutaIncompleto(string hojaRuta, string hojaRutaDetalle, string hojaRutaError)
        {
            object[] results = this.Invoke("ModificarHojaRutaIncompleto", new object[] { hojaRuta, hojaRutaDetalle, hojaRutaError });
            return (string)results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/ModificarHojaRutaEstado", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string ModificarHojaRutaEstado(string hojaRuta, string hojaRutaDetalle)
        {
            object[] results = this.Invoke("ModificarHojaRutaEstado", new object[] { hojaRuta, hojaRutaDetalle });
            return (string)results[0];
        }

        /// <summary>
        /// frm_datoscarga calls DataProxy.getHojaRutaPendientes with tipo "2" for PROVINCIA and "1"
        /// otherwise, reads the result as a list of TrstGuia, and uses only the first.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/getHojaRutaPendientes", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string getHojaRutaPendientes(string idchofer, string tipo)
        {
            object[] results = this.Invoke("getHojaRutaPendientes", new object[] { idchofer, tipo });
            return (string)results[0];
        }

        /// <summary>
        /// The sheet number goes as text, so g_cod 125 is sent as "125".
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/getHojaRutaDetalle", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string getHojaRutaDetalle(string idHojaRuta)
        {
            object[] results = this.Invoke("getHojaRutaDetalle", new object[] { idHojaRuta });
            return (string)results[0];
        }

        /// <summary>
        /// Takes the same sheet number as getHojaRutaDetalle; the local TrstGuiaTransporte rows are
        /// keyed by that g_cod.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/getHojaRutaTransporte", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string getHojaRutaTransporte(string idHojaRuta)
        {
            object[] results = this.Invoke("getHojaRutaTransporte", new object[] { idHojaRuta });
            return (string)results[0];
        }

        /// <summary>
        /// Takes the zone id as text, in the form DataStatic.IdZona holds after frm_datoscarga, for
        /// example "3" for ID_ZONA 3.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/getCertificadoCargaQuito", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string getCertificadoCargaQuito(string idZona)
        {
            object[] results = this.Invoke("getCertificadoCargaQuito", new object[] { idZona });
            return (string)results[0];
        }

        /// <summary>
        /// Takes the same zone text argument as getCertificadoCargaQuito.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/getPickingCargaQuito", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string getPickingCargaQuito(string idZona)
        {
            object[] results = this.Invoke("getPickingCargaQuito", new object[] { idZona });
            return (string)results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/getHojaRutaCarga", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string getHojaRutaCarga(string cedulachofer)
        {
            object[] results = this.Invoke("getHojaRutaCarga", new object[] { cedulachofer });
            return (string)results[0];
        }

        /// <summary>
        /// Takes a zone id, like the Quito totals and detail calls.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/getTotalesCargaProvincia", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string getTotalesCargaProvincia(string idZona)
        {
            object[] results = this.Invoke("getTotalesCargaProvincia", new object[] { idZona });
            return (string)results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/getTotalesCargaQuito", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string getTotalesCargaQuito(string idZona)
        {
            object[] results = this.Invoke("getTotalesCargaQuito", new object[] { idZona });
            return (string)results[0];
        }

        /// <summary>
        /// Quito detail is requested by zone, unlike getDetalleCargaProvincia, which is requested
        /// by driver.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/getDetalleCargaQuito", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string getDetalleCargaQuito(string idZona)
        {
            object[] results = this.Invoke("getDetalleCargaQuito", new object[] { idZona });
            return (string)results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/getDetalleCargaProvincia", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string getDetalleCargaProvincia(string idChofer)
        {
            object[] results = this.Invoke("getDetalleCargaProvincia", new object[] { idChofer });
            return (string)results[0];
        }

        /// <summary>
        /// usuario and clave go as ordinary text elements in the SOAP body.
        /// frm_autorizacionentregaerror accepts only an exact "OK" from DataProxy.Autenticate and
        /// shows any other answer to the user.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/Autenticate", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string Autenticate(string usuario, string clave)
        {
            object[] results = this.Invoke("Autenticate", new object[] { usuario, clave });
            return (string)results[0];
        }
    }
}
