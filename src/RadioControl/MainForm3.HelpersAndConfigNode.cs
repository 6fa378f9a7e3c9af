/*
 * Helpers for the main form and a small XML configuration tree. InvokeHelper checks whether the
 * owner's instrument is ready and sends a fixed series of device commands, logging either success
 * or the exception message. RowSelectors reads one string column from a DataRow. ConfigNode turns
 * an XmlReader stream into a tree of named nodes with attribute tables, and its typed getters fall
 * back to a caller's default when a value is missing or can't be parsed.
 */
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace RadioControl;

public partial class MainForm3 : Form
{
	/// <summary>
	/// Owner must be set before CanLoad is called, because CanLoad dereferences it with no null
	/// check.
	/// </summary>
	private sealed class InvokeHelper
	{
		public MainForm3 Owner;

		public bool UseSecondary;

		internal bool CanLoad()
		{
			return Owner.instrument.IsReady();
		}

		internal void LoadPages()
		{
			// Runs the steps in a fixed order: scope on, a 100 ms pause, enable, then exactly one
			// output command picked by UseSecondary. Any exception is caught and logged, so the
			// caller never sees a failure.
			try
			{
				string sessionResult = DeviceCommands.WriteScopeOn();
				// Blocks the calling thread for 100 ms between the first and second commands.
				Thread.Sleep(100);
				string enableResult = DeviceCommands.SetEnabled(StringTable.Get(18632));
				if (UseSecondary)
				{
					_ = DeviceCommands.WriteScopeSingleDualOutput(StringTable.Get(76051));
				}
				else
				{
					_ = DeviceCommands.WriteScopeMainSub(StringTable.Get(50676));
				}
				FileLogger.Log(StringTable.Get(282898));
			}
			catch (Exception ex)
			{
				FileLogger.Log(StringTable.Get(282977) + ex.Message);
			}
		}
	}

	[Serializable]
	private sealed class RowSelectors
	{
		public static readonly RowSelectors Instance = new RowSelectors();

		public static Func<DataRow, string> FieldSelector;

		internal string SelectField(DataRow row)
		{
			return row.Field<string>(StringTable.Get(15855));
		}
	}
}
internal class ConfigNode
{
	internal string Name;

	internal ArrayList Children;

	internal Hashtable Attributes;

	internal ConfigNode()
	{
	}

	public override string ToString()
	{
		return Name;
	}

	/// <summary>
	/// Returns false for both a null list and an empty one, and allocates nothing.
	/// </summary>
	internal bool HasChildren
	{
		get
		{
			if (Children != null)
			{
				return Children.Count > 0;
			}
			return false;
		}
	}

	/// <summary>
	/// Creates the list on first access so callers can Add to it, so even reading it allocates.
	/// </summary>
	internal ArrayList ChildCollection
	{
		get
		{
			if (Children == null)
			{
				Children = new ArrayList();
			}
			return Children;
		}
	}

	/// <summary>
	/// Returns null when there are no children or when the first item isn't a ConfigNode.
	/// </summary>
	internal ConfigNode FirstChild
	{
		get
		{
			if (Children == null || Children.Count < 1)
			{
				return null;
			}
			return Children[0] as ConfigNode;
		}
	}

	internal ConfigNode LastChild
	{
		get
		{
			if (Children == null || Children.Count < 1)
			{
				return null;
			}
			return Children[Children.Count - 1] as ConfigNode;
		}
	}

	internal Hashtable AttributeMap
	{
		get
		{
			if (Attributes == null)
			{
				Attributes = new Hashtable();
			}
			return Attributes;
		}
	}

