/*
 * On first render, fetches pending offline consultation orders from the pending-order endpoint
 * and, when the list is non-empty, sets AdaPending and raises AdaPendingChanged so a bound parent
 * learns of them. Each fetch gets its own cancellation token source, which CancelRequest cancels,
 * disposes and drops.
 */
using Microsoft.AspNetCore.Components;
using ServiceProxies.Contracts;
using ServiceProxies.Models;
using System.Threading;

namespace ServiceProxies.Components
{
    public partial class ApakahAdaTransaksiPending
    {
        [Inject] private NavigationManager? _navMan { get; set; }
        [Inject] private IOrderOfflineRepository? _repo { get; set; }
        private CancellationTokenSource? _cancellationTokenSource;
        [Parameter] public bool AdaPending { get; set; }
        [Parameter] public EventCallback<bool> AdaPendingChanged { get; set; }

        [Parameter]
        public bool isShowView { get; set; } = true;

        public IList<OrderKonsultasiOfflineModel>? Model { get; set; }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                // Any earlier fetch is cancelled before a fresh token source is made, so only one
                // request owns _cancellationTokenSource.
                await CancelRequest();
                _cancellationTokenSource = new CancellationTokenSource();
                

                Model = await _repo.Get(SharedComponent.Static.EndPoint.OrderPendingEndPoint,
                    _cancellationTokenSource);

                // A null or empty result leaves AdaPending as it was and fires no callback.
                if (Model != null && Model.Count != 0)
                {
                    AdaPending = true;
                    await AdaPendingChanged.InvokeAsync(AdaPending);
                }
                StateHasChanged();
            }
        }

        private void KeTransaksiPending()
        {
            _navMan.NavigateTo("OrderPending", false, false);
        }

        private async Task CancelAll(Microsoft.AspNetCore.Components.Routing.LocationChangingContext context)
        {
            await CancelRequest();
        }

        private async Task CancelRequest()
        {
            _cancellationTokenSource?.Cancel();
            _cancellationTokenSource?.Dispose();
            // Setting the field to null turns a second call into a no-op instead of touching a
            // disposed source.
            _cancellationTokenSource = null;
        }

        public void Dispose()
        {
            _cancellationTokenSource?.Cancel();
            _cancellationTokenSource?.Dispose();
        }
    }
}
