using MelneRio.Collector.Vbm.Models;

namespace MelneRio.Collector.Vbm.CollectorModels
{
    public partial class Host
    {
        /// <summary>
        /// Renaming a host keeps the new name in the collector's database, where tasks read it.
        /// </summary>
        string IHost.Name
        {
            get => Name;
            set
            {
                ArgumentException.ThrowIfNullOrEmpty(value);
                lock (_lock)
                {
                    if (_collector != null)
                    {
                        using var db = new CollectorDbContext(_collector.Config, _collector.Log);
                        var dbHost = db.Hosts.First(h => h.HostId == Id);
                        dbHost.Hostname = value;
                        db.SaveChanges();
                    }
                    _name = value;
                }
            }
        }
    }
}
