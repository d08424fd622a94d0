// Stand-in for the processor host's common types (Mongoose.Common.*, Mongoose.Process.Configuration):
// plain data and attributes, called members only.
namespace Mongoose.Common
{
    /// <summary>
    /// How serious a prompt is.
    /// </summary>
    public enum PromptSeverity
    {
        MayNotContinue,
    }

    /// <summary>
    /// A message a processor hands back to the host.
    /// </summary>
    public class Prompt
    {
        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Gets or sets the severity.
        /// </summary>
        public PromptSeverity Severity { get; set; }
    }
}

namespace Mongoose.Common.Attributes
{
    using System;

    /// <summary>
    /// The tooltip the host shows beside a setting.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class TooltipAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TooltipAttribute"/> class.
        /// </summary>
        public TooltipAttribute(string text)
        {
            this.Text = text;
        }

        /// <summary>
        /// Gets the text.
        /// </summary>
        public string Text { get; }
    }
}

namespace Mongoose.Process.Configuration
{
    using System;

    /// <summary>
    /// The name and description the host gives a new processor configuration.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ConfigurationDefaultsAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationDefaultsAttribute"/> class.
        /// </summary>
        public ConfigurationDefaultsAttribute(string name, string description)
        {
            this.Name = name;
            this.Description = description;
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Gets the description.
        /// </summary>
        public string Description { get; }
    }
}

namespace Mongoose.Common.Data
{
    /// <summary>
    /// A value a processor keeps between runs.
    /// </summary>
    public class ProcessorValue
    {
        /// <summary>
        /// Gets or sets the key.
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// Gets or sets the group.
        /// </summary>
        public string Group { get; set; }

        /// <summary>
        /// Gets or sets the aggregate.
        /// </summary>
        public string Aggregate { get; set; }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the value is read only.
        /// </summary>
        public bool IsReadOnly { get; set; }
    }
}

namespace Mongoose.Common.Data.Licensing
{
    /// <summary>
    /// An extension's licence. This stand-in has no licence server, so there is none to hold.
    /// </summary>
    public class ExtensionLicense
    {
    }
}

namespace Mongoose.Common.DataTypes.Ews
{
    /// <summary>
    /// The EWS methods a server offers.
    /// </summary>
    public class EwsServerMethods
    {
        public bool AcknowledgeAlarmEvents { get; set; }

        public bool ForceValues { get; set; }

        public bool GetAlarmEventTypes { get; set; }

        public bool GetAlarmEvents { get; set; }

        public bool GetAlarmHistory { get; set; }

        public bool GetEnums { get; set; }

        public bool GetHierarchicalInformation { get; set; }

        public bool GetUpdatedAlarmEvents { get; set; }

        public bool UnforceValues { get; set; }

        public bool GetContainerItems { get; set; }

        public bool GetHistory { get; set; }

        public bool GetItems { get; set; }

        public bool GetNotification { get; set; }

        public bool GetValues { get; set; }

        public bool GetWebServiceInformation { get; set; }

        public bool Renew { get; set; }

        public bool SetValues { get; set; }

        public bool Subscribe { get; set; }

        public bool Unsubscribe { get; set; }
    }
}
