using System;
using System.Collections.Generic;
using System.Linq;

namespace Libreria.Services
{
    /// <summary>
    /// La lista de vehiculos (autos y camionetas) del proceso, compartida por todos los controladores.
    /// </summary>
    public class VehiculoService
    {
        private readonly List<Vehiculo> vehiculos = new List<Vehiculo>();
        private long ultimoId;

        /// <summary>
        /// La unica instancia del proceso.
        /// </summary>
        public static VehiculoService getInstancia { get; } = new VehiculoService();

        /// <summary>
        /// Copia de la lista completa de autos y camionetas.
        /// </summary>
        public List<Vehiculo> Vehiculos
        {
            get
            {
                lock (vehiculos)
                {
                    return vehiculos.ToList();
                }
            }
        }

        /// <summary>
        /// Agrega el vehiculo y le asigna un id nuevo; falla si ya existe uno con el mismo fabricante, modelo y año.
        /// </summary>
        public void AgregarVehiculo(Vehiculo vehiculo)
        {
            lock (vehiculos)
            {
                ValidarUnico(vehiculo.fabricante, vehiculo.modelo, vehiculo.añoLanzamiento, 0);
                vehiculo.id = ++ultimoId;
                vehiculos.Add(vehiculo);
            }
        }

        /// <summary>
        /// Elimina el vehiculo con ese id; falla si no existe.
        /// </summary>
        public void EliminarVehiculo(long id)
        {
            lock (vehiculos)
            {
                vehiculos.Remove(Buscar<Vehiculo>(id));
            }
        }

        /// <summary>
        /// El auto con ese id toma todos los valores dados; falla si no existe o si quedaria igual a otro vehiculo.
        /// </summary>
        public void ModificarAuto(long id, string fabricante, string modelo, long añoLanzamiento, long cantidadPuertas)
        {
            lock (vehiculos)
            {
                var auto = Modificar<Auto>(id, fabricante, modelo, añoLanzamiento);
                auto.cantidadPuertas = cantidadPuertas;
            }
        }

        /// <summary>
        /// La camioneta con ese id toma todos los valores dados; falla si no existe o si quedaria igual a otro vehiculo.
        /// </summary>
        public void ModificarCamioneta(long id, string fabricante, string modelo, long añoLanzamiento, string transmision4x4)
        {
            lock (vehiculos)
            {
                var camioneta = Modificar<Camioneta>(id, fabricante, modelo, añoLanzamiento);
                camioneta.transmision4x4 = transmision4x4;
            }
        }

        /// <summary>
        /// Busca la entrada de tipo T con ese id, valida los nuevos valores contra las demas y le asigna los datos comunes.
        /// </summary>
        private T Modificar<T>(long id, string fabricante, string modelo, long añoLanzamiento) where T : Vehiculo
        {
            var entrada = Buscar<T>(id);
            ValidarUnico(fabricante, modelo, añoLanzamiento, id);
            entrada.fabricante = fabricante;
            entrada.modelo = modelo;
            entrada.añoLanzamiento = añoLanzamiento;
            return entrada;
        }

        private T Buscar<T>(long id) where T : Vehiculo
        {
            return vehiculos.OfType<T>().FirstOrDefault(v => v.id == id)
                ?? throw new KeyNotFoundException($"No existe {typeof(T).Name.ToLower()} con id {id}.");
        }

        private void ValidarUnico(string fabricante, string modelo, long añoLanzamiento, long id)
        {
            if (vehiculos.Any(v => v.fabricante == fabricante && v.modelo == modelo && v.añoLanzamiento == añoLanzamiento && v.id != id))
            {
                throw new InvalidOperationException($"Ya existe el vehiculo {fabricante} {modelo} {añoLanzamiento}.");
            }
        }
    }
}
