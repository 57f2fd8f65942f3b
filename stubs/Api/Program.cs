// A plain stand-in for the backend API, which no one can have here; everything is kept in
// memory only. It signs users in at EndPoint.LoginEndPoint with an unsigned JWT, and under any
// other api/ path it keeps what is POSTed and answers it to GET, for a token it issued.
using ServiceProxies.Models;
using SharedComponent.Static;
using System.Collections.Concurrent;
using System.IdentityModel.Tokens.Jwt;
using System.Net.Http.Headers;
using System.Security.Claims;
using System.Text.Json;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddCors(cors => cors.AddDefaultPolicy(policy => policy
    .WithOrigins(builder.Configuration["ExampleOrigin"] ?? "http://127.0.0.1:5000")
    .AllowAnyHeader()
    .AllowAnyMethod()));
var app = builder.Build();
app.UseCors();

var tokenTerbit = new ConcurrentDictionary<string, bool>();
var simpanan = new ConcurrentDictionary<string, List<JsonElement>>();

bool Diijinkan(HttpRequest request) =>
    AuthenticationHeaderValue.TryParse(request.Headers.Authorization, out var header)
    && header.Scheme.Equals("bearer", StringComparison.OrdinalIgnoreCase)
    && header.Parameter != null
    && tokenTerbit.ContainsKey(header.Parameter);

app.MapPost(EndPoint.LoginEndPoint, (LoginModel user) =>
{
    if (string.IsNullOrEmpty(user.EmailAddress) || string.IsNullOrEmpty(user.Password))
        return Results.Text("Email dan password harus diisi", statusCode: StatusCodes.Status401Unauthorized);

    var token = new JwtSecurityTokenHandler().WriteToken(new JwtSecurityToken(claims: new[]
    {
        new Claim(JwtRegisteredClaimNames.Name, user.EmailAddress),
        new Claim(JwtRegisteredClaimNames.Jti, Guid.NewGuid().ToString())
    }));
    tokenTerbit[token] = true;
    return Results.Json(new { token });
});

app.MapPost("api/{**path}", (string path, JsonElement isi, HttpRequest request) =>
{
    if (!Diijinkan(request))
        return Results.Unauthorized();
    var daftar = simpanan.GetOrAdd(path, _ => new List<JsonElement>());
    lock (daftar)
        daftar.Add(isi);
    return Results.Created($"/api/{path}", isi);
});

app.MapGet("api/{**path}", (string path, HttpRequest request) =>
{
    if (!Diijinkan(request))
        return Results.Unauthorized();
    var daftar = simpanan.GetOrAdd(path, _ => new List<JsonElement>());
    lock (daftar)
        return Results.Json(daftar.ToList());
});

app.Run();
