/*
 * Tests the /Personas endpoints end to end through the shared Api fixture. Each test inserts
 * students or teachers, then finds them in the full list by dni to learn the id the service
 * assigned. It then modifies or deletes by that id and checks the returned code. There is one list
 * per process and it keeps entries from earlier tests, so each test uses its own dni range (1001,
 * 2001, …) so that its lookups never match another test's entries.
 */
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;
using Xunit;

namespace ApiListas.Tests
{
    /// <summary>
    /// Los endpoints de /Personas; cada prueba usa sus propios dni.
    /// </summary>
    public class PersonasTests : IClassFixture<Api>
    {
        private readonly Api api;

        public PersonasTests(Api api)
        {
            this.api = api;
        }

        /// <summary>
        /// Surname, name and course number are fixed, so a call only varies in id, dni and course
        /// letter. Inserts pass id 0 because AgregarPersona overwrites the id with the next counter
        /// value.
        /// </summary>
        private Task<int> Alumno(HttpMethod metodo, string ruta, long id, long dni, string cursoLetra = "A") =>
            api.Enviar(metodo, ruta, new { id, dni, apellido = "Gomez", nombre = "Ana", cursoLetra, cursoNumero = 3 });

        private Task<int> Docente(HttpMethod metodo, string ruta, long id, long dni, string materia = "Fisica") =>
            api.Enviar(metodo, ruta, new { id, dni, apellido = "Perez", nombre = "Luis", materia, año = 2010 });

        /// <summary>
        /// Filters on the server's copy of the whole list, so each call sees every entry added so
        /// far by any test.
        /// </summary>
        private Task<JsonElement[]> ConDni(long dni) =>
            api.Listar("/Personas", p => p.GetProperty("dni").GetInt64() == dni);

        /// <summary>
        /// Takes the first match, so the dni must already exist. An empty result throws
        /// IndexOutOfRangeException instead of returning an id.
        /// </summary>
        private async Task<long> Id(long dni) => (await ConDni(dni))[0].GetProperty("id").GetInt64();

        [Fact]
        public async Task ListaAlumnosYDocentesConSusCampos()
        {
            await Alumno(HttpMethod.Put, "/Personas/InsertarAlumno", 0, 1001, "B");
            await Docente(HttpMethod.Put, "/Personas/InsertarDocente", 0, 1002, "Historia");

            // Reading cursoLetra and materia back shows that each entry is written with its
            // derived type's own fields, not just the common ones.
            Assert.Equal("B", (await ConDni(1001))[0].GetProperty("cursoLetra").GetString());
            Assert.Equal("Historia", (await ConDni(1002))[0].GetProperty("materia").GetString());
        }

        [Fact]
        public async Task InsertarAlumnoRechazaDniRepetido()
        {
            Assert.Equal(200, await Alumno(HttpMethod.Put, "/Personas/InsertarAlumno", 0, 2001));
            // Repeating dni 2001 must be refused with 406 and leave exactly one entry.
            Assert.Equal(406, await Alumno(HttpMethod.Put, "/Personas/InsertarAlumno", 0, 2001));
            Assert.Single(await ConDni(2001));
        }

        [Fact]
        public async Task InsertarDocenteRechazaDniDeUnAlumno()
        {
            await Alumno(HttpMethod.Put, "/Personas/InsertarAlumno", 0, 3001);

            Assert.Equal(200, await Docente(HttpMethod.Put, "/Personas/InsertarDocente", 0, 3002));
            // Dni uniqueness spans both kinds of person, so a teacher cannot take student 3001's
            // dni.
            Assert.Equal(406, await Docente(HttpMethod.Put, "/Personas/InsertarDocente", 0, 3001));
            Assert.Single(await ConDni(3001));
        }

        [Fact]
        public async Task ModificarAlumnoPorIdSinTomarDniAjenoNiUnDocente()
        {
            await Alumno(HttpMethod.Put, "/Personas/InsertarAlumno", 0, 4001);
            await Docente(HttpMethod.Put, "/Personas/InsertarDocente", 0, 4002);
            var id = await Id(4001);

            // Moving the student to the free dni 4003 succeeds, and the entry is then found under
            // 4003 with its new letter.
            Assert.Equal(200, await Alumno(HttpMethod.Post, "/Personas/ModificarAlumno", id, 4003, "C"));
            Assert.Equal("C", (await ConDni(4003))[0].GetProperty("cursoLetra").GetString());
            // Dni 4002 belongs to the teacher, so ValidarDni finds another id with it and the
            // change is refused.
            Assert.Equal(406, await Alumno(HttpMethod.Post, "/Personas/ModificarAlumno", id, 4002));
            // The teacher's id is passed to ModificarAlumno. Buscar<Alumno> finds no student with
            // that id, so the call fails with 406.
            Assert.Equal(406, await Alumno(HttpMethod.Post, "/Personas/ModificarAlumno", await Id(4002), 4004));
        }

        [Fact]
        public async Task ModificarDocenteConservandoSuDni()
        {
            await Docente(HttpMethod.Put, "/Personas/InsertarDocente", 0, 5001);

            // Keeping dni 5001 passes because ValidarDni skips the entry whose id equals the one
            // being modified.
            Assert.Equal(200, await Docente(HttpMethod.Post, "/Personas/ModificarDocente", await Id(5001), 5001, "Quimica"));
            Assert.Equal("Quimica", (await ConDni(5001))[0].GetProperty("materia").GetString());
        }

        [Fact]
        public async Task EliminarPersonaPorIdYRechazaIdInexistente()
        {
            await Alumno(HttpMethod.Put, "/Personas/InsertarAlumno", 0, 6001);
            var id = await Id(6001);

            Assert.Equal(200, await api.Enviar(HttpMethod.Delete, "/Personas/EliminarPersona", new { id }));
            Assert.Empty(await ConDni(6001));
            // Deleting the same id again finds nothing, so it must answer 406.
            Assert.Equal(406, await api.Enviar(HttpMethod.Delete, "/Personas/EliminarPersona", new { id }));
        }
    }
}
