using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using MelneRio.Agent.Shell;
using MelneRio.Collector;
using MelneRio.Collector.Vcf.Proxy.ChangeSets;
using MelneRio.Collector.Vcf.Proxy.Proxies;
using MelneRio.Collector.Vcf.Proxy.Services;
using Microsoft.Extensions.Logging;

// What the server product does with the COM-visible shell: creates it (which builds the agent host from the settings
// beside the program), starts the host, and stops it when it closes (here: at the end of standard input).
var shell = new AgentShell();
shell.OnAgentConnected += args => Console.WriteLine($"Agent {args.AgentId} connected from \"{args.Hostname}\"");
shell.Start();
Console.WriteLine($"Agent host started. Master agent ID: {shell.GetMasterId()}");
var pulling = new HashSet<Guid>();
// Each line is one job of the product, made through one call of the shell:
//   AGENT_ID ENTITY_TYPE UID   the runtime state of a backup server's component, as the product's monitoring asks the
//                              runtime service controller (ENTITY_TYPE: a MelneRio.Enums.EntityType number)
//   agents                     the agents and their states
//   hold AGENT_ID, resume AGENT_ID
//   tasks                      the agent tasks;  logs AGENT_ID: the session logs of the agent's latest task
//   wmi AGENT_ID HOST [USER PASSWORD]   deploys the WMI task on the agent's data collection service (021) through
//                              the collector proxy (055) for the host and the user (else the service's own), runs it
//                              and prints its collections' states and the records that come back
//   collect AGENT_ID FOLDER [db]        the agent's logs (and its databases) into FOLDER/AGENT_ID.zip
string line;
while ((line = Console.ReadLine()) != null)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0)
        continue;
    var agent = words.Length > 1 && Guid.TryParse(words[1], out var id) ? id : Guid.Empty;
    try
    {
        switch (words[0])
        {
            case "agents":
                var states = shell.GetAgentStates();
                Console.WriteLine($"{states.Length} agents");
                foreach (var state in states)
                    Console.WriteLine($"Agent {state.AgentId} {state.Version}: status {state.Status} ({state.StatusInfo}), work mode {state.WorkMode}, " +
                        $"data collection satellite {state.DataCollectionSatelliteStatus}, runtime service satellite {state.VbrRsSatelliteStatus}");
                break;
            case "hold":
                shell.PutAgentOnHold(agent);
                Console.WriteLine($"Agent {agent} put on hold");
                break;
            case "resume":
                shell.ResumeAgent(agent);
                Console.WriteLine($"Agent {agent} resumed");
                break;
            case "tasks":
                var tasks = shell.GetAgentTasks();
                Console.WriteLine($"{tasks.Length} agent tasks");
                foreach (var task in tasks)
                    Console.WriteLine($"Task {task.TaskId} of agent {task.AgentId} on \"{task.AgentHostName}\": type {task.Type}, status {task.Status}, {task.CreationTime:O} {task.Error}");
                break;
            case "logs":
                var logs = shell.GetAgentTaskSessionLogs(agent);
                Console.WriteLine($"{logs.Length} session logs of agent {agent}'s latest task");
                foreach (var log in logs)
                    Console.WriteLine($"{log.LogDateTime:O} {log.Details}");
                break;
            case "collect":
                var zip = Path.Combine(words[2], $"{agent}.zip");
                Directory.CreateDirectory(words[2]);
                shell.CollectAgentLogs(agent, zip, DateTime.Today.AddDays(-1), words.ElementAtOrDefault(3) == "db");
                using (var archive = ZipFile.OpenRead(zip))
                    Console.WriteLine($"Logs of agent {agent} in {zip}: {string.Join(", ", archive.Entries.Select(e => e.FullName))}");
                break;
            case "wmi":
                // The collector proxy's parts, as the product's collector builds an agent's pools and record handlers.
                var vcf = (ICollectorVcfProxy)shell.GetCollectorVcfProxy();
                var logger = vcf.LoggerFactory.CreateLogger("ShellExample");
                var host = new HostPoolProxy(vcf.ProxyProvider, agent).CreateDefault(words[2]);
                var users = new UserPoolProxy(vcf.ProxyProvider, agent);
                var user = words.Length > 4 ? users.Create(words[3], words[4]) : users.GetOrCreateCurrent();
                var wmi = new TaskPoolProxy(vcf.ProxyProvider, vcf.ProxyStubCache,
                    new ProxiedObjectLifeTimeService(vcf.ProxyProvider, vcf.LoggerFactory.CreateLogger<ProxiedObjectLifeTimeService>(), agent),
                    logger, agent, vcf.ThreadWorkerPool, vcf.ResultNotificationQueue, vcf.NotificationsLogger, vcf.CompositionFlushQueue)
                    .Deploy("Task.WMI.Inventory", host.Id, user.Id, ETaskFeature.None);
                foreach (ICollection collection in wmi)
                {
                    collection.StateChanged += (_, state, description) => Console.WriteLine($"{collection.Name} {state} {description?.Description}");
                    collection.RecordAdded += (_, record) => Console.WriteLine($"{collection.Name} record: " +
                        string.Join(", ", record.Cast<IField>().Select(field => $"{field.Name}={field.Value}")));
                }
                if (pulling.Add(agent))
                {
                    vcf.ResultNotificationQueue.RegisterAgent(agent);
                    new RecordHandlerService(vcf.NotificationQueue, vcf.RecordMessageNotificationRepository, vcf.ProxyProvider,
                        vcf.RecordHandlerConcurrencyLimiter, agent, vcf.LoggerFactory.CreateLogger<RecordHandlerService>(),
                        vcf.NotificationsLogger, vcf.CollectorProxyNotifier, vcf.AgentsStates).StartWorkflow();
                    _ = new RecordNotificationHandlerService(vcf.ResultNotificationQueue, vcf.ProxyProvider,
                        vcf.RecordNotificationHandlerConcurrencyLimiter, agent, vcf.LoggerFactory.CreateLogger<RecordNotificationHandlerService>());
                }
                wmi.Run(null);
                Console.WriteLine($"Task {wmi.Name} {wmi.Id} for host {host.Name} and user {user.Name}: {wmi.State}");
                break;
            default:
                Console.WriteLine("Runtime state: " + shell.GetVbrRuntimeServiceController()
                    .GetRuntimeServiceState(Guid.Parse(words[0]), int.Parse(words[1]), Guid.Parse(words[2])));
                break;
        }
    }
    catch (Exception e)
    {
        Console.WriteLine($"{words[0]} failed: {e.Message}");
    }
}
shell.Stop();
Console.WriteLine("Agent host stopped");
// The caller's process ends here with the threads in it, the collector proxy's worker threads (055) among them.
Environment.Exit(0);
