/**
 * Controlador: ListaWebApi
 * 
 * Contiene los endpoints para responder a solicitudes http.
 * Implementa el metodo post para modificar un Auto existente en la lista de Vehiculos.
 *  
 */
using System;
using Microsoft.AspNetCore.Mvc;
using System.ComponentModel.DataAnnotations;
using Libreria.Services;

namespace ListaWebApi.Controllers
{
    /// <summary>
    /// The route becomes /Vehiculos/ModificarAuto.
    /// </summary>
    [Route("Vehiculos/[controller]")]
    [ApiController]
    public class ModificarAuto : ControllerBase
    {
        #region POST Auto
        /// <summary>
        /// Modifica un auto existente en la lista de vehiculos.
        /// </summary>
        /// <param name="par">Contiene los datos a modificar (id, fabricante, modelo, añoLanzamiento, cantidadPuertas).</param>
        /// <returns>code = 200, para indicar exito.
        ///          code = 406, si no se pudo modificar el auto, ya que el vehiculo ya existe.
        /// </returns>
        [HttpPost]
        public IActionResult Post([FromBody] parModAuto par)
        {
            ServicesResponse response;
            try
            {
                // Values are forwarded as received, so omitted ones arrive as null or 0.
                VehiculoService.getInstancia.ModificarAuto(par.id, par.fabricante, par.modelo, par.añoLanzamiento, par.cantidadPuertas);
                response = new ServicesResponse(200);
            }
            catch (Exception ex)
            {
                // An unknown id or a clash with an existing vehicle both become 406.
                response = new ServicesResponse(406, ex);
            }
            return StatusCode(response.code, response);
        }

        /// <summary>
        /// The request body; id selects the auto to change.
        /// </summary>
        public class parModAuto
        {
            /// <summary>
            /// A missing id binds to 0, since long cannot be null.
            /// </summary>
            [Required]
            public long id { get; set; }
            public string fabricante { get; set; }
            public string modelo { get; set; }
            public long añoLanzamiento { get; set; }
            public long cantidadPuertas { get; set; }
        }
        #endregion
    }
}
