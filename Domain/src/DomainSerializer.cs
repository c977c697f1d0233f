using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Text;

namespace Domain
{
	// The DomainSerializer makes use of reflection for the construction of the objects.

	// On the serialization:
	// Inside the format itself, there are a set of delimiters which delineate different objects, both base types and
	// nested classes.  Inside the class format, properties which are null, empty strings or "0" (where the
	// constructor also gives 0) will not be saved.
	// This implies that upon deserialization these members are left alone.

	// NOTE:  Copies and deserialization will only work if both sides have the same structure (eg, all of the types
	// have the same fully qualified type name)

	// This serializer only constructs types from the System assembly or the domain assembly.  Also, this serializer
	// is simplistic in that it cannot handle reference loops.

	public class DomainSerializer
	{
		public static bool ShowErrors = false;
		public static string LogMsg = "";
		public static Type DomainAssemblyBaseType = typeof(Account);		// Anchor for knowing the domain assembly

		/// <summary>
		/// Deep copy by a full serialize and deserialize round trip. Properties that are null,
		/// empty strings, or zero where the default constructor also gives zero, are not written,
		/// so in the copy they keep whatever the default constructor gave them.
		/// </summary>
		public static object MakeCopy(object obj)
		{
			if (obj == null) return null;
			DomainSerializer ser = new DomainSerializer ();
			return ser.DeserializeObject(ser.SerializeObject (obj));
		}

		/// <summary>
		/// Entry point for text made by SerializeObject. Null or empty text gives null. A top-level
		/// ObjStub wrapper is unwrapped inside.
		/// </summary>
		public object DeserializeObject(string txt)
		{
			if (string.IsNullOrEmpty (txt)) return null;
			int pos = 0;
			return DeserializeObject (txt, ref pos);
		}

		#region Serializing

		/// <summary>
		/// These builders are reused between calls to avoid allocations, so one instance must not
		/// be used from several threads at once.
		/// </summary>
		StringBuilder stringDeserSB = new StringBuilder ();
		StringBuilder stringSerSB = new StringBuilder ();
		StringBuilder lineSB = new StringBuilder ();

		/// <summary>
		/// Writes a property as a name line followed by its value block, one depth further down.
		/// </summary>
		protected void SerializeObjectName(String name, object obj, int depth, StringBuilder sb)
		{
			if (sb == null) return;
			sb.Append (name);
			sb.Append ("\n");
			InnerSerializeObject(obj, depth+1, sb);

		}

		/// <summary>
		/// Returns one line without its newline and leaves pos on that newline; the next call steps
		/// over it. For "abc\ndef" from 0 it returns "abc" with pos at 3, then "def" from 4. A last
		/// line with no trailing newline is not returned: the call gives empty and advances by one,
		/// so every written line ends in '\n'.
		/// </summary>
		protected string GetNextLine(string txt, ref int pos)
		{
			// We assume pos is pointing to the first character of the line
			if (txt == null || pos >= txt.Length)
				return String.Empty;

			if (txt[pos] == '\n') pos++;

			if (pos >= txt.Length)
				return String.Empty;

			NextLineTotalCalls++;

			// Delimiter lines start with '@' and are mapped to the shared constants (@S, @L, @LI,
			// @A, @AI and their @E forms). String content lines never start with '@', because each
			// one is prefixed with '&'.
			if (txt [pos] == SerializeChar) {
				pos++;
				if (pos < txt.Length) {
					if (txt [pos] == 'S') {
						pos++;
						return EndStringSymbol;
					}
					else if (txt [pos] == 'L') {
						pos++;
						if (pos > txt.Length || txt [pos] == '\n') {
							return ListStart;
						}
						else if (txt [pos] == 'I') {
							pos++;
							return ListItemStart;
						}
					} else if (txt [pos] == 'A') {
						pos++;
						if (pos > txt.Length || txt [pos] == '\n') {
							return ArrayStart;
						}
						else if (txt [pos] == 'I') {
							pos++;
							return ArrayItemStart;
						}
					} 
					else if (txt [pos] == 'E') {
						pos++;
						int initPos = pos;
						if (pos > txt.Length || txt [pos] == '\n') {
							return String.Empty;
						}
						else if (txt [pos] == 'A') {
							pos++;
							if (pos > txt.Length || txt [pos] == '\n') {
								return ArrayEnd;
							}
							else if (txt [pos] == 'I') {
								pos++;
								return ArrayItemEnd;
							}

						}
						else if (txt [pos] == 'L') {
							pos++;
							if (pos > txt.Length || txt [pos] == '\n') {
								return ListEnd;
							}
							else if (txt [pos] == 'I') {
								pos++;
								return ListItemEnd;
							}
						} 
						// Any other "@E..." line is a type end marker. It is rebuilt as
						// TypeEndPrefix plus the rest of the line, holding the short or full type
						// name as written.
						pos = initPos;

						lineSB.Length = 0;
						lineSB.Append (TypeEndPrefix);
						int endPos = txt.IndexOf ('\n', pos);
						if(endPos < 0 || endPos > txt.Length) {
							return String.Empty;
						}
						while (pos < endPos) {
							lineSB.Append (txt [pos++]);
						}
						return GetStoredHash (lineSB);
					}
				}
			}

			int tmpPos = txt.IndexOf ('\n', pos);
			if (tmpPos < 0 || tmpPos > txt.Length) 
			{
				pos++;
				return String.Empty;
			} 

			lineSB.Length = 0;
			while (pos < tmpPos) {
				lineSB.Append (txt [pos++]);
			}

			return GetStoredHash (lineSB);
		}

