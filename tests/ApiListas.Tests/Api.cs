using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

// Las listas son una por proceso: las pruebas que las tocan no corren en paralelo.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ApiListas.Tests
{
    /// <summary>
    /// Cliente de la API, construida como la arma Program (CreateHostBuilder y Startup).
    /// </summary>
    public class Api : WebApplicationFactory<Program>
    {
        /// <summary>
        /// Envia el cuerpo como JSON y devuelve el code de la respuesta, que es tambien el estado HTTP.
        /// </summary>
        public async Task<int> Enviar(HttpMethod metodo, string ruta, object cuerpo)
        {
            var pedido = new HttpRequestMessage(metodo, ruta)
            {
                Content = new StringContent(JsonSerializer.Serialize(cuerpo), Encoding.UTF8, "application/json")
            };
            var respuesta = await CreateClient().SendAsync(pedido);
            using var json = JsonDocument.Parse(await respuesta.Content.ReadAsStringAsync());
            // Una validacion fallida (400) la responde ASP.NET, con status en lugar de code.
            var code = json.RootElement.TryGetProperty("code", out var c) ? c : json.RootElement.GetProperty("status");
            Assert.Equal((int)respuesta.StatusCode, code.GetInt32());
            return code.GetInt32();
        }

        /// <summary>
        /// Las entradas de la lista (data) que cumplen la condicion.
        /// </summary>
        public async Task<JsonElement[]> Listar(string ruta, System.Func<JsonElement, bool> condicion)
        {
            using var json = JsonDocument.Parse(await CreateClient().GetStringAsync(ruta));
            return json.RootElement.GetProperty("data").EnumerateArray().Where(condicion).Select(e => e.Clone()).ToArray();
        }
    }
}
