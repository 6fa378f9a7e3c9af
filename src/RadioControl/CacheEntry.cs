/*
 * Holds a named record with creation and expiry times, an optional description and a property
 * table created on first use; internal fields are exposed through read-only getters.
 */
using System;
using System.Collections;
namespace RadioControl
{
	class CacheEntry
	{
		internal string DescriptionText = null;
		internal DateTime CreatedAt;
		internal DateTime ExpiresAt;
		internal string NameValue;
		/// <summary>
		/// Stays null until Properties is first read, so entries without properties allocate no
		/// table.
		/// </summary>
		internal Hashtable PropertyBag = null;
		internal CacheEntry (string name, DateTime createdAt, DateTime expiresAt)
		{
			this.NameValue = name;
			this.CreatedAt = createdAt;
			this.ExpiresAt = expiresAt;
		}
		public string Description {
			get{return DescriptionText;}
		}
		public DateTime Created {
			get{return CreatedAt;}
		}
		public DateTime Expires {
			get{return ExpiresAt;}
		}
		public string Name {
			get{return NameValue;}
		}
		public IDictionary Properties {
			get{
				if (PropertyBag == null)
					PropertyBag = new Hashtable();
				return PropertyBag;
			}
		}
		internal bool HasProperties {
			get {
				// Reads the field, not Properties, so checking does not create an empty table.
				if (PropertyBag != null)
					return PropertyBag.Count > 0;
				return false;
			}
		}
	}
}
