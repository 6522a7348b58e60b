/**
 * Controlador: ListaWebApi
 * 
 * Contiene los endpoints para responder a solicitudes http.
 * Implementa el metodo get para obtener la lista de vehiculos.
 *  
 */
using Microsoft.AspNetCore.Mvc;

namespace ListaWebApi.Controllers
{
    /// <summary>
    /// The route is /Vehiculos/Vehiculos, because the prefix and the class name are the same.
    /// </summary>
    [Route("Vehiculos/[controller]")]
    [ApiController]
    public class Vehiculos : ControllerBase
    {
        #region GET Vehiculos
        /// <summary>
        /// Retorna lista de vehiculos.
        /// </summary>
        /// <returns>Lista de autos y camionetas.</returns>
        [HttpGet]
        public IActionResult Get()
        {
            // The default is 200; data is set only when the read succeeds.
            var response = new ServicesResponse(200);
            try
            {
                // The shared instance is the same list that the vehicle insert, modify and delete
                // endpoints change.
                var vehiculos = Libreria.Services.VehiculoService.getInstancia.Vehiculos;
                response.data = vehiculos;
            }
            catch (System.Exception ex)
            {
                // A failed read is answered as 404 with the exception.
                response = new ServicesResponse(404, ex);
            }
            return StatusCode(response.code, response);
        }
        #endregion
    }
}
