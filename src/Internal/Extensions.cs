using System;
using System.Runtime.InteropServices;

namespace GtkSource.Internal {
	// This class is used to extend functionality to arrays
	static class Extensions {
		/// <summary>
		/// Converts a IntPtr[] to an array of a specific Type.
		/// For example to convert IntPtr to int[]
		/// </summary>
		/// <typeparam name="T">Type which the array of IntPtr will be converted into</typeparam>
		/// <param name="array">The array to convert.</param>
		/// <returns>An array of type T</returns>
		public static T[] MarshalToStructure<T> (this IntPtr[] array) {
			// An empty input yields an empty array.
			T[] returnArray = new T[array.Length];
			for (int i = 0; i < array.Length; i++) {
				// Each pointer is read as one T; if any element marshals to null, the whole
				// conversion throws.
				returnArray[i] = Marshal.PtrToStructure<T> (array[i]) ?? throw new System.Exception ("Cant marshal IntPtr[] because one element is not marshallable");
			}
			return returnArray;
		}
	}
}