		private string GetStoredHash(StringBuilder sb)
		{
			if (sb == null)
				return "";
			return sb.ToString ();
		}

		public string SerializeObject(object obj)
		{
			StringBuilder sb = new StringBuilder ();
			InnerSerializeObject (obj, 0, sb);
			return sb.ToString ();
		}

		/// <summary>
		/// Domain types are written without the "Domain." prefix, e.g. "Domain.Account" becomes
		/// "Account". Names not in the cache pass through unchanged.
		/// </summary>
		private string GetShortenedTypeName(string fullTypeName)
		{
			if(string.IsNullOrEmpty(fullTypeName)) {
				return String.Empty;
			}

			if(_fullToShortTypeNames == null) {
				SetupCaches ();
			}

			if (_fullToShortTypeNames.ContainsKey (fullTypeName))
				return _fullToShortTypeNames [fullTypeName];
			return fullTypeName;
		}

		/// <summary>
		/// Reverses GetShortenedTypeName. Names already starting with "System." or "Domain" are
		/// taken as full names.
		/// </summary>
		private string GetFullTypeName(string shortTypeName)
		{
			if (string.IsNullOrEmpty (shortTypeName))
				return String.Empty;
			if (shortTypeName.IndexOf (SystemAssemblyPrefix) == 0)
				return shortTypeName;
			if (shortTypeName.IndexOf (DomainAssemblyName) == 0)
				return shortTypeName;

			if(_shortToFullTypeNames == null) {
				SetupCaches ();
			}

			if (_shortToFullTypeNames.ContainsKey (shortTypeName))
				return _shortToFullTypeNames [shortTypeName];
			return shortTypeName;
		}

		public string GetFullEndSymbol(string shortEndSymbol)
		{
			if (string.IsNullOrEmpty (shortEndSymbol))
				return shortEndSymbol;

			if (_endShortToFullNames.ContainsKey (shortEndSymbol))
				return _endShortToFullNames [shortEndSymbol];
			return shortEndSymbol;
		}

