using System.Text.Json.Serialization;

namespace Libreria.Services
{
    /// <summary>
    /// Datos comunes de alumnos y docentes. Los tipos derivados se declaran para que la lista
    /// se escriba en JSON con todos sus campos.
    /// </summary>
    [JsonDerivedType(typeof(Alumno))]
    [JsonDerivedType(typeof(Docente))]
    public abstract class Persona
    {
        /// <summary>
        /// Identificador en la lista; lo asigna ListaServices al agregarla.
        /// </summary>
        public long id { get; internal set; }
        public long dni { get; set; }
        public string apellido { get; set; }
        public string nombre { get; set; }

        protected Persona(long dni, string apellido, string nombre)
        {
            this.dni = dni;
            this.apellido = apellido;
            this.nombre = nombre;
        }
    }
}
