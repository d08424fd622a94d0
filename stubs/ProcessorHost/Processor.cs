// Stand-in for the processor host's processor base (Mongoose.Process): runs a processor and keeps its
// values in memory.
namespace Mongoose.Process
{
    using System;
    using System.Collections.Generic;
    using Mongoose.Common;
    using Mongoose.Common.Data;

    /// <summary>
    /// The processor values of one processor, kept in memory for the life of the processor.
    /// </summary>
    public class ProcessorValueSource
    {
        private readonly List<ProcessorValue> _items = new List<ProcessorValue>();

        /// <summary>
        /// Gets the values.
        /// </summary>
        public IEnumerable<ProcessorValue> Items => this._items;

        /// <summary>
        /// Adds a value.
        /// </summary>
        public void Add(ProcessorValue value) => this._items.Add(value);

        /// <summary>
        /// Saves the values. They live in memory here, so there is nothing to write.
        /// </summary>
        public void Save()
        {
        }
    }

    /// <summary>
    /// The base of every processor the host runs.
    /// </summary>
    public abstract class Processor : IDisposable
    {
        /// <summary>
        /// Gets the processor values.
        /// </summary>
        public ProcessorValueSource ProcessorValueSource { get; } = new ProcessorValueSource();

        /// <summary>
        /// Runs the processor, as the host does.
        /// </summary>
        /// <returns>The prompts of the run.</returns>
        public IEnumerable<Prompt> Execute()
        {
            return this.Execute_Subclass();
        }

        /// <summary>
        /// Disposes the processor.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The work of the processor.
        /// </summary>
        /// <returns>The prompts of the run.</returns>
        protected abstract IEnumerable<Prompt> Execute_Subclass();

        /// <summary>
        /// Stops a cancelled run. This stand-in host never cancels a run.
        /// </summary>
        protected void CheckCancellationToken()
        {
        }

        /// <summary>
        /// Dispose method.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
