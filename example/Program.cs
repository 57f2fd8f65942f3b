/*
 * Starts the Blazor WebAssembly client with App mounted at #app and registers the services its
 * pages draw on: an HttpClient aimed at the ApiUrl setting, local storage, toasts, authorization
 * backed by the token provider, and the account and offline-order repositories.
 */
using Blazored.LocalStorage;
using Blazored.Toast;
using Example;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.WebAssembly.Hosting;
using ServiceProxies.Contracts;
using ServiceProxies.Providers;
using ServiceProxies.Services;

var builder = WebAssemblyHostBuilder.CreateDefault(args);
builder.RootComponents.Add<App>("#app");

// If ApiUrl is missing, new Uri gets null and throws when the client is first resolved.
builder.Services.AddScoped(_ => new HttpClient { BaseAddress = new Uri(builder.Configuration["ApiUrl"]!) });
builder.Services.AddBlazoredLocalStorage();
builder.Services.AddBlazoredToast();
builder.Services.AddAuthorizationCore();
builder.Services.AddCascadingAuthenticationState();
builder.Services.AddScoped<AuthenticationStateProvider, ApiAuthenticationStateProvider>();
builder.Services.AddScoped<IAuthenticationRepository, AuthenticationRepository>();
builder.Services.AddScoped<IOrderOfflineRepository, OrderOfflineRepository>();

await builder.Build().RunAsync();
