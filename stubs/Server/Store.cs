// Stand-in for the platform's database: the seed data of data/ held in memory, with what the
// program sends kept for later calls.
using System;
using System.Collections.Generic;
using System.IO;
using BridaLin.Model;
using BridaLin.ViewModel;
using Newtonsoft.Json;

namespace BidMaker.Server
{
    public class Store
    {
        private readonly string dataDir;

        public Store(string dataDir)
        {
            this.dataDir = dataDir;
            Users = Load<List<UserInfoModel>>("users.json");
            Logs = new SynchronizedList<LogVM>();
        }

        public List<UserInfoModel> Users { get; private set; }

        public SynchronizedList<LogVM> Logs { get; private set; }

        public string DataFile(string name)
        {
            return Path.Combine(dataDir, name);
        }

        private T Load<T>(string name)
        {
            return JsonConvert.DeserializeObject<T>(File.ReadAllText(DataFile(name)));
        }
    }

    public class SynchronizedList<T> : List<T>
    {
        public new void Add(T item)
        {
            lock (this)
            {
                base.Add(item);
            }
        }
    }
}
