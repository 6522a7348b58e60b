/*
 * Tests the /Vehiculos endpoints through the shared Api fixture. Every vehicle is a Ford from
 * 2015. The service checks uniqueness on manufacturer, model and year together, so here uniqueness
 * depends only on the model string. Each test uses its own model names (L1, I1, M1, K1, …) so that
 * entries left in the process-wide list by other tests never collide. Tests insert, find the
 * assigned id by model, then modify or delete by id and check the code.
 */
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;
using Xunit;

namespace ApiListas.Tests
{
    /// <summary>
    /// Los endpoints de /Vehiculos; cada prueba usa sus propios modelos.
    /// </summary>
    public class VehiculosTests : IClassFixture<Api>
    {
        private readonly Api api;

        public VehiculosTests(Api api)
        {
            this.api = api;
        }

        /// <summary>
        /// The door count defaults to 5. It is not part of the uniqueness check, so changing it
        /// never avoids a duplicate.
        /// </summary>
        private Task<int> Auto(HttpMethod metodo, string ruta, long id, string modelo, long cantidadPuertas = 5) =>
            api.Enviar(metodo, ruta, new { id, fabricante = "Ford", modelo, añoLanzamiento = 2015, cantidadPuertas });

        private Task<int> Camioneta(HttpMethod metodo, string ruta, long id, string modelo, string transmision4x4 = "si") =>
            api.Enviar(metodo, ruta, new { id, fabricante = "Ford", modelo, añoLanzamiento = 2015, transmision4x4 });

        /// <summary>
        /// The list route here is /Vehiculos/Vehiculos, unlike the plain /Personas route.
        /// </summary>
        private Task<JsonElement[]> ConModelo(string modelo) =>
            api.Listar("/Vehiculos/Vehiculos", v => v.GetProperty("modelo").GetString() == modelo);

        /// <summary>
        /// Expects the model to exist. An empty match throws IndexOutOfRangeException.
        /// </summary>
        private async Task<long> Id(string modelo) => (await ConModelo(modelo))[0].GetProperty("id").GetInt64();

        [Fact]
        public async Task ListaAutosYCamionetasConSusCampos()
        {
            await Auto(HttpMethod.Put, "/Vehiculos/InsertarAuto", 0, "L1", 3);
            await Camioneta(HttpMethod.Put, "/Vehiculos/InsertarCamioneta", 0, "L2", "no");

            Assert.Equal(3, (await ConModelo("L1"))[0].GetProperty("cantidadPuertas").GetInt64());
            Assert.Equal("no", (await ConModelo("L2"))[0].GetProperty("transmision4x4").GetString());
        }

        [Fact]
        public async Task InsertarAutoRechazaVehiculoExistenteYFaltaDeFabricante()
        {
            Assert.Equal(200, await Auto(HttpMethod.Put, "/Vehiculos/InsertarAuto", 0, "I1"));
            // Same Ford I1 2015 with only the door count changed to 3 is still a duplicate and
            // gets 406.
            Assert.Equal(406, await Auto(HttpMethod.Put, "/Vehiculos/InsertarAuto", 0, "I1", 3));
            // A body without fabricante is refused with 400 before reaching the service. Enviar
            // reads that code from status, and the check two lines below confirms I2 was not
            // added.
            Assert.Equal(400, await api.Enviar(HttpMethod.Put, "/Vehiculos/InsertarAuto", new { modelo = "I2" }));
            Assert.Single(await ConModelo("I1"));
            Assert.Empty(await ConModelo("I2"));
        }

        [Fact]
        public async Task InsertarCamioneta()
        {
            Assert.Equal(200, await Camioneta(HttpMethod.Put, "/Vehiculos/InsertarCamioneta", 0, "C1"));
            Assert.Single(await ConModelo("C1"));
        }

        [Fact]
        public async Task ModificarAutoPorIdYRechazaIdInexistente()
        {
            await Auto(HttpMethod.Put, "/Vehiculos/InsertarAuto", 0, "M1");

            // Keeping model M1 passes because ValidarUnico ignores the entry's own id. The door
            // count then reads back as 3.
            Assert.Equal(200, await Auto(HttpMethod.Post, "/Vehiculos/ModificarAuto", await Id("M1"), "M1", 3));
            Assert.Equal(3, (await ConModelo("M1"))[0].GetProperty("cantidadPuertas").GetInt64());
            // No insert reaches id long.MaxValue, so Buscar<Auto> throws and the call must answer
            // 406.
            Assert.Equal(406, await Auto(HttpMethod.Post, "/Vehiculos/ModificarAuto", long.MaxValue, "M2"));
        }

        [Fact]
        public async Task ModificarCamionetaSinIgualarOtroVehiculo()
        {
            await Auto(HttpMethod.Put, "/Vehiculos/InsertarAuto", 0, "K1");
            await Camioneta(HttpMethod.Put, "/Vehiculos/InsertarCamioneta", 0, "K2");
            var id = await Id("K2");

            // Renaming K2 to the unused K3 succeeds, and the new transmision4x4 value is read back
            // under K3.
            Assert.Equal(200, await Camioneta(HttpMethod.Post, "/Vehiculos/ModificarCamioneta", id, "K3", "no"));
            Assert.Equal("no", (await ConModelo("K3"))[0].GetProperty("transmision4x4").GetString());
            // K1 would make the truck equal to the car Ford K1 2015. Uniqueness spans cars and
            // trucks, so the change is refused.
            Assert.Equal(406, await Camioneta(HttpMethod.Post, "/Vehiculos/ModificarCamioneta", id, "K1"));
        }

        [Fact]
        public async Task EliminarVehiculoPorIdYRechazaIdInexistente()
        {
            await Auto(HttpMethod.Put, "/Vehiculos/InsertarAuto", 0, "E1");
            var id = await Id("E1");

            Assert.Equal(200, await api.Enviar(HttpMethod.Delete, "/Vehiculos/EliminarVehiculo", new { id }));
            Assert.Empty(await ConModelo("E1"));
            // The second delete of the same id finds nothing and must answer 406.
            Assert.Equal(406, await api.Enviar(HttpMethod.Delete, "/Vehiculos/EliminarVehiculo", new { id }));
        }
    }
}
