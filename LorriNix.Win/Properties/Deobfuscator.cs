/*
 * Returns text stored in encoded form in an embedded resource and caches each result by key.
 * ResourceTextReader and ResourceTextDecoder follow the same steps, each with its own resource
 * name, masks and cache. Each masks the key and returns a cached string if one exists. Otherwise
 * it reads the whole resource, computes the start from Start and the calling assembly's public key
 * token, and unmasks the length. It then XORs that slice with bytes from a Random seeded by the
 * masked key and decodes the result as UTF-16.
 */
using System;
using System.Reflection;
using System.IO;
using System.Collections.Generic;
using System.Text;
namespace LorriNix.Win.Properties {
    static class ResourceTextReader {
        /// <summary>
        /// Created on the first miss and keyed by the masked key, so repeated calls with the same
        /// Key skip the resource read.
        /// </summary>
        static private Dictionary<int, string> decodedStrings;
        /// <summary>
        /// Synchronized takes a lock for the whole method, so concurrent callers cannot add to the
        /// dictionary at the same time.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        internal static string GetResourceText(int Key, int Start, int Lenght) {
            int Key_ = Key ^ 393429350;
            if (decodedStrings!=null && decodedStrings.ContainsKey(Key_)){
                return decodedStrings[Key_];
            }
            byte[] buffer;
			Assembly assembly = Assembly.GetExecutingAssembly();
			using (Stream source = assembly.GetManifestResourceStream("e0a18905a3b74f218ba620f34966fed5"))
			{
				buffer = new byte[source.Length];
				source.Read(buffer, 0, Convert.ToInt32(source.Length));
			}
			int p = Start;
			// The start offset depends on the assembly calling this method, so the same arguments
			// from assemblies with different public key tokens read different bytes.
			Assembly assembly2 = Assembly.GetCallingAssembly();
			byte[] pkt = assembly2.GetName().GetPublicKeyToken();
			if (pkt != null && pkt.Length == 8)
			{
				int n1 = BitConverter.ToInt32(pkt, 0);
				int n2 = BitConverter.ToInt32(pkt, 4);
				p ^= n1 ^ n2;
			}
			else
			{
				p ^= 1822513140;
			}
			int l = Lenght ^ 662054660;
			byte[] tmp = new byte[l];
			int k = 0;
			for (int i = p; i < p + l; i++)
			{
				tmp[k++] = buffer[i];
			}
			byte[] ky = new byte[l];
			// Seeding Random with the masked key makes the same Key always produce the same byte
			// pad.
			Random r = new Random(Key_);
			r.NextBytes(ky);
			for (int i = 0; i < l; i++)
			{
				tmp[i] ^= ky[i];
			}
			// UTF-16 uses two bytes per character, so l bytes give l / 2 characters.
			string res = Encoding.Unicode.GetString(tmp);
			if (decodedStrings == null) 
			{
				decodedStrings = new Dictionary<int, string>();
			}
			decodedStrings.Add(Key_, res);
			return res;
        }
    }
}
namespace LorriNix.Win.Properties { 
    /// <summary>
    /// Same scheme as ResourceTextReader, with its own resource, masks and cache.
    /// </summary>
    static class ResourceTextDecoder{
    	/// <summary>
    	/// This cache is separate from ResourceTextReader's, so the same key used in both classes
    	/// never collides.
    	/// </summary>
    	static private Dictionary<int, string> decodedTexts;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		internal static string DecodeResourceText (int Key, int Start, int Lenght) { 
         	int Key_ = Key ^ 349060661;
			if (decodedTexts!=null && decodedTexts.ContainsKey(Key_)){
					return decodedTexts[Key_];
			}
			byte[] buffer;
			Assembly assembly = Assembly.GetExecutingAssembly();
			using (Stream source = assembly.GetManifestResourceStream("b6cdfc1e6c0c4701bcb08d08004c63ea"))
			{
				buffer = new byte[source.Length];
				source.Read(buffer, 0, Convert.ToInt32(source.Length));
			}
			int p = Start;
			Assembly assembly2 = Assembly.GetCallingAssembly();
			byte[] pkt = assembly2.GetName().GetPublicKeyToken();
			if (pkt != null && pkt.Length == 8)
			{
				int n1 = BitConverter.ToInt32(pkt, 0);
				int n2 = BitConverter.ToInt32(pkt, 4);
				p ^= n1 ^ n2;
			}
			else
			{
				p ^= 1552119651;
			}
			int l = Lenght ^ 1195105464;
			byte[] tmp = new byte[l];
			int k = 0;
			for (int i = p; i < p + l; i++)
			{
				tmp[k++] = buffer[i];
			}
			byte[] ky = new byte[l];
			Random r = new Random(Key_);
			r.NextBytes(ky);
			for (int i = 0; i < l; i++)
			{
				tmp[i] ^= ky[i];
			}
			string res = Encoding.Unicode.GetString(tmp);
			if (decodedTexts == null) 
			{
				decodedTexts = new Dictionary<int, string>();
			}
			decodedTexts.Add(Key_, res);
			return res;
		}
	}
}
