// Stand-in for the All Clear System backend (SOAP web services); filled by issue 3.
var app = WebApplication.CreateBuilder(args).Build();
app.Run();
