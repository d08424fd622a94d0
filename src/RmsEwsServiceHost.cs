namespace BRARETIA.SmartConnector.RmsCloudExtension
{
    using System;
    using System.Collections.Generic;
    using Mongoose.Common;
    using Mongoose.Common.Data.Licensing;
    using Mongoose.Ews.Server;
    using Mongoose.Ews.Server.Data;

    /// <summary>
    /// RmsEwsServiceHost.
    /// </summary>
    public class RmsEwsServiceHost : EwsServiceHost
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RmsEwsServiceHost"/> class.
        /// </summary>
        /// <param name="serverConfiguration">The serverConfiguration.</param>
        public RmsEwsServiceHost(EwsServer serverConfiguration)
            : base(typeof(MongooseDataExchange), serverConfiguration)
        {
        }

        /// <summary>
        /// Gets a value indicating whether is Licensed.
        /// </summary>
        public override bool IsLicensed => false;

        /// <summary>
        /// ValidateCustomLicenseFeatures.
        /// </summary>
        /// <param name="license">The license.</param>
        /// <returns>Prompt.</returns>
        public override IEnumerable<Prompt> ValidateCustomLicenseFeatures(ExtensionLicense license)
        {
            throw new NotImplementedException("Implementing class does not support licensing");
        }

        /// <summary>
        /// Provisions the service endpoint.
        /// </summary>
        protected override void ProvisionEndpoint()
        {
            this.AddServiceEndpoint(typeof(Ews.Server.Contract.IDataExchange), EwsServiceHost.CreateBinding(this.IsHttps), this.ServerAddress);
        }
    }
}
