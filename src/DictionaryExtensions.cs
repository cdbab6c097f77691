/*
 * Fetches a dictionary entry by key, cast to the caller's type.
 */
using System.Collections.Generic;

namespace MsmsImportExport {
	public static class DictionaryExtensions {
		public static T Get<T>(this IDictionary<string, object> dictionary, string key) {
			// Unboxing needs the exact stored type: a boxed double won't cast to float.
			return (T)dictionary[key];
		}
	}
}
