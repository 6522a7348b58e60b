/**
 * Controlador: ListaWebApi
 * 
 * Contiene los endpoints para responder a solicitudes http.
 * Implementa el metodo post para modificar un Alumno existente en la lista de Personas.
 *  
 */
using System;
using Microsoft.AspNetCore.Mvc;
using System.ComponentModel.DataAnnotations;
using Libreria.Services;

namespace ListaWebApi.Controllers
{
    /// <summary>
    /// The route becomes /Personas/ModificarAlumno.
    /// </summary>
    [Route("Personas/[controller]")]
    [ApiController]
    public class ModificarAlumno : ControllerBase
    {
        #region POST Alumno
        /// <summary>
        /// Modifica un alumno existente en la lista de personas.
        /// </summary>
        /// <param name="par">Contiene los datos a modificar (id, dni, apellido, nombre, cursoLetra, cursoNumero).</param>
        /// <returns>code = 200, para indicar exito.
        ///          code = 406, si no se pudo modificar el alumno, ya que el dni ya existe.
        /// </returns>
        [HttpPost]
        public IActionResult Post([FromBody] ParModAlu par)
        {
            ServicesResponse response;
            try
            {
                // Every field is passed as received, so omitted fields arrive as null or 0 rather
                // than keeping their stored values.
                ListaServices.getInstancia.ModificarAlumno(par.id, par.dni, par.apellido, par.nombre, par.cursoLetra, par.cursoNumero);
                response = new ServicesResponse(200);
            }
            catch (Exception ex)
            {
                // Any exception, whether an unknown id or a duplicate dni, becomes 406.
                response = new ServicesResponse(406, ex);
            }
            return StatusCode(response.code, response);
        }

        /// <summary>
        /// The request body; id selects the entry and the other fields are its new values.
        /// </summary>
        public class ParModAlu
        {
            /// <summary>
            /// A missing id binds to 0, since long cannot be null.
            /// </summary>
            [Required]
            public long id { get; set; }
            public long dni { get; set; }
            public string apellido { get; set; }
            public string nombre { get; set; }
            public string cursoLetra { get; set; }
            public long cursoNumero { get; set; }
        }
        #endregion
    }
}
