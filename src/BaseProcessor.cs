namespace BRARETIA.SmartConnector.RmsCloudExtension
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.Net.Http;
    using BRARETIA.SmartConnector.RmsCloudExtension.APIHelper;
    using BRARETIA.SmartConnector.RmsCloudExtension.APIModels;
    using BRARETIA.SmartConnector.RmsCloudExtension.Models;
    using Mongoose.Common;
    using Mongoose.Common.Attributes;
    using Mongoose.Common.Data;
    using Mongoose.Ews.Server.Data;
    using Mongoose.Process;
    using Newtonsoft.Json;
    using SxL.Common;

    /// <summary>
    /// Class BaseProcessor.
    /// Implements the <see cref="Mongoose.Process.Processor" />.
    /// Implements the <see cref="System.IDisposable" />.
    /// </summary>
    /// <seealso cref="Mongoose.Process.Processor" />
    /// <seealso cref="System.IDisposable" />
    public abstract class BaseProcessor : Processor
    {
        /// <summary>
        /// The rms properties list value key.
        /// </summary>
        protected const string RmsPropertiesListValueKey = "PvRmsPropertiesList";

        /// <summary>
        /// The rms guest users list value key.
        /// </summary>
        protected const string RmsGuestUsersListValueKey = "PvRmsGuestUsersList";

        /// <summary>
        /// The rms API helper.
        /// </summary>
        protected RmsApiHelper rmsApiHelper;

        /// <summary>
        /// The data adapter.
        /// </summary>
        private EwsServerDataAdapter _dataAdapter;

        /// <summary>
        /// Flag: Has Dispose already been called?
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Gets or sets the RmsCloudConnectConfiguration.
        /// </summary>
        /// <value>The RmsCloudConnectConfiguration.</value>
        [Tooltip("Rms Cloud Connect Configuration")]
        public ClientConnectConfig RmsCloudConnectConfiguration { get; set; }

        /// <summary>
        /// The RmsEwsServer.
        /// </summary>
        /// <value>The RmsEwsServer.</value>
        [Required]
        [Tooltip("Name of the EWS Server to create or connect to.")]
        public EwsServerModel RmsEwsServer { get; set; }

        /// <summary>
        /// Export HTTP Client Initialisation.
        /// </summary>
        protected readonly HttpClient client = new HttpClient();

        /// <summary>
        /// Initializes a new instance of the <see cref="BaseProcessor" /> class.
        /// </summary>
        protected BaseProcessor()
        {
            this.RmsEwsServer = new EwsServerModel();
        }

        /// <summary>
        /// Gets or sets the data adapter.
        /// </summary>
        /// <value>The data adapter.</value>
        protected EwsServerDataAdapter DataAdapter
        {
            get
            {
                if (this._dataAdapter != null)
                {
                    return this._dataAdapter;
                }

                try
                {
                    this._dataAdapter = EwsServerDataAdapter.ConnectExisting(this.RmsEwsServer.ServerName, this.RmsEwsServer.Username, this.RmsEwsServer.Password);
                }
                catch (ApplicationException applicationException)
                {
                    Logger.LogError(LogCategory.Processor, applicationException);
                }

                return this._dataAdapter ?? (this._dataAdapter = this.CreateEwsServer());
            }

            set => this._dataAdapter = value;
        }

        /// <summary>
        /// Gets a value indicating whether is Connected.
        /// </summary>
        /// <value><c>true</c> if is Connected; otherwise, <c>false</c>.</value>
        protected bool IsConnected => this.DataAdapter != null;

        /// <summary>
        /// Creates the EWS server.
        /// </summary>
        /// <returns>A new instance of <see cref="EwsServerDataAdapter" />.</returns>
        protected virtual EwsServerDataAdapter CreateEwsServer()
        {
            try
            {
                return EwsServerDataAdapter.ConnectNew(this.RmsEwsServer.ServerName, this.RmsEwsServer.EwsAddress, this.RmsEwsServer.Realm, this.RmsEwsServer.Username, this.RmsEwsServer.Password, allowAnonymousDownloads: true, serverIsUnknownAndMustBeDefined: false, "BRARETIA.SmartConnector.RmsCloudExtension.dll", "BRARETIA.SmartConnector.RmsCloudExtension.RmsEwsServiceHost");
            }
            catch (Exception)
            {
                return EwsServerDataAdapter.ConnectExisting(this.RmsEwsServer.ServerName, this.RmsEwsServer.Username, this.RmsEwsServer.Password);
            }
        }

        /// <summary>
        /// Creates the cannot connect prompt.
        /// </summary>
        /// <returns>A new instance of <see cref="Prompt" />.</returns>
        protected Prompt CreateCannotConnectPrompt()
        {
            return new Prompt { Message = "Failed to connect to a valid EwsServerDataAdapter.", Severity = PromptSeverity.MayNotContinue };
        }

        /// <summary>
        /// Sets up the RMS API helper.
        /// </summary>
        protected void DoInitialSetup()
        {
            var clientConnectCredential = new ClientConnectCredential()
            {
                ClientId = this.RmsCloudConnectConfiguration.ClientId,
                ClientPassword = this.RmsCloudConnectConfiguration.ClientPassword,
                UseTrainingDatebase = this.RmsCloudConnectConfiguration.UseTrainingDatebase,
            };

            var rmsApiConfigOptions = new RmsApiConfigOptions()
            {
                ClientConnectCredential = clientConnectCredential,
                RMSApiBaseUrl = this.RmsCloudConnectConfiguration.RMSApiBaseUrl,
            };

            this.rmsApiHelper = new RmsApiHelper(rmsApiConfigOptions, this.client);
        }

        /// <summary>
        /// Saves the Pvalues.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="processorValueKey">The processor value key.</param>
        protected void SavePvalues(dynamic item, string processorValueKey)
        {
            try
            {
                var processorValue = JsonConvert.SerializeObject(item);

                Logger.LogDebug(LogCategory.Processor, processorValue);

                var pValue = this.FindOrCreateProcessorValue(processorValueKey, "RMS Update Processor");

                pValue.Value = processorValue;
                pValue.IsReadOnly = true;

                this.ProcessorValueSource.Save();
            }
            catch (Exception e)
            {
                Logger.LogError(LogCategory.Processor, $"Error with saving the processor key {processorValueKey} :: {e}");
            }
        }

        /// <summary>
        /// Finds the or create processor value with the specified key.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="group">The group.</param>
        /// <param name="aggregate">The aggregate.</param>
        /// <returns>A processor value.</returns>
        protected ProcessorValue FindOrCreateProcessorValue(string key, string group = null, string aggregate = null)
        {
            var pValue = this.ProcessorValueSource.Items.FirstOrDefault(x => x.Key == key && (group == null || x.Group == group) && (aggregate == null || x.Aggregate == aggregate));

            if (pValue == null)
            {
                pValue = new ProcessorValue
                {
                    Key = key,
                    Group = group,
                    Aggregate = aggregate,
                };

                this.ProcessorValueSource.Add(pValue);
                this.ProcessorValueSource.Save();
            }

            return pValue;
        }

        /// <summary>
        /// Dispose method.
        /// </summary>
        /// <param name="disposing">Disposing flag.</param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (this._disposed)
            {
                return;
            }

            this._dataAdapter?.Dispose();
            this.client.Dispose();

            this._disposed = true;
        }
    }
}
