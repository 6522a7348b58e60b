namespace Libreria.Services
{
    /// <summary>
    /// Un docente de la lista de personas.
    /// </summary>
    public class Docente : Persona
    {
        public string materia { get; set; }
        public long año { get; set; }

        public Docente(long dni, string apellido, string nombre, string materia, long año)
            : base(dni, apellido, nombre)
        {
            this.materia = materia;
            this.año = año;
        }
    }
}
