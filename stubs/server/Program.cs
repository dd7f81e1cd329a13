// Stands in for the All Clear System backend (its SOAP web services): serves
// /Gateway_WebService/service.asmx and /Tracking_webservice/servicetest.asmx over one in-memory state,
// seeded from a data file: --data PATH, else data.json beside Server.dll, else ./stubs/server/data.json.
using SoapCore;

var builder = WebApplication.CreateBuilder(args);
builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning).AddFilter("SoapCore", LogLevel.Warning);
builder.WebHost.ConfigureKestrel(k => k.Limits.MaxRequestBodySize = 20 * 1024 * 1024);

var dataPath = builder.Configuration["data"];
if (string.IsNullOrEmpty(dataPath))
    dataPath = new[] { Path.Combine(AppContext.BaseDirectory, "data.json"), Path.Combine("stubs", "server", "data.json") }.FirstOrDefault(File.Exists) ?? "data.json";
var backend = new Backend(dataPath);
Console.WriteLine("Seeded from " + Path.GetFullPath(dataPath));

builder.Services.AddSoapCore();
builder.Services.AddSingleton<IService>(backend);
builder.Services.AddSingleton<IServiceTest>(backend);

var app = builder.Build();
((IApplicationBuilder)app).UseSoapEndpoint<IService>("/Gateway_WebService/service.asmx", new SoapEncoderOptions(), SoapSerializer.XmlSerializer);
((IApplicationBuilder)app).UseSoapEndpoint<IServiceTest>("/Tracking_webservice/servicetest.asmx", new SoapEncoderOptions(), SoapSerializer.XmlSerializer);
app.Run();
