/*
 * Two separate helpers. The first is a synchronized decoder: it reads a byte range from an
 * embedded manifest resource, XORs that range with a pseudo-random mask seeded per key, and caches
 * the resulting UTF-16 string. The second is an enumerable wrapper that copies its source into a
 * list before iteration starts, so the walk no longer depends on the source.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;


namespace LorriNix.Module.Utility
{
	internal static class ResourceStringDecoder
	{
		/// <summary>
		/// Created on the first decode and shared by all callers, so it relies on the method-level
		/// lock below.
		/// </summary>
		private static Dictionary<int, string> cache;

		/// <summary>
		/// On a static method this locks on the type, so the cache check, fill and Add run as one
		/// step per caller.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		internal static string DecodeResourceString(int Key, int Start, int Lenght)
		{
			// The transformed key is both the cache slot and the mask seed, so repeating a key
			// returns the stored string.
			int cacheKey = Key ^ 1423909366;
			if (cache != null && cache.ContainsKey(cacheKey))
			{
				return cache[cacheKey];
			}
			System.Reflection.Assembly executingAssembly = System.Reflection.Assembly.GetExecutingAssembly();
			byte[] resourceData;
			using (Stream resourceStream = executingAssembly.GetManifestResourceStream("b89e6fcdfd2e4d728e0f5b6fff18ed35"))
			{
				resourceData = new byte[resourceStream.Length];
				resourceStream.Read(resourceData, 0, Convert.ToInt32(resourceStream.Length));
			}
			// The start offset depends on the calling assembly. An 8-byte public key token has its
			// two 32-bit halves XORed in, and any other token gets a fixed constant.
			int offset = Start;
			System.Reflection.Assembly callingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			byte[] publicKeyToken = callingAssembly.GetName().GetPublicKeyToken();
			if (publicKeyToken != null && publicKeyToken.Length == 8)
			{
				int tokenLow = BitConverter.ToInt32(publicKeyToken, 0);
				int tokenHigh = BitConverter.ToInt32(publicKeyToken, 4);
				offset ^= tokenLow ^ tokenHigh;
			}
			else
			{
				offset ^= 1355483033;
			}
			int length = Lenght ^ 638027523;
			byte[] encoded = new byte[length];
			int target = 0;
			// Copies exactly length bytes from the offset; a range past the resource end throws
			// IndexOutOfRangeException.
			for (int source = offset; source < offset + length; source++)
			{
				encoded[target++] = resourceData[source];
			}
			byte[] mask = new byte[length];
			// A seeded Random gives a repeatable mask for the same key, which undoes the XOR
			// applied to the stored bytes.
			Random maskGenerator = new Random(cacheKey);
			maskGenerator.NextBytes(mask);
			for (int index = 0; index < length; index++)
			{
				encoded[index] ^= mask[index];
			}
			// Encoding.Unicode reads the bytes as UTF-16 little-endian, two bytes per character.
			string result = System.Text.Encoding.Unicode.GetString(encoded);
			if (cache == null)
			{
				cache = new Dictionary<int, string>();
			}
			// Add cannot hit a duplicate here, because the key was just found missing under the
			// same lock.
			cache.Add(cacheKey, result);
			return result;
		}

	}
	/// <summary>
	/// Every GetEnumerator call takes a fresh snapshot of the wrapped sequence.
	/// </summary>
	public class IterIsolate : System.Collections.IEnumerable
	{
		protected System.Collections.IEnumerable enumerable;
		public IterIsolate(
			IEnumerable enumerable)
		{
			this.enumerable = enumerable;
		}

		#region IEnumerable Members
		public IEnumerator GetEnumerator()
		{
			return new IterIsolateEnumerator(enumerable.GetEnumerator());
		}

		#endregion

		#region IterIsolateEnumerator
		/// <summary>
		/// When handed another enumerator of this type, it shares that list instead of draining
		/// again, so nested wrappers copy only once. Otherwise it reads the whole source and then
		/// disposes it if it is IDisposable.
		/// </summary>
		internal class IterIsolateEnumerator : IEnumerator
		{
			protected ArrayList items;
			protected int currentItem;
			internal IterIsolateEnumerator(IEnumerator enumerator)
			{
				IterIsolateEnumerator iterIsolateEnumerator = enumerator as IterIsolateEnumerator;
				if (iterIsolateEnumerator != null)
				{
					items = iterIsolateEnumerator.items;
				}
				else
				{
					items = new ArrayList();
					while (enumerator.MoveNext())
					{
						items.Add(enumerator.Current);
					}
					IDisposable disposable = enumerator as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				currentItem = -1;
			}
			public void Reset()
			{
				currentItem = -1;
			}
			public bool MoveNext()
			{
				currentItem++;
				// With two items, indexes 0 and 1 return true and index 2 returns false.
				if (currentItem == items.Count)
				{
					return false;
				}
				return true;
			}

			public object Current
			{
				get
				{
					return items[currentItem];
				}
			}
		}
		#endregion
	}
}
