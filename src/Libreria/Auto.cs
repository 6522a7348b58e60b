namespace Libreria.Services
{
    /// <summary>
    /// Un auto de la lista de vehiculos.
    /// </summary>
    public class Auto : Vehiculo
    {
        public long cantidadPuertas { get; set; }

        public Auto(string fabricante, string modelo, long añoLanzamiento, long cantidadPuertas)
            : base(fabricante, modelo, añoLanzamiento)
        {
            this.cantidadPuertas = cantidadPuertas;
        }
    }
}