	/// <summary>
	/// Keeps a stack that starts with a nameless root. Each element is added to the node on top,
	/// and only non-empty elements are pushed, because self-closing ones get no EndElement. For
	/// example, &lt;a&gt;&lt;b/&gt;&lt;/a&gt; gives root→a→b. Text is ignored.
	/// </summary>
	internal static ConfigNode ParseXml(XmlReader reader)
	{
		ArrayList arrayList = new ArrayList();
		arrayList.Add(new ConfigNode());
		while (reader.Read())
		{
			switch (reader.NodeType)
			{
			case XmlNodeType.Element:
			{
				bool isEmptyElement = reader.IsEmptyElement;
				ConfigNode node = new ConfigNode();
				node.Name = reader.Name;
				if (reader.HasAttributes)
				{
					reader.MoveToFirstAttribute();
					// Keys are local names, so two attributes sharing a local name under different
					// prefixes make Add throw, and the exception leaves this method.
					node.AttributeMap.Add(reader.LocalName, reader.Value);
					while (reader.MoveToNextAttribute())
					{
						node.AttributeMap.Add(reader.LocalName, reader.Value);
					}
				}
				(arrayList[arrayList.Count - 1] as ConfigNode).ChildCollection.Add(node);
				if (!isEmptyElement)
				{
					arrayList.Add(node);
				}
				break;
			}
			case XmlNodeType.EndElement:
				arrayList.RemoveAt(arrayList.Count - 1);
				break;
			}
		}
		// Returns the synthetic root, whose Name is null, rather than the document element.
		return arrayList[0] as ConfigNode;
	}

	/// <summary>
	/// Searches direct children only, with an exact case-sensitive name match. It returns an empty
	/// list, not null, when nothing matches.
	/// </summary>
	internal ArrayList FindChildren(string name)
	{
		ArrayList arrayList = new ArrayList();
		if (Children == null)
		{
			return arrayList;
		}
		foreach (ConfigNode item in Children)
		{
			if (item.Name == name)
			{
				arrayList.Add(item);
			}
		}
		return arrayList;
	}

	/// <summary>
	/// Returns the default when the attribute is absent, isn't a string, or fails to parse.
	/// Invariant culture means a value like "1.5" parses the same whatever the system culture is.
	/// </summary>
	internal int GetValue(string name, int defaultValue)
	{
		int result = defaultValue;
		try
		{
			if (Attributes != null && Attributes[name] is string s)
			{
				result = int.Parse(s, CultureInfo.InvariantCulture.NumberFormat);
			}
		}
		catch
		{
		}
		return result;
	}

	internal long GetValue(string name, long defaultValue)
	{
		long result = defaultValue;
		try
		{
			if (Attributes != null && Attributes[name] is string s)
			{
				result = long.Parse(s, NumberStyles.Integer, CultureInfo.InvariantCulture.NumberFormat);
			}
		}
		catch
		{
		}
		return result;
	}

	internal float GetValue(string name, float defaultValue)
	{
		float result = defaultValue;
		try
		{
			if (Attributes != null && Attributes[name] is string s)
			{
				result = float.Parse(s, CultureInfo.InvariantCulture.NumberFormat);
			}
		}
		catch
		{
		}
		return result;
	}

	/// <summary>
	/// Reads the value as a tick count, so "0" gives DateTime.MinValue. Ticks out of range throw
	/// and fall back to the default.
	/// </summary>
	internal DateTime GetValue(string name, DateTime defaultValue)
	{
		DateTime result = defaultValue;
		try
		{
			if (Attributes != null && Attributes[name] is string s)
			{
				long ticks = long.Parse(s, NumberStyles.Integer, CultureInfo.InvariantCulture.NumberFormat);
				result = new DateTime(ticks);
			}
		}
		catch
		{
		}
		return result;
	}

	internal bool GetValue(string name, bool defaultValue)
	{
		bool result = defaultValue;
		try
		{
			if (Attributes != null && Attributes[name] is string s)
			{
				// bool.Parse accepts "true" or "False" in any case, but "1" falls back to the
				// default.
				result = bool.Parse(s);
			}
		}
		catch
		{
		}
		return result;
	}

	internal string GetValue(string name, string defaultValue)
	{
		string result = defaultValue;
		try
		{
			if (Attributes != null && Attributes[name] is string s)
			{
				result = s;
			}
		}
		catch
		{
		}
		return result;
	}
}
