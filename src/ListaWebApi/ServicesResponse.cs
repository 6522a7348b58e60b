using System;

namespace ListaWebApi
{
    /// <summary>
    /// Cuerpo de cada respuesta; code es tambien el estado HTTP.
    /// </summary>
    public class ServicesResponse
    {
        /// <summary>
        /// Codigo de la respuesta (200, 404, 406).
        /// </summary>
        public int code { get; set; }

        /// <summary>
        /// Mensaje de la excepcion, si la hubo.
        /// </summary>
        public string message { get; set; }

        /// <summary>
        /// Datos devueltos, como la lista de personas o de vehiculos.
        /// </summary>
        public object data { get; set; }

        public ServicesResponse(int code)
        {
            this.code = code;
        }

        public ServicesResponse(int code, Exception ex) : this(code)
        {
            message = ex.Message;
        }
    }
}