		protected void InnerSerializeObject(object obj, int depth, StringBuilder sb)
		{
			if (sb == null || obj == null) return;

			Type t = obj.GetType ();
			// We need to make a container class if the obj is not one
			// ie, if the "Data" top-level class is not one
			if (depth == 0 && t.Name != "ObjStub") {
				ObjStub s = new ObjStub ();
				s.Data = obj;
				InnerSerializeObject (s, depth+1, sb);
			} else if (t.Name == "String") {
				// Each line gets a '&' prefix and the block ends with "@S", e.g. "a\nb" becomes
				// "&a\n&b\n@S\n", and an empty string "&\n@S\n".
				string str = obj.ToString();
				if(str != null) {
					sb.Append (DelimiterPrefixFixChar);

					for (int i = 0; i < str.Length; i++) {
						sb.Append (str [i]);
						if (str [i] == '\n') {
							sb.Append (DelimiterPrefixFixChar);
						}
					}
					sb.Append ('\n');
					sb.Append (EndStringSymbol);
					sb.Append ('\n');
				}
			}
			else if (DomainUtils.IsValueType (t.Name)) {
				sb.Append (obj.ToString());
				sb.Append("\n");
			}
			else if (t.IsEnum) {
				sb.Append (GetShortenedTypeName(t.FullName));
				sb.Append("\n");
				sb.Append (obj.ToString());
				sb.Append("\n");
			}
			else if (t.IsGenericType && t.FullName.IndexOf ("System.Collections.Generic.List`1") == 0 ||
				t.FullName.IndexOf ("System.Collections.Generic.IList`1") == 0) {
				// List layout is @L, item type, then each item between @LI and @ELI, then @EL.
				// Null string items become "" so the item still writes a block.
				Type lt = DomainUtils.GetUnderlyingType (obj);
				if (lt != null) {
					IList collection = obj as IList;
					if (collection != null) {
						sb.Append (ListStart);
						sb.Append ("\n");
						sb.Append (GetShortenedTypeName(lt.FullName));
						sb.Append ("\n");
						for (int i = 0; i < collection.Count; i++) {
							object o = collection [i];
							sb.Append (ListItemStart);
							sb.Append ("\n");
							// Without this, a null string item would write nothing between @LI and
							// @ELI.
							if (lt.FullName == "System.String" && o == null)
								o = "";
							InnerSerializeObject (o, depth + 1, sb);
							sb.Append (ListItemEnd);
							sb.Append ("\n");
						}
						sb.Append (ListEnd);
						sb.Append ("\n");
					}
				}
			}
			else if (t.IsArray) {
				// Array layout is @A, item type, count, then items between @AI and @EAI, then @EA.
				// Empty arrays write nothing.
				Type lt = DomainUtils.GetUnderlyingType(obj);
				if(lt != null) {
					object tobj = DomainUtils.GetObjectValue (obj, "Length");
					if (tobj != null) {
						int count = 0;
						int.TryParse (tobj.ToString (), out count);
						IEnumerable collection = obj as IEnumerable;
						if (collection != null && count > 0) {
							sb.Append (ArrayStart);
							sb.Append ("\n");
							sb.Append (GetShortenedTypeName(lt.FullName));
							sb.Append ("\n");
							sb.Append (count);
							sb.Append ("\n");

							MethodInfo mInfo = t.GetMethod ("GetValue", new Type[] { typeof(int) });
							if (mInfo != null) {
								object[] par = new object[1];
								for (int i = 0; i < count; i++) {
									par [0] = i;
									object o = mInfo.Invoke (obj, par);
									sb.Append (ArrayItemStart);
									sb.Append ("\n");
									if (lt.FullName == "System.String" && o == null)
										o = "";
									InnerSerializeObject (o, depth + 1, sb);
									sb.Append (ArrayItemEnd);
									sb.Append ("\n");
								}
							}
							sb.Append (ArrayEnd);
							sb.Append ("\n");
						}
					}
				}
			}
			else {
				sb.Append (GetShortenedTypeName(t.FullName));
				sb.Append ("\n");

				PropertyInfo[] infos = t.GetProperties ();
				for(int i=0; i < infos.Length; i++)
				{
					PropertyInfo info = infos[i];
					// We don't need to store anything at the level that is NULL unless we make some kind of exact-match of objects method
					// This is because the new objects will already be constructed in the newly constructed object
					// Unfortunately, we need to write out field names

					object o = DomainUtils.GetObjectValue (obj, info);
					// Null properties and empty strings are skipped. On reading, the value left by
					// the constructor stays in place.
					if (o == null || (info.PropertyType.FullName == "System.String" && string.IsNullOrEmpty(o.ToString()))) 
						continue;

					// Value types that parse as the number 0 are also skipped. Values that don't
					// parse as a number, such as bools, are always written.
					if (DomainUtils.IsValueType (info.PropertyType.Name)) {
						double res = 0; 
						if (double.TryParse (o.ToString (), out res)) {
							if (res == 0 && IsZeroWhenConstructed (t, info))
								continue;
						}
					}

					SerializeObjectName (info.Name, o, depth+1, sb);
				}
				// The end marker carries the short type name. DeserializeProperties accepts both
				// the short and the full form.
				sb.Append (TypeEndPrefix + GetShortenedTypeName(t.FullName));
				sb.Append ("\n");							// No real need to delim this particular part (saves space)
			}
		}

