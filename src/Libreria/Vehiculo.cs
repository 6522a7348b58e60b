using System.Text.Json.Serialization;

namespace Libreria.Services
{
    /// <summary>
    /// Datos comunes de autos y camionetas. Los tipos derivados se declaran para que la lista
    /// se escriba en JSON con todos sus campos.
    /// </summary>
    [JsonDerivedType(typeof(Auto))]
    [JsonDerivedType(typeof(Camioneta))]
    public abstract class Vehiculo
    {
        /// <summary>
        /// Identificador en la lista; lo asigna VehiculoService al agregarlo.
        /// </summary>
        public long id { get; internal set; }
        public string fabricante { get; set; }
        public string modelo { get; set; }
        public long añoLanzamiento { get; set; }

        protected Vehiculo(string fabricante, string modelo, long añoLanzamiento)
        {
            this.fabricante = fabricante;
            this.modelo = modelo;
            this.añoLanzamiento = añoLanzamiento;
        }
    }
}
