/**
 * Controlador: ListaWebApi
 * 
 * Contiene los endpoints para responder a solicitudes http.
 * Implementa el metodo post para modificar una Camioneta existente en la lista de Vehiculos.
 *  
 */
using System;
using Microsoft.AspNetCore.Mvc;
using System.ComponentModel.DataAnnotations;
using Libreria.Services;

namespace ListaWebApi.Controllers
{
    /// <summary>
    /// The route becomes /Vehiculos/ModificarCamioneta.
    /// </summary>
    [Route("Vehiculos/[controller]")]
    [ApiController]
    public class ModificarCamioneta : ControllerBase
    {
        #region POST Camioneta
        /// <summary>
        /// Modifica una camioneta existente en la lista de vehiculos.
        /// </summary>
        /// <param name="par">Contiene los datos a modificar (id, fabricante, modelo, añoLanzamiento, transmision4x4).</param>
        /// <returns>code = 200, para indicar exito.
        ///          code = 406, si no se pudo modificar el vehiculo, ya que el vehiculo ya existe.
        /// </returns>
        [HttpPost]
        public IActionResult Post([FromBody] parModCam par)
        {
            ServicesResponse response;
            try
            {
                // Every field is forwarded unchanged, so omitted strings arrive as null and an
                // omitted year as 0.
                VehiculoService.getInstancia.ModificarCamioneta(par.id, par.fabricante, par.modelo, par.añoLanzamiento, par.transmision4x4);
                response = new ServicesResponse(200);
            }
            catch (Exception ex)
            {
                // Any service exception, for an unknown id or a duplicate, is answered as 406.
                response = new ServicesResponse(406, ex);
            }
            return StatusCode(response.code, response);
        }

        /// <summary>
        /// The request body; id selects the camioneta and the other fields are its new values.
        /// </summary>
        public class parModCam
        {
            /// <summary>
            /// A missing id binds to 0 because long has no null value.
            /// </summary>
            [Required]
            public long id { get; set; }
            public string fabricante { get; set; }
            public string modelo { get; set; }
            public long añoLanzamiento { get; set; }
            public string transmision4x4 { get; set; }
        }
        #endregion
    }
}
