namespace Libreria.Services
{
    /// <summary>
    /// Una camioneta de la lista de vehiculos.
    /// </summary>
    public class Camioneta : Vehiculo
    {
        public string transmision4x4 { get; set; }

        public Camioneta(string fabricante, string modelo, long añoLanzamiento, string transmision4x4)
            : base(fabricante, modelo, añoLanzamiento)
        {
            this.transmision4x4 = transmision4x4;
        }
    }
}