		/// <summary>
		/// A zero is only left out where the type's constructor also gives zero, since reading
		/// leaves unwritten properties at the constructed value: a piece built at -1, -1 must
		/// still write a 0, 0. One constructed instance per type is kept for the comparison.
		/// </summary>
		static Dictionary<Type, object> _constructed = new Dictionary<Type, object> ();
		static bool IsZeroWhenConstructed (Type t, PropertyInfo info)
		{
			object constructed;
			lock (_constructed) {
				if (!_constructed.TryGetValue (t, out constructed)) {
					try { constructed = DomainUtils.DefaultConstructor (t); } catch (Exception) { constructed = null; }
					_constructed [t] = constructed;
				}
			}
			object val = DomainUtils.GetObjectValue (constructed, info);
			double res = 0;
			return val == null || !double.TryParse (val.ToString (), out res) || res == 0;
		}

		/// <summary>
		/// Looks up the name as given, then as a full name. Array types ("[]") are not cached and
		/// are resolved from the System or domain assembly by name.
		/// </summary>
		public Type FindTypeFromName(string txt)
		{
			SetupCaches ();

			if (string.IsNullOrEmpty (txt))
				return null;
			if (_typeCache == null) {
				return null;
			}
			if (_typeCache.ContainsKey (txt)) {
				return _typeCache [txt];
			}
			string fullTypeName = GetFullTypeName(txt);
			if (_typeCache.ContainsKey (fullTypeName)) {
				return _typeCache [fullTypeName];
			}


			if (txt.IndexOf ("[]") >= 0) {
				if (txt.IndexOf (SystemAssemblyName) == 0)
					return SystemAssembly.GetType (txt);
				else
					return DomainAssembly.GetType (txt);
			}

			return null;
		}

		private static string GetPropertyLookupName(Type t, string propName)
		{
			if (t == null || string.IsNullOrEmpty (propName)) {
				return null;
			}

			return propName + t.FullName;
		}

		/// <summary>
		/// Linear scan over the public properties. The property cache is filled but not used here.
		/// </summary>
		public PropertyInfo FindPropertyInfoFromTypeAndName(Type t, string propName)
		{
			SetupCaches ();

			PropertyInfo[] infos = t.GetProperties ();
			for (int i = 0; i < infos.Length; i++) {
				if (infos [i].Name == propName) {
					return infos [i];
				}
			}
			return null;
		}

		/// <summary>
		/// Double-checked lock. All dictionaries are built in locals and only assigned at the end,
		/// so the null check on _typeCache never sees a half-filled cache.
		/// </summary>
		private static void SetupCaches()
		{
			if (_typeCache == null) {
				lock (_cacheLock) {
					if (_typeCache == null) {
						Dictionary<string, PropertyInfo> propCache = new Dictionary<string, PropertyInfo> ();
						Dictionary<string, Type> typeCache = new Dictionary<string, Type> ();
						Dictionary<string, string> shortToFull = new Dictionary<string, string> ();
						Dictionary<string, string> fullToShort = new Dictionary<string, string> ();
						Dictionary<string, string> endShortToFull = new Dictionary<string, string> ();

						string[] baseValueTypes = DomainUtils.BaseValueTypes;
						SystemAssembly = Assembly.GetAssembly (typeof(int));
						foreach (string valueTypeName in baseValueTypes) {
							string fullName = SystemAssemblyPrefix + valueTypeName;
							Type valueType = SystemAssembly.GetType (fullName);
							if (valueType != null) {
								typeCache [fullName] = valueType;
							}
						}
						typeCache ["System.String"] = SystemAssembly.GetType ("System.String");
						typeCache ["System.Object"] = SystemAssembly.GetType ("System.Object");

						// Every type in the domain assembly is registered under its full name and
						// its short name, and with its end marker.
						DomainAssembly = Assembly.GetAssembly (DomainAssemblyBaseType);
						Type[] domainTypes = DomainAssembly.GetTypes ();
						foreach (Type domainType in domainTypes) {
							typeCache [domainType.FullName] = domainType;
							string shortName = domainType.FullName.Replace (DomainAssemblyPrefix, "");
							shortToFull [shortName] = domainType.FullName;
							fullToShort [domainType.FullName] = shortName;
							endShortToFull [TypeEndPrefix + shortName] = TypeEndPrefix + domainType.FullName;

							PropertyInfo[] props = domainType.GetProperties ();
							foreach (PropertyInfo prop in props) {
								propCache [GetPropertyLookupName (domainType, prop.Name)] = prop;
							}
						}

						_propCache = propCache;
						_typeCache = typeCache;
						_shortToFullTypeNames = shortToFull;
						_fullToShortTypeNames = fullToShort;
						_endShortToFullNames = endShortToFull;
					}
				}
			}
		}

