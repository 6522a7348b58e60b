/**
 * Controlador: ListaWebApi
 * 
 * Contiene los endpoints para responder a solicitudes http.
 * Implementa el metodo get para obtener la lista de personas.
 *  
 */
using Microsoft.AspNetCore.Mvc;

namespace ListaWebApi.Controllers
{
    /// <summary>
    /// The token takes the class name, so the route is /Personas.
    /// </summary>
    [Route("[controller]")]
    [ApiController]
    public class Personas : ControllerBase
    {
        #region GET Personas
        /// <summary>
        /// Retorna lista de personas.
        /// </summary>
        /// <returns>Lista completa de alumnos y docentes.</returns>
        [HttpGet]
        public IActionResult Get()
        {
            // The default is 200; the list is attached only if reading it succeeds.
            var response = new ServicesResponse(200);
            try
            {
                // The shared instance holds the same list that the insert, modify and delete
                // endpoints change.
                var personas = Libreria.Services.ListaServices.getInstancia.Personas;
                response.data = personas;
            }
            catch (System.Exception ex)
            {
                // Any exception while reading is answered as 404 with the exception attached.
                response = new ServicesResponse(404, ex);
            }
            return StatusCode(response.code, response);
        }
        #endregion
    }
}
