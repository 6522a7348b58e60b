/**
 * Controlador: ListaWebApi
 * 
 * Contiene los endpoints para responder a solicitudes http.
 * Implementa el metodo post para modificar un Docente existente en la lista de Personas.
 *  
 */
using System;
using Microsoft.AspNetCore.Mvc;
using System.ComponentModel.DataAnnotations;
using Libreria.Services;

namespace ListaWebApi.Controllers
{
    /// <summary>
    /// The route becomes /Personas/ModificarDocente.
    /// </summary>
    [Route("Personas/[controller]")]
    [ApiController]
    public class ModificarDocente : ControllerBase
    {
        #region POST Docente
        /// <summary>
        /// Modifica un docente existente en la lista de personas.
        /// </summary>
        /// <param name="par">Contiene los datos a modificar (id, dni, apellido, nombre, materia, año).</param>
        /// <returns>code = 200, para indicar exito.
        ///          code = 406, si no se pudo modificar el docente, ya que el dni ya existe.
        /// </returns>
        [HttpPost]
        public IActionResult Post([FromBody] ParModDoc par)
        {
            ServicesResponse response;
            try
            {
                // Fields are forwarded unchanged, so omitted ones replace stored values with null
                // or 0.
                ListaServices.getInstancia.ModificarDocente(par.id, par.dni, par.apellido, par.nombre, par.materia, par.año);
                response = new ServicesResponse(200);
            }
            catch (Exception ex)
            {
                // An unknown id and a duplicate dni both end here as 406.
                response = new ServicesResponse(406, ex);
            }
            return StatusCode(response.code, response);
        }

        /// <summary>
        /// The request body; id selects the docente and the rest are its new values.
        /// </summary>
        public class ParModDoc
        {
            /// <summary>
            /// A missing id binds to 0, since long cannot be null.
            /// </summary>
            [Required]
            public long id { get; set; }
            public long dni { get; set; }
            public string apellido { get; set; }
            public string nombre { get; set; }
            public string materia { get; set; }
            public long año { get; set; }
        }
        #endregion
    }
}
