/*
 * Adds a student's course letter and number to the common person data, which the base constructor
 * sets. The id stays unset until the list adds the entry.
 */
namespace Libreria.Services
{
    /// <summary>
    /// Un alumno de la lista de personas.
    /// </summary>
    public class Alumno : Persona
    {
        public string cursoLetra { get; set; }
        public long cursoNumero { get; set; }

        public Alumno(long dni, string apellido, string nombre, string cursoLetra, long cursoNumero)
            : base(dni, apellido, nombre)
        {
            this.cursoLetra = cursoLetra;
            this.cursoNumero = cursoNumero;
        }
    }
}
