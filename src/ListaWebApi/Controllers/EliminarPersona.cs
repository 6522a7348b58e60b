/**
 * Controlador: ListaWebApi
 * 
 * Contiene los endpoints para responder a solicitudes http.
 * Implementa el metodo delete para eliminar Personas (alumnos y docentes).
 *  
 */
using System;
using Microsoft.AspNetCore.Mvc;
using System.ComponentModel.DataAnnotations;

namespace ListaWebApi.Controllers
{
    /// <summary>
    /// The route becomes /Personas/EliminarPersona.
    /// </summary>
    [Route("Personas/[controller]")]
    [ApiController]
    public class EliminarPersona : ControllerBase
    {
        #region DELETE Persona
        /// <summary>
        /// Elimina una persona de la lista de personas.
        /// </summary>
        /// <param name="par">id: es el identificador de la persona en la lista.</param>
        /// <returns>code = 200, para indicar exito.
        ///          code = 406, si no existe alguna persona que tenga ese id.
        /// </returns>
        [HttpDelete]
        public IActionResult Delete([FromBody] ParEliPer par)
        {
            ServicesResponse response;
            try
            {
                // Any exception from the service is reported as 406, not only an unknown id.
                Libreria.Services.ListaServices.getInstancia.EliminarPersona(par.id);
                response = new ServicesResponse(200);
            }
            catch (Exception ex)
            {
                response = new ServicesResponse(406, ex);
            }
            // The response code is copied into the HTTP status so both always agree.
            return StatusCode(response.code, response);
        }

        /// <summary>
        /// The request body; a body without id binds to 0 because long cannot be null.
        /// </summary>
        public class ParEliPer
        {
            /// <summary>
            /// With ApiController, a failed validation is answered with 400 before Delete runs.
            /// </summary>
            [Required]
            public long id { get; set; }
        }
        #endregion
    }
}