		public const string DomainAssemblyName = "Domain";
		public const string DomainAssemblyPrefix = "Domain.";
		public const string SystemAssemblyName = "System";
		public const string SystemAssemblyPrefix = "System.";
		public const string DelimiterPrefixFix = "&";
		public const char DelimiterPrefixFixChar = '&';

		public const char SerializeChar = '@';
		public const string SerializeDelimiter = "@";
		public const string EndStringSymbol = SerializeDelimiter + "S";

		// The following symbols (@L, @EL, @LI, @ELI, @A, @EA, @AI, @EAI) are used to delimit list and arrays inside the serialization document
		public const string ListStart = SerializeDelimiter + "L";
		public const string ListEnd = SerializeDelimiter + "EL";
		public const string ListItemStart = SerializeDelimiter + "LI";
		public const string ListItemEnd = SerializeDelimiter + "ELI";

		public const string ArrayStart = SerializeDelimiter + "A";
		public const string ArrayEnd = SerializeDelimiter + "EA";
		public const string ArrayItemStart = SerializeDelimiter + "AI";
		public const string ArrayItemEnd = SerializeDelimiter + "EAI";

		public const string TypeEndPrefix = "@E";

		private const int HashDictSize = 1000;

		private static object _cacheLock = new object ();
		private static IDictionary<string, Type> _typeCache = null;
		private static IDictionary<string, PropertyInfo> _propCache = null;
		private static Dictionary<string, string> _fullToShortTypeNames = null;
		private static Dictionary<string, string> _shortToFullTypeNames = null;
		private static Dictionary<string, string> _endShortToFullNames = null;

		#endregion

		#region Serialization

		protected static Assembly SystemAssembly = null;
		protected static Assembly DomainAssembly = null;

		public static int NextLineTotalCalls = 0;
		public static int NextLineNewStringCalls = 0;

		List<string>[] _hashDict = null;

		#endregion

		#region Unserialization

		public T DeserializeObject<T>(string txt)
		{
			object o = DeserializeObject (txt);
			if (o == null) return default(T);
			return (T)o;
		}

		/// <summary>
		/// currType is used when the first line is not a type name. This happens for values written
		/// without a type line inside lists and arrays.
		/// </summary>
		protected object DeserializeObject(string txt, ref int currPos, Type currType=null)
		{
			if (string.IsNullOrEmpty (txt))
				return null;

			int initPos = currPos;
			string firstLine = GetNextLine (txt, ref currPos);
			if (firstLine == ArrayItemEnd || firstLine == ListItemEnd) return null; // a null item
			if (firstLine == ArrayStart) {
				return ReadArray(txt, ref currPos);
			} else if (firstLine == ListStart) {
				return ReadList (txt, ref currPos);
			}

			Type t = FindTypeFromName (firstLine);
			if (t == null) {
				t = currType;
				// An item typed object whose line is not a type name is read as a string.
				if (t == typeof(object))
					t = typeof(string);
				if (t == null) {
					return null;
				}
			}

