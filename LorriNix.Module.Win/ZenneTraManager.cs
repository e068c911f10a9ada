namespace LorriNix.Module.Win
{
    public class ZenneTraManager
    {
        #region Singleton

        /// <summary>
        /// Internal so code outside this assembly must go through Instance.
        /// </summary>
        internal ZenneTraManager()
        {
        }

        static object syncRoot = new object();
        private static ZenneTraManager instance;

        #endregion

        /// <summary>
        /// A start argument containing this code clears the stored licence keys before the check.
        /// </summary>
        public const string NEW_CODE = "NEW_CODE";

        /// <summary>
        /// Shared by all callers of Instance; this class does not validate it or keep it between
        /// runs.
        /// </summary>
        public int LicenseUserCount
        {
            get;
            set;
        }

        public static ZenneTraManager Instance
        {
            get
            {
                // The lock keeps two threads from each creating an instance on first access.
                lock (syncRoot)
                {
                    if (instance == null)
                        instance = new ZenneTraManager();
                    return instance;
                }
            }
        }
    }
}
