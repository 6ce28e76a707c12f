using System;
using TELTATRA.Announcer.Runtime.DataRepository.Models;

namespace TELTATRA.Announcer.Runtime.DataRepository.Repositories
{
    /// <summary> Stores the station settings (Connectivity). </summary>
    public class ConnectivityRepository : XmlRepository<Connectivity>
    {
        /// <summary> Raised after each save, by any instance. </summary>
        public static event EventHandler ModelChanged;

        public override void Save(Connectivity model)
        {
            base.Save(model);
            ModelChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