			// Only type names starting with 'S' (System types) and enums take the value path.
			// Other domain types start with "Domain" and are built as objects.
			if (t.FullName.IndexOf ("S") == 0 || t.IsEnum) {
				if (currPos >= txt.Length)
					return null;
				if (t.FullName == "System.String") {
					stringDeserSB.Length = 0;
					// The first line was read as a type name but is really the first string line,
					// so reading restarts there. One prefix character is dropped from each line.
					currPos = initPos;
					while (currPos < txt.Length) {
						string nextLine = GetNextLine (txt, ref currPos);
						if (nextLine == EndStringSymbol) {
							break;
						} else {
							if (stringDeserSB.Length > 0) stringDeserSB.Append ('\n');
							for (int i = 1; i < nextLine.Length; i++) {
								stringDeserSB.Append (nextLine [i]);
							}
						}
					}

					string finalStr = stringDeserSB.ToString ();

					return finalStr;
				} else {
					// Parsing falls back in order: DomainUtils, then Enum.Parse, then the type's
					// TypeConverter. A converter failure gives null.
					// A value written without a type line (an array or list item) is the first line itself.
					string valueTypeLine = FindTypeFromName (firstLine) == null ? firstLine : GetNextLine (txt, ref currPos);
					object outRet = DomainUtils.ValueFromString (t.FullName, valueTypeLine);
					if (outRet != null)
						return outRet;
					if (t.IsEnum) {
						object obj = Enum.Parse (t, valueTypeLine);
						return obj;
					}
					TypeConverter tc = TypeDescriptor.GetConverter(t);
					try {
						return tc.ConvertFromString (valueTypeLine);
					} catch (Exception e) {
						if (ShowErrors)
							LocalTrace.TraceException (e, "DomainSerializer.DeserializeTypeConverter");
						return null;
					}
				}
			} else {
				object parent = null;
				try {
					parent = DomainUtils.DefaultConstructor (t);
				} catch (Exception e) {
					if (ShowErrors)
						LocalTrace.TraceException (e, "Serializer.DeserializeObject");
				}

				DeserializeProperties (parent, txt, ref currPos);

				ObjStub s = parent as ObjStub;
				if (s != null)
					return s.Data;
				return parent;
			}
		}

