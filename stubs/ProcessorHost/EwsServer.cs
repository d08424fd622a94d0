// Stand-in for the host's EWS server (Mongoose.Ews.Server.*): servers and their items are kept in memory
// for the life of the process, and starting a server opens the service host it names. No SOAP is served.
namespace Mongoose.Ews.Server.Data.Shared
{
    /// <summary>
    /// A folder on an EWS server.
    /// </summary>
    public class EwsContainerItem
    {
        public string AlternateId { get; set; }

        public string Name { get; set; }

        public EwsContainerItem Parent { get; set; }
    }

    /// <summary>
    /// A value on an EWS server.
    /// </summary>
    public class EwsValueItem
    {
        public string AlternateId { get; set; }

        public string Name { get; set; }

        public EwsContainerItem Parent { get; set; }

        public object Value { get; set; }
    }
}

namespace Mongoose.Ews.Server.Data
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using global::Ews.Common;
    using Mongoose.Common.DataTypes.Ews;
    using Mongoose.Ews.Server.Data.Shared;

    /// <summary>
    /// An EWS server's configuration, state and items.
    /// </summary>
    public class EwsServer
    {
        public string Name { get; set; }

        public string Address { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        public string ServiceHostAssembly { get; set; }

        public string ServiceHostType { get; set; }

        public bool IsRunning { get; set; }

        public EwsServiceHost ServiceHost { get; set; }

        public EwsServerMethods SupportedMethods { get; set; }

        public List<EwsContainerItem> ContainerItems { get; } = new List<EwsContainerItem>();

        public List<EwsValueItem> ValueItems { get; } = new List<EwsValueItem>();
    }

    /// <summary>
    /// A connection to one EWS server.
    /// </summary>
    public class EwsServerDataAdapter : IDisposable
    {
        private static readonly Dictionary<string, EwsServer> Servers = new Dictionary<string, EwsServer>();

        private EwsServerDataAdapter(EwsServer server)
        {
            this.Server = server;
        }

        public EwsServer Server { get; }

        public IEnumerable<EwsContainerItem> ContainerItems => this.Server.ContainerItems;

        public IEnumerable<EwsValueItem> ValueItems => this.Server.ValueItems;

        /// <summary>
        /// Connects to a server that exists, with its credentials.
        /// </summary>
        public static EwsServerDataAdapter ConnectExisting(string serverName, string username, string password)
        {
            lock (Servers)
            {
                if (!Servers.TryGetValue(serverName ?? string.Empty, out var server))
                {
                    throw new ApplicationException($"There is no EWS server named '{serverName}'.");
                }

                if (server.Username != username || server.Password != password)
                {
                    throw new ApplicationException($"Wrong credentials for the EWS server '{serverName}'.");
                }

                return new EwsServerDataAdapter(server);
            }
        }

        /// <summary>
        /// Defines a new server, whose service host is the type named.
        /// </summary>
        public static EwsServerDataAdapter ConnectNew(string serverName, string address, string realm, string username, string password, bool allowAnonymousDownloads, bool serverIsUnknownAndMustBeDefined, string serviceHostAssembly, string serviceHostType)
        {
            lock (Servers)
            {
                if (Servers.ContainsKey(serverName ?? string.Empty))
                {
                    throw new ApplicationException($"An EWS server named '{serverName}' exists already.");
                }

                var server = new EwsServer { Name = serverName, Address = address, Username = username, Password = password, ServiceHostAssembly = serviceHostAssembly, ServiceHostType = serviceHostType };
                Servers.Add(serverName ?? string.Empty, server);
                return new EwsServerDataAdapter(server);
            }
        }

        /// <summary>
        /// Starts the server: creates and opens its service host.
        /// </summary>
        public void StartServer()
        {
            var assembly = Assembly.Load(Path.GetFileNameWithoutExtension(this.Server.ServiceHostAssembly));
            var host = (EwsServiceHost)Activator.CreateInstance(assembly.GetType(this.Server.ServiceHostType, true), this.Server);
            host.Open();
            this.Server.ServiceHost = host;
            this.Server.IsRunning = true;
        }

        public void ModifyServerSupportedMethods(EwsServerMethods methods)
        {
            this.Server.SupportedMethods = methods;
        }

        public EwsContainerItem AddContainerItem(string alternateId, string name, string description, EwsContainerTypeEnum type, EwsContainerItem parent)
        {
            var item = new EwsContainerItem { AlternateId = alternateId, Name = name, Parent = parent };
            this.Server.ContainerItems.Add(item);
            return item;
        }

        public EwsValueItem AddValueItem(string alternateId, string name, string description, EwsValueTypeEnum type, EwsValueWriteableEnum writeable, EwsValueForceableEnum forceable, EwsValueStateEnum state, string unit, EwsContainerItem parent, object extra)
        {
            var item = new EwsValueItem { AlternateId = alternateId, Name = name, Parent = parent };
            this.Server.ValueItems.Add(item);
            return item;
        }

        public EwsValueItem ModifyValueItemValue(EwsValueItem valueItem, object value)
        {
            valueItem.Value = value;
            return valueItem;
        }

        public void DeleteValueItem(EwsValueItem valueItem)
        {
            this.Server.ValueItems.Remove(valueItem);
        }

        /// <summary>
        /// Closes the connection. The server and its items stay.
        /// </summary>
        public void Dispose()
        {
        }
    }
}

namespace Mongoose.Ews.Server
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using Mongoose.Common;
    using Mongoose.Common.Data.Licensing;
    using Mongoose.Ews.Server.Data;
    using SxL.Common;

    /// <summary>
    /// The service that answers EWS calls. No SOAP is served by this stand-in.
    /// </summary>
    public class MongooseDataExchange : global::Ews.Server.Contract.IDataExchange
    {
    }

    /// <summary>
    /// Hosts an EWS server's service. There is no licence server here: a host that needs a licence is refused.
    /// </summary>
    public abstract class EwsServiceHost
    {
        protected EwsServiceHost(Type serviceType, EwsServer serverConfiguration)
        {
            this.ServerAddress = serverConfiguration.Address;
        }

        public string ServerAddress { get; }

        public bool IsHttps => this.ServerAddress.StartsWith("https:", StringComparison.OrdinalIgnoreCase);

        public virtual bool IsLicensed => true;

        public List<(Type Contract, Binding Binding, string Address)> Endpoints { get; } = new List<(Type Contract, Binding Binding, string Address)>();

        public static Binding CreateBinding(bool isHttps)
        {
            return new BasicHttpBinding(isHttps ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None);
        }

        public virtual IEnumerable<Prompt> ValidateCustomLicenseFeatures(ExtensionLicense license)
        {
            return new List<Prompt>();
        }

        /// <summary>
        /// Opens the host: provisions its endpoints.
        /// </summary>
        public void Open()
        {
            if (this.IsLicensed)
            {
                throw new InvalidOperationException("This service host needs a licence, and there is no licence server to grant one.");
            }

            this.ProvisionEndpoint();
        }

        protected abstract void ProvisionEndpoint();

        protected void AddServiceEndpoint(Type contract, Binding binding, string address)
        {
            this.Endpoints.Add((contract, binding, address));
            Logger.LogInfo(LogCategory.Processor, "Endpoint {0} provisioned at {1} over {2}", contract.FullName, address, binding.Scheme);
        }
    }
}
