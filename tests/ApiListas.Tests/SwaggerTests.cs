/*
 * Checks, with a single client, that the OpenAPI document carries the API title and the XML
 * summary of a controller action, and that the root path serves the Swagger UI page. It also
 * checks that a GET to /Personas with a foreign Origin header comes back with
 * Access-Control-Allow-Origin set to *, which allows any origin.
 */
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Xunit;

namespace ApiListas.Tests
{
    public class SwaggerTests : IClassFixture<Api>
    {
        private readonly Api api;

        public SwaggerTests(Api api)
        {
            this.api = api;
        }

        [Fact]
        public async Task DocumentoConSummariesUiEnLaRaizYCorsAbierto()
        {
            var cliente = api.CreateClient();
            var documento = await cliente.GetStringAsync("/swagger/v1/swagger.json");
            Assert.Contains("\"title\": \"ApiListasT4\"", documento);
            Assert.Contains("Elimina una persona de la lista de personas.", documento);
            Assert.Contains("Swagger UI", await cliente.GetStringAsync("/"));

            // UseCors va despues de UseSwagger, asi que la cabecera llega en los endpoints.
            var pedido = new HttpRequestMessage(HttpMethod.Get, "/Personas");
            pedido.Headers.Add("Origin", "http://otro.example");
            var respuesta = await cliente.SendAsync(pedido);
            Assert.Equal("*", respuesta.Headers.GetValues("Access-Control-Allow-Origin").Single());
        }
    }
}
