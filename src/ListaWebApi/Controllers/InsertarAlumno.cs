/**
 * Controlador: ListaWebApi
 * 
 * Contiene los endpoints para responder a solicitudes http.
 * Implementa el metodo put para agregar un Alumno a la lista de Personas.
 *  
 */
using Microsoft.AspNetCore.Mvc;
using System;
using System.ComponentModel.DataAnnotations;
using Libreria.Services;

namespace ListaWebApi.Controllers
{
    /// <summary>
    /// The route becomes /Personas/InsertarAlumno.
    /// </summary>
    [Route("Personas/[controller]")]
    [ApiController]
    public class InsertarAlumno : ControllerBase
    {
        #region PUT Alumno
        /// <summary>
        /// Inserta un nuevo alumno en la lista de personas.
        /// </summary>
        /// <param name="par">Contiene los datos del alumno a agregar (dni, apellido, nombre, cursoLetra, cursoNumero).</param>
        /// <returns>code = 200, para indicar exito.
        ///          code = 406, si no se pudo agregar el alumno, ya que el dni ya existe.
        /// </returns>
        [HttpPut]
        public IActionResult Put([FromBody] ParInsAlu par)
        {
            ServicesResponse response;
            try
            {
                // The Alumno is built before the call, so an exception from its constructor also
                // ends as 406.
                ListaServices.getInstancia.AgregarPersona(new Alumno(par.dni, par.apellido, par.nombre, par.cursoLetra, par.cursoNumero));
                response = new ServicesResponse(200);
            }
            catch (Exception ex)
            {
                // Every failure, duplicate dni or otherwise, is answered with 406 and the
                // exception.
                response = new ServicesResponse(406, ex);
            }
            return StatusCode(response.code, response);
        }

        /// <summary>
        /// The request body; absent strings bind as null and absent numbers as 0.
        /// </summary>
        public class ParInsAlu
        {
            /// <summary>
            /// A missing dni still binds to 0 because long has no null value.
            /// </summary>
            [Required]
            public long dni { get; set; }
            public string apellido { get; set; }
            public string nombre { get; set; }
            public string cursoLetra { get; set; }
            public long cursoNumero { get; set; }
        }
        #endregion
    }
}
