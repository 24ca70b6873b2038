// Stand-in for the phone's isolated storage: the app's storage folder on this machine, where its
// settings file and its database lie. It is "isostore" in the current folder unless set otherwise.
using System;
using System.IO;

namespace PhoneStandIn
{
    public static class PhoneStorage
    {
        public static string Folder { get; set; } = Path.Combine(Environment.CurrentDirectory, "isostore");

        /// <summary>
        /// The file of a storage path such as "isostore:/FitnessDB.sdf".
        /// </summary>
        internal static string PathOf(string storagePath)
        {
            if (storagePath.StartsWith("isostore:", StringComparison.Ordinal))
                storagePath = storagePath.Substring(9);
            return Path.Combine(Folder, storagePath.TrimStart('/'));
        }
    }
}
