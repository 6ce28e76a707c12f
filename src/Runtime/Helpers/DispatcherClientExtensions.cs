using System;
using System.ServiceModel;
using TELTATRA.Announcer.Runtime.DataRepository.Models;
using TELTATRA.Announcer.WPF.DispatcherServiceReference;

namespace TELTATRA.Announcer.Runtime.Helpers
{
    /// <summary> Points a dispatcher service client at one configured dispatcher. </summary>
    public static class DispatcherClientExtensions
    {
        /// <summary>
        /// Keeps the configured endpoint but for its host, which becomes the dispatcher's host
        /// address. A secure dispatcher is reached with Windows credentials over transport
        /// security, the domain user being the service's identity.
        /// </summary>
        public static void UpdateClient(this DispatcherServiceClient client, DispatcherItem dispatcher)
        {
            var uri = new UriBuilder(client.Endpoint.Address.Uri) { Host = dispatcher.DispatcherHostAddress }.Uri;

            if (dispatcher.IsSecure)
            {
                var binding = new NetTcpBinding(SecurityMode.Transport);
                binding.Security.Transport.ClientCredentialType = TcpClientCredentialType.Windows;

                client.Endpoint.Binding = binding;
                client.Endpoint.Address = new EndpointAddress(uri, EndpointIdentity.CreateUpnIdentity(dispatcher.DomainUser));
            }
            else
            {
                client.Endpoint.Binding = new NetTcpBinding(SecurityMode.None);
                client.Endpoint.Address = new EndpointAddress(uri);
            }
        }
    }
}
