/*
 * Walks two object graphs in parallel by reflection and returns a text report with one line per
 * difference, or null when none is found. The private Compare dispatches on the runtime type of
 * the first object: string equality, list, dictionary or enumerable comparison, or a pass over
 * public properties that recurses into reference-typed values. Along the way it extends a path
 * string with '.Name' and '[i]'. A comparedObjects list, created once per public call, remembers
 * visited objects so cycles end, and the optional excludes are matched against the path with
 * indices removed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Reflection;
using System.Text;
using CALRAZO.Entity.Helpers;

namespace CALRAZO.Entity.Helpers
{
	public class ObjectCompare
	{
		public static void AreEquals<T>(T o1, T o2)
			where T : class
		{
			// Throws whenever object.Equals is false; the message only tells whether Compare
			// reported differences (non-null) or not.
			if(!object.Equals(o1, o2))
			{
				string s = Compare(o1, o2);
				if(s != null)
				{
					throw new Exception("Result should be null.");
				}
				throw new Exception("Comparer didn't find differences");
			}
		}

		public static string Compare<T>(T obj1, T obj2)
			where T : class
		{
			return Compare(string.Empty, obj1, obj2, null, new List<object>());
		}

		public static string Compare<T>(T obj1, T obj2, string[] excludes)
			where T : class
		{
			return Compare(string.Empty, obj1, obj2, excludes, new List<object>());
		}

		private static string CheckAndReturn(string s)
		{
			// Maps an empty report to null, which callers treat as equal.
			if(string.IsNullOrEmpty(s))
				return null;
			return s;
		}

		private static string Compare<T>(string path, T obj1, T obj2, string[] excludes, List<object> comparedObjects)
			where T : class
		{
			try
			{
				if(obj1 == null && obj2 == null)
					return null;
				else if(obj1 == null && obj2 != null ||
						obj1 != null && obj2 == null)
					return "One of objects is null";
				// Only obj1 is recorded. Meeting the same reference again counts as no difference,
				// which stops cycles such as a parent and a child pointing at each other.
				if(!(obj1 is string) && !obj1.GetType().IsValueType &&
				   comparedObjects.Any(o => object.ReferenceEquals(o, obj1)))
					return null;
				comparedObjects.Add(obj1);
				StringBuilder sb = new StringBuilder();
				if(obj1 is string)
				{
					if(!obj1.Equals(obj2))
						return String.Format("Property <{0}> differs ({1},{2})\n", path, GetStringValue(obj1), GetStringValue(obj2));
					else
						return null;
				}
				if(obj1 is IList)
				{
					IList l1 = obj1 as IList;
					IList l2 = obj2 as IList;
					return CheckAndReturn(CompareList(path, l1, l2, excludes, comparedObjects));
				}
				else if(obj1 is IDictionary)
				{
					// Iterates obj1's keys and looks each one up in obj2; the path is passed on
					// unchanged.
					foreach(var key in (obj1 as IDictionary).Keys)
					{
						sb.Append(Compare(path, (obj1 as IDictionary)[key], (obj2 as IDictionary)[key], excludes, comparedObjects));
					}
					return CheckAndReturn(sb.ToString());
				}
				else if(obj1 is IEnumerable)
				{
					IEnumerable o1 = obj1 as IEnumerable;
					IEnumerable o2 = obj2 as IEnumerable;
					return CheckAndReturn(CompareEnumerable(path, o1, o2, excludes, comparedObjects));
				}
				else
				{
					PropertyInfo[] propsInfo = obj1.GetType().GetProperties();
					foreach(PropertyInfo info in propsInfo)
					{
						// Item is the name C# gives indexers, which need arguments that
						// GetValue(obj, null) does not supply.
						if(info.Name == "Item")
							continue;
						if(info.GetCustomAttributes(typeof(NonComparedAttribute), true).Length > 0)
							continue;
						object v1 = info.GetValue(obj1, null);
						object v2 = info.GetValue(obj2, null);
						if(v1 == null && v2 == null)
							continue;
						if(excludes != null)
						{
							// Exclusions are tested after both getters have run. For example, at
							// path '.Items[0]' the property Name is checked as 'Items.Name'.
							if(excludes.Contains(GetFullNormalizedPath(path, info.Name)))
								continue;
						}
						if(v1 == null && v2 != null ||
							v1 != null && v2 == null)
						{
							// Messages here use the bare property name, not the path.
							sb.AppendFormat("Property <{0}> differs ({1},{2})\n", info.Name, GetStringValue(v1), GetStringValue(v2));
						}
						else if(v1 is DateTime)
						{
							DateTime do1 = (DateTime)v1;
							DateTime do2 = (DateTime)v2;
							sb.Append(CompareDateTime(path + "." + info.Name, do1, do2));
						}
						else if(v1.GetType().IsAnsiClass &&
								!v1.GetType().IsValueType &&
								!(v1 is string))
						{
							// IsAnsiClass holds for ordinary classes, so any non-string reference
							// value is compared recursively; value types and strings fall through
							// to Equals below.
							sb.Append(Compare<object>(path + "." + info.Name, v1, v2, excludes, comparedObjects));
						}
						else if(!v1.Equals(v2))
						{
							sb.AppendFormat("Property <{0}> differs ({1},{2})\n", info.Name, GetStringValue(v1), GetStringValue(v2));
						}
					}
					return CheckAndReturn(sb.ToString());
				}
			}
			catch(Exception e)
			{
				throw e;
			}
		}

		private static string CompareDateTime(string path, DateTime o1, DateTime o2)
		{
			// Both values are brought to local time, with an Unspecified kind taken as already
			// local, and they count as equal when less than one second apart: 10:00:00.400 and
			// 10:00:01.200 differ by 0.8 s and match.
			DateTime o1l = o1.ToLocalTime();
			if(o1.Kind == DateTimeKind.Unspecified)
				o1l = new DateTime(o1.Ticks, DateTimeKind.Local);
			DateTime o2l = o2.ToLocalTime();
			if(o2.Kind == DateTimeKind.Unspecified)
				o2l = new DateTime(o2.Ticks, DateTimeKind.Local);

			bool equal = o1l > o2l ?
				(o1l - o2l) < TimeSpan.FromSeconds(1) :
				(o2l - o1l) < TimeSpan.FromSeconds(1);

			if(!equal)
			{
				return String.Format("Property <{0}> differs ({1},{2})\n", path, GetStringValue(o1), GetStringValue(o2));
			}
			return null;
		}

		private static string CompareEnumerable(string path, IEnumerable o1, IEnumerable o2, string[] excludes,
												List<object> comparedObjects)
		{
			StringBuilder sb = new StringBuilder();
			int counter = 0;
			// Counts both sequences first, so each is enumerated more than once.
			foreach(var o in o1)
			{
				counter++;
			}
			int counter2 = 0;
			foreach(var o in o2)
			{
				counter2++;
			}
			if(counter != counter2)
			{
				return String.Format("{0} - Count of enumerables differs\n", path);
			}

			counter = 0;
			foreach(var o in o1)
			{
				counter2 = 0;
				// For each element of o1, o2 is enumerated again up to the same index to find its
				// partner.
				foreach(var o2Local in o2)
				{
					if(counter == counter2)
					{
						sb.Append(Compare(path, o, o2Local, excludes, comparedObjects));
						break;
					}
					counter2++;
				}
				counter++;
			}
			if(string.IsNullOrEmpty(sb.ToString()))
				return null;

			return sb.ToString();
		}

		private static string CompareList(string path, IList o1, IList o2, string[] excludes, List<object> comparedObjects)
		{
			if(o1.Count != o2.Count)
			{
				return String.Format("{0} - Count of colection differs\n", path);
			}

			// Stops at the first differing element and returns only its report.
			for(int i = 0; i < o1.Count; i++)
			{
				string s = Compare(path + "[" + i + "]", o1[i], o2[i], excludes, comparedObjects);
				if(s != null)
					return s;
			}
			return null;
		}

		private static string GetFullNormalizedPath(string path, string propertyName)
		{
			if(path.Length == 0)
				return propertyName;
			// The leading '.' and every '[n]' index are removed: '.Orders[2].Lines[0]' becomes
			// 'Orders.Lines'.
			path = path.TrimStart(new char[] { '.' });
			Regex r = new Regex(@"\[[\d]*]");
			path = r.Replace(path, string.Empty);
			if(path.Length == 0)
				return propertyName;
			return path + "." + propertyName;
		}

		private static string GetStringValue(object o1)
		{
			if(o1 == null)
				return "null";
			else
				return o1.ToString();
		}
	}
}
