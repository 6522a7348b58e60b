/**
 * Controlador: ListaWebApi
 * 
 * Contiene los endpoints para responder a solicitudes http.
 * Implementa el metodo put para agregar una Camioneta a la lista de Vehiculos.
 *  
 */
using Microsoft.AspNetCore.Mvc;
using System;
using System.ComponentModel.DataAnnotations;
using Libreria.Services;

namespace ListaWebApi.Controllers
{
    /// <summary>
    /// The route becomes /Vehiculos/InsertarCamioneta.
    /// </summary>
    [Route("Vehiculos/[controller]")]
    [ApiController]
    public class InsertarCamioneta : ControllerBase
    {
        #region PUT Camioneta
        /// <summary>
        /// Inserta una nueva camioneta en la lista de vehiculos.
        /// </summary>
        /// <param name="par">Contiene los datos de la camioneta a agregar (fabricante, modelo, añoLanzamiento, transmision4x4).</param>
        /// <returns>code = 200, para indicar exito.
        ///          code = 406, si no se pudo agregar la camioneta, ya que el vehiculo ya existe.
        /// </returns>
        [HttpPut]
        public IActionResult Put([FromBody] parInsCam par)
        {
            ServicesResponse response;
            try
            {
                // transmision4x4 is passed as a string; it is not converted to a boolean here.
                VehiculoService.getInstancia.AgregarVehiculo(new Camioneta(par.fabricante, par.modelo, par.añoLanzamiento, par.transmision4x4));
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
        /// The request body; only fabricante is required, and an omitted year is 0.
        /// </summary>
        public class parInsCam
        {
            /// <summary>
            /// A null or missing string fails validation and returns 400 before Put runs.
            /// </summary>
            [Required]
            public string fabricante { get; set; }
            public string modelo { get; set; }
            public long añoLanzamiento { get; set; }
            public string transmision4x4 { get; set; }
        }
        #endregion
    }
}
