using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.OpenApi.Models;
using System;

namespace ApiListas
{
    /// <summary>
    /// Registers services and builds the request pipeline, including the Swagger documentation.
    /// </summary>
    public class Startup
    {
        public IConfiguration Configuration { get; }

        // This method gets called by the runtime. Use this method to add services to the container.
        public void ConfigureServices(IServiceCollection services)
        {
            #region Documentar con Swagger, no modificar
            // The document name "v1" must match the segment in the JSON path passed to
            // SwaggerEndpoint below.
            services.AddSwaggerGen(c =>
            {
                c.SwaggerDoc("v1", new OpenApiInfo
                {
                    Title = "ApiListasT4",
                    Version = "v1",
                    Description = "API para la resolución de la Paper Consigna.",
                    Contact = new OpenApiContact
                    {
                        Name = "Autor Ejemplo",
                        Url = new Uri("https://autor.example/api")
                    }
                });

                //Set the comments path for the Swagger JSON and UI.
                var xmlFile = $"{System.Reflection.Assembly.GetExecutingAssembly().GetName().Name}.xml";
                // The file is looked up next to the running assembly, so the build must generate
                // XML documentation there for the summaries to appear.
                var xmlPath = System.IO.Path.Combine(AppContext.BaseDirectory, xmlFile);
                c.IncludeXmlComments(xmlPath);
            });
            #endregion // para documentar en swagger.

            // Registers the controllers that MapControllers exposes.
            services.AddControllers();

            // AddCors, CORS es un mecanismo que utiliza cabeceras adicionales HTTP para permitir a un user agent
            // obtener permiso para acceder a recursos seleccionados desde un servidor, en un origen distinto al que pertenece. 
            services.AddCors();
        }

        // This method gets called by the runtime. Use this method to configure the HTTP request pipeline.
        public void Configure(IApplicationBuilder app, IWebHostEnvironment env)
        {
            // Serves the generated JSON at /swagger/v1/swagger.json, the path the UI reads.
            app.UseSwagger();

            #region Documentar con Swagger, no modificar
            app.UseSwaggerUI(c =>
            {
                c.SwaggerEndpoint("/swagger/v1/swagger.json", "ApiListas v1");
                // An empty prefix serves the UI at the site root instead of /swagger.
                c.RoutePrefix = string.Empty; // url base de la api.
            });
            #endregion // para documentar en swagger.

            // Any origin, method and header is accepted, so browser pages from other hosts can
            // call every endpoint.
            app.UseCors(x => x
                .AllowAnyOrigin()
                .AllowAnyMethod()
                .AllowAnyHeader());

            // Permite enrutar los pedidos.
            app.UseRouting();

            // Only attribute-routed controllers are mapped; there is no conventional route.
            app.UseEndpoints(endpoints =>
            {
                endpoints.MapControllers();
            });


        }
    }
}
