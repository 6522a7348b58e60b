using System;
using System.Collections.Generic;
using System.Linq;

namespace Libreria.Services
{
    /// <summary>
    /// La lista de personas (alumnos y docentes) del proceso, compartida por todos los controladores.
    /// </summary>
    public class ListaServices
    {
        private readonly List<Persona> personas = new List<Persona>();
        private long ultimoId;

        /// <summary>
        /// La unica instancia del proceso.
        /// </summary>
        public static ListaServices getInstancia { get; } = new ListaServices();

        /// <summary>
        /// Copia de la lista completa de alumnos y docentes.
        /// </summary>
        public List<Persona> Personas
        {
            get
            {
                lock (personas)
                {
                    return personas.ToList();
                }
            }
        }

        /// <summary>
        /// Agrega la persona y le asigna un id nuevo; falla si su dni ya existe.
        /// </summary>
        public void AgregarPersona(Persona persona)
        {
            lock (personas)
            {
                ValidarDni(persona.dni, 0);
                persona.id = ++ultimoId;
                personas.Add(persona);
            }
        }

        /// <summary>
        /// Elimina la persona con ese id; falla si no existe.
        /// </summary>
        public void EliminarPersona(long id)
        {
            lock (personas)
            {
                personas.Remove(Buscar<Persona>(id));
            }
        }

        /// <summary>
        /// El alumno con ese id toma todos los valores dados; falla si no existe o si otra persona tiene ese dni.
        /// </summary>
        public void ModificarAlumno(long id, long dni, string apellido, string nombre, string cursoLetra, long cursoNumero)
        {
            lock (personas)
            {
                var alumno = Modificar<Alumno>(id, dni, apellido, nombre);
                alumno.cursoLetra = cursoLetra;
                alumno.cursoNumero = cursoNumero;
            }
        }

        /// <summary>
        /// El docente con ese id toma todos los valores dados; falla si no existe o si otra persona tiene ese dni.
        /// </summary>
        public void ModificarDocente(long id, long dni, string apellido, string nombre, string materia, long año)
        {
            lock (personas)
            {
                var docente = Modificar<Docente>(id, dni, apellido, nombre);
                docente.materia = materia;
                docente.año = año;
            }
        }

        /// <summary>
        /// Busca la entrada de tipo T con ese id, valida los nuevos valores contra las demas y le asigna los datos comunes.
        /// </summary>
        private T Modificar<T>(long id, long dni, string apellido, string nombre) where T : Persona
        {
            var entrada = Buscar<T>(id);
            ValidarDni(dni, id);
            entrada.dni = dni;
            entrada.apellido = apellido;
            entrada.nombre = nombre;
            return entrada;
        }

        private T Buscar<T>(long id) where T : Persona
        {
            return personas.OfType<T>().FirstOrDefault(p => p.id == id)
                ?? throw new KeyNotFoundException($"No existe {typeof(T).Name.ToLower()} con id {id}.");
        }

        private void ValidarDni(long dni, long id)
        {
            if (personas.Any(p => p.dni == dni && p.id != id))
            {
                throw new InvalidOperationException($"Ya existe una persona con dni {dni}.");
            }
        }
    }
}
