/**
 * Controlador: ListaWebApi
 * 
 * Contiene los endpoints para responder a solicitudes http.
 * Implementa el metodo delete para eliminar Vehiculos (autos y camionetas).
 *  
 */
using System;
using Microsoft.AspNetCore.Mvc;
using System.ComponentModel.DataAnnotations;

namespace ListaWebApi.Controllers
{
    /// <summary>
    /// The route becomes /Vehiculos/EliminarVehiculo.
    /// </summary>
    [Route("Vehiculos/[controller]")]
    [ApiController]
    public class EliminarVehiculo : ControllerBase
    {
        #region DELETE Vehiculo
        /// <summary>
        /// Elimina un Vehiculo de la lista de vehiculos.
        /// </summary>
        /// <param name="par">id: es el identificador del vehiculo en la lista.</param>
        /// <returns>code = 200, para indicar exito.
        ///          code = 406, si no existe algun vehiculo que tenga ese id.
        /// </returns>
        [HttpDelete]
        public IActionResult Delete([FromBody] parEliveh par)
        {
            ServicesResponse response;
            try
            {
                // Any service exception becomes 406, not only an id that does not exist.
                Libreria.Services.VehiculoService.getInstancia.EliminarVehiculo(par.id);
                response = new ServicesResponse(200);
            }
            catch (Exception ex)
            {
                response = new ServicesResponse(406, ex);
            }
            // The response code is also used as the HTTP status.
            return StatusCode(response.code, response);
        }

        /// <summary>
        /// The request body; an absent id binds to 0 because long cannot be null.
        /// </summary>
        public class parEliveh
        {
            /// <summary>
            /// With ApiController, a failed validation returns 400 before Delete runs.
            /// </summary>
            [Required]
            public long id { get; set; }
        }
        #endregion
    }
}
