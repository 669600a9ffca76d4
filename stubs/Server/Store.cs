// Stand-in for the platform's database: the seed data of data/ held in memory, with what the
// program sends kept for later calls. Times in the seed are minutes from the server's start.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BridaLin.Model;
using BridaLin.QueryDTO;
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
            Started = DateTime.Now;
            Users = Load<List<UserInfoModel>>("users.json");
            Sections = Load<List<Section>>("sections.json");
            Configs = Load<List<SystemConfig>>("systemconfig.json");
            CaKeys = Load<List<CaBinding>>("cakeys.json");
            MemberLevels = Load<List<MemberLevel>>("memberlevels.json");
            Opinions = new SynchronizedList<OpinionCollectDto>();
            Logs = new SynchronizedList<LogVM>();
            PaidFees = new SynchronizedList<PlatformFeeModel>();
            MaterialLists = new List<MaterialListVM>();
            ReceivedFiles = new Dictionary<string, byte[]>();
            Attachments = new List<AttachmentVM>();
            Relations = new List<BidderAttachmentRelationVM>();
            SeededUploads uploads = Load<SeededUploads>("uploads.json");
            BidFileKeys = uploads.BidFileKeys;
            OpenLists = uploads.OpenLists;
            PlatformBidFiles = new List<PlatformBidFile>();
        }

        /// <summary>
        /// The system key that bid files are encrypted with (the program's Config.ini holds the same).
        /// </summary>
        public string FileKeyPara
        {
            get { return Configs.First(c => c.KeyValue == "FileKeyPara").Parameter; }
        }

        /// <summary>
        /// The CA keys bound to the seeded users.
        /// </summary>
        public List<CaBinding> CaKeys { get; private set; }

        /// <summary>
        /// The files the bidders sent, by their path on the platform. The lists below hold the
        /// uploads' records; every change to them happens under a lock on the store.
        /// </summary>
        public Dictionary<string, byte[]> ReceivedFiles { get; private set; }

        public List<AttachmentVM> Attachments { get; private set; }

        public List<BidderAttachmentRelationVM> Relations { get; private set; }

        public List<BidFileKeysVM> BidFileKeys { get; private set; }

        public List<PlatformBidFile> PlatformBidFiles { get; private set; }

        /// <summary>
        /// The opening: the bidders signed in, the opening-list values read from the decrypted
        /// uploads and the results the bidders confirmed.
        /// </summary>
        public List<BidFileKeysDto> Signins { get; private set; } = new List<BidFileKeysDto>();

        public List<DecryptedOpenList> OpenLists { get; private set; }

        public List<BidderSigninOpenDataVM> ConfirmedResults { get; private set; } = new List<BidderSigninOpenDataVM>();

        public DateTime Started { get; private set; }

        public List<UserInfoModel> Users { get; private set; }

        public List<Section> Sections { get; private set; }

        public List<MemberLevel> MemberLevels { get; private set; }

        /// <summary>
        /// The opinions bidders sent through the feedback form.
        /// </summary>
        public SynchronizedList<OpinionCollectDto> Opinions { get; private set; }

        public List<SystemConfig> Configs { get; private set; }

        public SynchronizedList<LogVM> Logs { get; private set; }

        public SynchronizedList<PlatformFeeModel> PaidFees { get; private set; }

        /// <summary>
        /// The material lists the bidders sent (IMaterialListBLL).
        /// </summary>
        public List<MaterialListVM> MaterialLists { get; private set; }

        public string DataFile(string name)
        {
            return Path.Combine(dataDir, name);
        }

        public Section Section(string bidSectionID)
        {
            return Sections.FirstOrDefault(s => s.BidSectionID == bidSectionID);
        }

        /// <summary>
        /// The time a seed gives in minutes from the server's start; null where the seed sets none.
        /// </summary>
        public DateTime? At(int? minutes)
        {
            return minutes.HasValue ? Started.AddMinutes(minutes.Value) : (DateTime?)null;
        }

        public string Text(int? minutes, string format)
        {
            return minutes.HasValue ? At(minutes).Value.ToString(format) : null;
        }

        private T Load<T>(string name)
        {
            return JsonConvert.DeserializeObject<T>(File.ReadAllText(DataFile(name)));
        }
    }

    /// <summary>
    /// A bid section of a tender project, with the companies that applied for it.
    /// </summary>
    public class Section
    {
        public string BidSectionID { get; set; }
        public string BidSectionNum { get; set; }
        public string BidSectionName { get; set; }
        public string TendProjectId { get; set; }
        public string TendProjectNo { get; set; }
        public string TendProjectName { get; set; }
        public string AgencyId { get; set; }
        public string TenderName { get; set; }
        public string OpenAddress { get; set; }
        public int? OpenMinutes { get; set; }
        public int OpenDecipheringTime { get; set; }
        public int? SubmitEndMinutes { get; set; }
        public string IsPrePart { get; set; }
        public int IsSecondBid { get; set; }
        public int IsUseCA { get; set; }
        public string NewTenderFileChangeId { get; set; }
        public string TenderKey { get; set; }
        public string TenderGuid { get; set; }
        public string VersionNum { get; set; }
        public bool HasPackage { get; set; }
        public List<string> Companies { get; set; }
    }

    public class DecryptedOpenList
    {
        public string SectionSourceID { get; set; }
        public string BidderID { get; set; }
        public string FileTitle { get; set; }
        public List<OpenListResultVM> Values { get; set; }
    }

    /// <summary>
    /// Other bidders' uploads as the seed holds them: their file keys and the opening-list values
    /// of their decrypted files.
    /// </summary>
    public class SeededUploads
    {
        public List<BidFileKeysVM> BidFileKeys { get; set; }
        public List<DecryptedOpenList> OpenLists { get; set; }
    }

    public class CaBinding
    {
        public string CaKey { get; set; }
        public string UserId { get; set; }
        public int Status { get; set; }
    }

    /// <summary>
    /// A bid file as the platform registered it (AddBidFile), until it is withdrawn.
    /// </summary>
    public class PlatformBidFile
    {
        public string BidSectionID { get; set; }
        public string CompanyId { get; set; }
        public string AttID { get; set; }
        public bool Reverted { get; set; }
    }

    public class SystemConfig : SystemConfigDto
    {
        public string Parameter { get; set; }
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
