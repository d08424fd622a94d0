// Does the processor host's part for the occupancy set-up processor: reads its settings, runs it once,
// then prints the prompts, the EWS server's folder tree and the processor values.
namespace OccupancySetup
{
    using System;
    using System.IO;
    using System.Linq;
    using BRARETIA.SmartConnector.RmsCloudExtension;
    using Mongoose.Ews.Server.Data;
    using Mongoose.Ews.Server.Data.Shared;
    using Newtonsoft.Json;

    public static class Program
    {
        public static void Main(string[] args)
        {
            // The settings path is the first argument when one is given, otherwise settings.json
            // in the executable's folder.
            var settingsFile = args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "settings.json");
            using var processor = new RmsOccupancySetUpProcessor();
            // The JSON's fields are copied onto the processor's matching public properties, so
            // this has to run before Execute.
            JsonConvert.PopulateObject(File.ReadAllText(settingsFile), processor);

            // A failed run is only printed, so the tree and the processor values are still shown
            // afterwards.
            try
            {
                foreach (var prompt in processor.Execute())
                {
                    Console.WriteLine($"Prompt ({prompt.Severity}): {prompt.Message}");
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine($"Execute failed: {ex}");
            }

            Console.WriteLine("EWS server tree:");
            var server = processor.RmsEwsServer;
            // ConnectExisting throws when no server has this name or the credentials differ, and
            // nothing here catches that.
            using (var adapter = EwsServerDataAdapter.ConnectExisting(server.ServerName, server.Username, server.Password))
            {
                // A null parent selects the top-level items, and depth 1 indents them by two
                // spaces.
                PrintFolder(adapter, null, 1);
            }

            Console.WriteLine("Processor values:");
            foreach (var value in processor.ProcessorValueSource.Items)
            {
                Console.WriteLine($"  {value.Key} = {value.Value}");
            }
        }

        /// <summary>
        /// Prints a folder's values and then its subfolders, recursing into each one with two more
        /// spaces of indent. Children are found by comparing Parent references.
        /// </summary>
        private static void PrintFolder(EwsServerDataAdapter adapter, EwsContainerItem parent, int depth)
        {
            var indent = new string(' ', depth * 2);
            foreach (var value in adapter.ValueItems.Where(v => v.Parent == parent))
            {
                Console.WriteLine($"{indent}{value.Name} = {value.Value}");
            }

            foreach (var folder in adapter.ContainerItems.Where(c => c.Parent == parent))
            {
                Console.WriteLine($"{indent}[{folder.Name}] ({folder.AlternateId})");
                PrintFolder(adapter, folder, depth + 1);
            }
        }
    }
}