		/// <summary>
		/// Reads name and value pairs into parent until the parent's end marker (short or full
		/// name), an empty line or the end of the text.
		/// </summary>
		protected void DeserializeProperties(object parent, string txt, ref int currPos)
		{
			if (txt == null || currPos < 0 || currPos >= txt.Length || parent == null) {
				currPos++;
			} else {
				Type parentType = parent.GetType ();
				while (currPos < txt.Length) {
					string varName = GetNextLine (txt, ref currPos);
					if (string.IsNullOrEmpty (varName))
						return;
					if (varName == TypeEndPrefix + parentType.FullName || varName == TypeEndPrefix + GetShortenedTypeName(parentType.FullName))
						return;

					PropertyInfo parentInfo = FindPropertyInfoFromTypeAndName (parentType, varName);
					// For an unknown property, its value is skipped by guessing its shape from the
					// next line: lists and arrays are skipped to their matching end marker,
					// numbers and bools are one line, '&' lines go up to "@S", and anything else
					// is read as a type line.
					if (parentInfo == null) {
						// We need to skip this section since we either don't know this class or we don't have this property
						if (currPos < txt.Length) {
							string nextLine = GetNextLine (txt, ref currPos);
							// Skip past nested classes (or list or arrays)
							if (nextLine == ListStart) {
								GetNextNestedSymbol (txt, ref currPos, ListStart, ListEnd);
							} else if (nextLine == ArrayStart) {
								GetNextNestedSymbol (txt, ref currPos, ArrayStart, ArrayEnd);
							} else {			
								// We assume that there are value types to skip (this also assumes that no class objects
								// are saved with single values, and that no single value types are saved with parents
								bool toSkip = false;
								if (nextLine == "0")
									toSkip = true;
								double res = 0;
								if (double.TryParse (nextLine, out res)) {
									toSkip = true;
								}
								if (nextLine == "true" || nextLine == "false")
									toSkip = true;
								if (toSkip)
									continue;

								if (!string.IsNullOrEmpty (nextLine) && nextLine [0] == '&') {
									toSkip = true;
									while (nextLine != EndStringSymbol && currPos < txt.Length) {
										nextLine = GetNextLine (txt, ref currPos);
									}
								} else {
									string typeLine = GetNextLine(txt, ref currPos);
									if (typeLine.IndexOf(DomainAssemblyPrefix) == 0) {
										GetNextNestedSymbol (txt, ref currPos, typeLine, TypeEndPrefix + GetShortenedTypeName(parentType.FullName));
									}
								}
							}
						}
					} else {
						if (currPos >= txt.Length)
							return;

						int initPos = currPos;
						string typeName = GetNextLine (txt, ref currPos);
						if (string.IsNullOrEmpty (typeName))
							return;
						Type t = FindTypeFromName (typeName);
						// Watch out for values written without a type line (strings, lists, arrays and value types);
						// the property type then decides how the value is read

						if (t == null && typeName != ListStart && typeName != ArrayStart) {
							t = parentInfo.PropertyType;

							if (t.FullName.IndexOf (SystemAssemblyPrefix) == 0) {
								// An object-typed property whose value line starts with '&' holds
								// a string.
								if (t.FullName == "System.Object" && typeName.Length > 0 && typeName [0] == '&') {
									typeName = "System.String";
								} else {
									typeName = t.FullName;
								}
								currPos = initPos;
							} else {
								// A non-System property type without a type line cannot be read,
								// so parsing of this object stops.
								return;
							}
						}

						if (typeName == "System.String") {
							stringSerSB.Length = 0;
							while (currPos < txt.Length) {
								string nextLine = GetNextLine (txt, ref currPos);
								if (nextLine == EndStringSymbol) {
									DomainUtils.SetObjectValue (parent, parentInfo, stringSerSB.ToString ());
									break;
								} else {
									if (stringSerSB.Length > 0) stringSerSB.Append ('\n');
									for (int i = 1; i < nextLine.Length; i++) {
										stringSerSB.Append (nextLine [i]);
									}
								}
							}

						} else if (typeName == ListStart) {
							object outRet = ReadList (txt, ref currPos);
							DomainUtils.SetObjectValue (parent, parentInfo, outRet);
						} else if (typeName == ArrayStart) {
							object outRet = ReadArray (txt, ref currPos);
							DomainUtils.SetObjectValue (parent, parentInfo, outRet);
						} else if (DomainUtils.IsValueType (t.Name)) {
							DomainUtils.SetObjectValue (parent, parentInfo, GetNextLine (txt, ref currPos));
						} else if (t.IsEnum) {
							string valueTypeLine = GetNextLine (txt, ref currPos);
							object obj = Enum.Parse (t, valueTypeLine);
							DomainUtils.SetObjectValue (parent, parentInfo, obj);
						}
						else {
							// Construct the nested class object and read its properties
							object typeObj = null;

							try {
								typeObj = DomainUtils.DefaultConstructor (t);
							} catch (Exception e) {
								if (ShowErrors)
									LocalTrace.TraceException (e, "Serializer.DeserializeProperties");
							}

							// The new nested object is attached before its properties are read, so
							// it stays attached even if reading stops early.
							DomainUtils.SetObjectValue (parent, parentInfo, typeObj);
							DeserializeProperties (typeObj, txt, ref currPos);
						}
					}
				}
			}
		}

		/// <summary>
		/// The list item type comes from the header. An unknown item type skips the whole list and
		/// returns null.
		/// </summary>
		protected object ReadList(string txt, ref int currPos)
		{
			// This function should only be called after @L
			if (txt == null || currPos >= txt.Length)
				return null;

			Type t = FindTypeFromName (GetNextLine (txt, ref currPos));
			if (t == null) {
				GetNextNestedSymbol (txt, ref currPos, ListStart, ListEnd);
				return t;
			}

			Type listType = typeof(List<>);
			Type constListType = null;
			object outList = null;
			try {
				constListType = listType.MakeGenericType (new Type[] { t });
				outList = DomainUtils.DefaultConstructor (constListType);
			} catch (Exception e) {
				if (ShowErrors)
					LocalTrace.TraceException (e, "Serializer.ReadList");
			}

