/**
 * Controlador: ListaWebApi
 * 
 * Contiene los endpoints para responder a solicitudes http.
 * Implementa el metodo put para agregar un Docente a la lista de Personas.
 *  
 */
using Microsoft.AspNetCore.Mvc;
using System;
using System.ComponentModel.DataAnnotations;
using Libreria.Services;

namespace ListaWebApi.Controllers
{
    /// <summary>
    /// The route becomes /Personas/InsertarDocente.
    /// </summary>
    [Route("Personas/[controller]")]
    [ApiController]
    public class InsertarDocente : ControllerBase
    {
        #region PUT Docente
        /// <summary>
        /// Inserta un nuevo docente en la lista de personas.
        /// </summary>
        /// <param name="par">Contiene los datos del docente a agregar (dni, apellido, nombre, materia, año).</param>
        /// <returns>code = 200, para indicar exito.
        ///          code = 406, si no se pudo agregar el docente, ya que el dni ya existe.
        /// </returns>
        [HttpPut]
        public IActionResult Put([FromBody] ParInsDoc par)
        {
            ServicesResponse response;
            try
            {
                // Docentes go into the same list as alumnos, so the dni check covers both kinds.
                ListaServices.getInstancia.AgregarPersona(new Docente(par.dni, par.apellido, par.nombre, par.materia, par.año));
                response = new ServicesResponse(200);
            }
            catch (Exception ex)
            {
                // All failures, including constructor exceptions, are reported as 406.
                response = new ServicesResponse(406, ex);
            }
            return StatusCode(response.code, response);
        }

        /// <summary>
        /// The request body; omitted strings are null and omitted numbers are 0.
        /// </summary>
        public class ParInsDoc
        {
            /// <summary>
            /// A missing dni binds to 0 because long has no null value.
            /// </summary>
            [Required]
            public long dni { get; set; }
            public string apellido { get; set; }
            public string nombre { get; set; }
            public string materia { get; set; }
            public long año { get; set; }
        }
        #endregion
    }
}
