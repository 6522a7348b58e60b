/**
 * Controlador: ListaWebApi
 * 
 * Contiene los endpoints para responder a solicitudes http.
 * Implementa el metodo put para agregar un Auto a la lista de Vehiculos.
 *  
 */
using Microsoft.AspNetCore.Mvc;
using System;
using System.ComponentModel.DataAnnotations;
using Libreria.Services;

namespace ListaWebApi.Controllers
{
    /// <summary>
    /// The route becomes /Vehiculos/InsertarAuto.
    /// </summary>
    [Route("Vehiculos/[controller]")]
    [ApiController]
    public class InsertarAuto : ControllerBase
    {
        #region PUT Auto
        /// <summary>
        /// Inserta un nuevo auto en la lista de vehiculos.
        /// </summary>
        /// <param name="par">Contiene los datos del auto a agregar (fabricante, modelo, añoLanzamiento, cantidadPuertas).</param>
        /// <returns>code = 200, para indicar exito.
        ///          code = 406, si no se pudo agregar el auto, ya que el vehiculo ya existe.
        /// </returns>
        [HttpPut]
        public IActionResult Put([FromBody] parInsAut par)
        {
            ServicesResponse response;
            try
            {
                // The Auto is built before it is added, so a constructor exception also ends as
                // 406.
                VehiculoService.getInstancia.AgregarVehiculo(new Auto(par.fabricante, par.modelo, par.añoLanzamiento, par.cantidadPuertas));
                response = new ServicesResponse(200);
            }
            catch (Exception ex)
            {
                // Every failure, including an existing vehicle, returns 406 with the exception.
                response = new ServicesResponse(406, ex);
            }
            return StatusCode(response.code, response);
        }

        /// <summary>
        /// The request body; only fabricante is required, and missing numbers bind to 0.
        /// </summary>
        public class parInsAut
        {
            /// <summary>
            /// A string can be null, so a missing value here fails validation with 400.
            /// </summary>
            [Required]
            public string fabricante { get; set; }
            public string modelo { get; set; }
            public long cantidadPuertas { get; set; }
            public long añoLanzamiento { get; set; }
        }
        #endregion
    }
}