			// Counts nested @L and @EL lines so that only the matching @EL ends this list.
			int endMarkers = 1;
			while (currPos < txt.Length) {
				string tnLine = GetNextLine (txt, ref currPos);
				if (tnLine == ListEnd) {
					endMarkers--;
					if (endMarkers < 1)
						break;
				}
				else if (tnLine == ListStart) {
					endMarkers++;
					continue;
				}

				if (tnLine == ListItemStart) {
					// Scans ahead with tmpPos to find the matching @ELI. The item is then read
					// from initPos, and currPos jumps past the item. An item with no closing
					// marker is not read.
					int itemEndMarkers = 1;
					int initPos = currPos;
					int tmpPos = currPos;
					while (tmpPos < txt.Length) {
						string itLine = GetNextLine (txt, ref tmpPos);
						if (itLine == ListItemEnd) {
							itemEndMarkers--;
							if (itemEndMarkers < 1)
								break;
						}
						if (itLine == ListItemStart) {
							itemEndMarkers++;
						}
					}

					if (tmpPos > initPos && tmpPos < txt.Length) {
						object obj = DeserializeObject (txt, ref initPos, t);
						if (obj != null) {
							MethodInfo mInfo = constListType.GetMethod ("Add", new Type[] {t});
							mInfo.Invoke (outList, new object[] { obj });
						}
						currPos = tmpPos;
					}
				}
			}
			return outList;
		}

		protected object ReadArray(string txt, ref int currPos)
		{
			// This function should only be called after @A
			// The array header holds two lines: the item type and the total size
			if (txt == null || currPos >= txt.Length)
				return null;

			string typeLine = GetNextLine (txt, ref currPos);
			Type t = FindTypeFromName (typeLine);
			if (t == null) {
				GetNextNestedSymbol (txt, ref currPos, ArrayStart, ArrayEnd);
				return null;
			}

			int total = 0;
			if (currPos >= txt.Length)
				return null;
			int.TryParse (GetNextLine (txt, ref currPos), out total);
			// Every item takes its own delimited lines, so the size cannot exceed the remaining text
			int remaining = txt.Length - currPos;
			if (total > remaining)
				total = remaining;

			Array outArr = null;
			try {
				outArr = Array.CreateInstance (t, total);
			} catch (Exception e) { 
				if (ShowErrors) LocalTrace.TraceException (e, "Serializer.ReadArray");
			}

			int count = 0;
			int endMarkers = 1;
			while (currPos < txt.Length) {
				string tnLine = GetNextLine (txt, ref currPos);
				if (tnLine == ArrayEnd) {
					endMarkers--;
					if (endMarkers < 1)
						break;
				}
				else if (tnLine == ArrayStart) {
					endMarkers++;
					continue;
				}

				if (tnLine == ArrayItemStart) {
					int itemEndMarkers = 1;
					int initPos = currPos;
					int tmpPos = currPos;
					while (tmpPos < txt.Length) {
						string itLine = GetNextLine (txt, ref tmpPos);
						if (itLine == ArrayItemEnd) {
							itemEndMarkers--;
							if (itemEndMarkers < 1)
								break;
						}
						if (itLine == ArrayItemStart) {
							itemEndMarkers++;
						}
					}
					if (tmpPos > initPos && tmpPos < txt.Length) {
						currPos = initPos;
						object obj = DeserializeObject (txt, ref initPos, t);

						// Items past total are read but dropped. Null items leave the slot at its
						// default value and don't advance the index.
						if (obj != null && count < total) {
							try {
								outArr.SetValue (obj, count);
								count++;
							} catch (Exception e) { if (ShowErrors) LocalTrace.TraceException (e, "DomainSerializerSetArray"); }
						}

						// initPos was moved forward by DeserializeObject, so reading goes on right
						// after the item.
						currPos = initPos;
					}
				}
			}

			return outArr;
		}

		/// <summary>
		/// Advances currPos past the matching end symbol, counting nested starts. The end symbol
		/// may be in its short or full form.
		/// </summary>
		private void GetNextNestedSymbol(string txt, ref int currPos, string startNestedSymbol, string endNestedSymbol)
		{
			if (string.IsNullOrEmpty (txt) || currPos >= txt.Length || string.IsNullOrEmpty (startNestedSymbol) || string.IsNullOrEmpty (endNestedSymbol)) {
			}
			else {
				string fullEndNestedSymbol = GetFullEndSymbol(endNestedSymbol);

				int numChunksInLevel = 1;
				while (currPos < txt.Length) {
					string nextLine = GetNextLine (txt, ref currPos);
					if (nextLine == startNestedSymbol) {
						numChunksInLevel++;
					} else if (nextLine == endNestedSymbol || nextLine == fullEndNestedSymbol) {
						numChunksInLevel--;
					}

					if (numChunksInLevel < 1) {
						break;
					}
				}
			}
		}

		#endregion
	}
}
