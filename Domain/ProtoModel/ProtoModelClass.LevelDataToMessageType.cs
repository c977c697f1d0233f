/*
 * Converts several domain types to and from the protobuf wire format as part of ProtoModelClass, a
 * protobuf-net TypeModel; each type has a Write overload that emits numbered fields and a Read
 * overload that parses them back by the same numbers. Read methods loop over field headers, create
 * the target object lazily the first time a field (or the end of input) is seen, register it with
 * the reader through NoteObject, and skip any field number they do not know. Nested objects and
 * list elements are framed with StartSubItem/EndSubItem and handed to the matching sibling
 * overload, so writer and reader must agree on every field number and wire type. Subclasses are
 * carried as an extra high-numbered sub-message, and Read can upgrade a base instance into the
 * subtype when that field appears.
 */
using System;
	public sealed partial class ProtoModelClass : global::ProtoBuf.Meta.TypeModel
	{
		/// <summary>
		/// Fills a LevelData from the reader, or creates one if obj is null, and returns it; when
		/// obj is given, fields absent from the stream keep their current values and list elements
		/// are appended, so calling it on an existing object merges rather than replaces.
		/// </summary>
		private static global::Domain.LevelData Read(global::Domain.LevelData obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends
			// the loop; each pass handles exactly one field or one run of repeated list entries.
			while ((num = source.ReadFieldHeader()) > 0)
			{
				// Field numbers map as follows: 1 Id, 2 Name, 3 Description, 4 IconUrl, 5
				// RewardList, 6 TotalExp, 7 CurrExp, 8 MobCount, 9 MobExp, 10 QuestCount, 11
				// QuestExp, 12 MobHealth, 13 MobDieTime, 14 MobDamage, 15 PlayerHealth, 16
				// PlayerDamage, 17 BaseMana, 18 SkillPoints, 19 TotalSkillPoints, 20
				// StatPercentPoints, 21 ArtUrl, 22 Version; each else branch below handles the
				// number its if rejected.
				if (num != 1)
				{
					if (num != 2)
					{
						if (num != 3)
						{
							if (num != 4)
							{
								if (num != 5)
								{
									if (num != 6)
									{
										if (num != 7)
										{
											if (num != 8)
											{
												if (num != 9)
												{
													if (num != 10)
													{
														if (num != 11)
														{
															if (num != 12)
															{
																if (num != 13)
																{
																	if (num != 14)
																	{
																		if (num != 15)
																		{
																			if (num != 16)
																			{
																				if (num != 17)
																				{
																					if (num != 18)
																					{
																						if (num != 19)
																						{
																							if (num != 20)
																							{
																								if (num != 21)
																								{
																									if (num != 22)
																									{
																										// Any field number outside 1–22 lands here: the
																										// object is still created so the result is never
																										// null, and SkipField discards the payload using its
																										// wire type, letting data from a newer writer with
																										// extra fields be read.
																										if (obj == null)
																										{
																											obj = new global::Domain.LevelData();
																											// Registers the freshly created instance with the
																											// reader; every branch does this right after
																											// construction and before assigning any member.
																											global::ProtoBuf.ProtoReader.NoteObject(obj, source);
																										}
																										source.SkipField();
																									}
																									else
																									{
																										if (obj == null)
																										{
																											obj = new global::Domain.LevelData();
																											global::ProtoBuf.ProtoReader.NoteObject(obj, source);
																										}
																										// Field 22; a later occurrence of the same field
																										// number overwrites the earlier value, as with every
																										// scalar field here.
																										obj.Version = source.ReadInt32();
																									}
																								}
																								else
																								{
																									if (obj == null)
																									{
																										obj = new global::Domain.LevelData();
																										global::ProtoBuf.ProtoReader.NoteObject(obj, source);
																									}
																									string @string = source.ReadString();
																									// A null result leaves ArtUrl unchanged instead of
																									// clearing it, so a value already set on a passed-in
																									// obj survives.
																									if (@string != null)
																									{
																										obj.ArtUrl = @string;
																									}
																								}
																							}
																							else
																							{
																								if (obj == null)
																								{
																									obj = new global::Domain.LevelData();
																									global::ProtoBuf.ProtoReader.NoteObject(obj, source);
																								}
																								// Field 20 is read as a double, so the writer must
																								// send it with a 64-bit fixed wire type for the
																								// bytes to line up.
																								obj.StatPercentPoints = source.ReadDouble();
																							}
																						}
																						else
																						{
																							if (obj == null)
																							{
																								obj = new global::Domain.LevelData();
																								global::ProtoBuf.ProtoReader.NoteObject(obj, source);
																							}
																							obj.TotalSkillPoints = source.ReadInt32();
																						}
																					}
																					else
																					{
																						if (obj == null)
																						{
																							obj = new global::Domain.LevelData();
																							global::ProtoBuf.ProtoReader.NoteObject(obj, source);
																						}
																						obj.SkillPoints = source.ReadInt32();
																					}
																				}
																				else
																				{
																					if (obj == null)
																					{
																						obj = new global::Domain.LevelData();
																						global::ProtoBuf.ProtoReader.NoteObject(obj, source);
																					}
																					obj.BaseMana = source.ReadInt32();
																				}
																			}
																			else
																			{
																				if (obj == null)
																				{
																					obj = new global::Domain.LevelData();
																					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
																				}
																				obj.PlayerDamage = source.ReadInt64();
																			}
																		}
																		else
																		{
																			if (obj == null)
																			{
																				obj = new global::Domain.LevelData();
																				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
																			}
																			obj.PlayerHealth = source.ReadInt64();
																		}
																	}
																	else
																	{
																		if (obj == null)
																		{
																			obj = new global::Domain.LevelData();
																			global::ProtoBuf.ProtoReader.NoteObject(obj, source);
																		}
																		obj.MobDamage = source.ReadInt64();
																	}
																}
																else
																{
																	if (obj == null)
																	{
																		obj = new global::Domain.LevelData();
																		global::ProtoBuf.ProtoReader.NoteObject(obj, source);
																	}
																	// Field 13 is read as a double; the neighbouring Mob
																	// fields 12 and 14 are 64-bit integers.
																	obj.MobDieTime = source.ReadDouble();
																}
															}
															else
															{
																if (obj == null)
																{
																	obj = new global::Domain.LevelData();
																	global::ProtoBuf.ProtoReader.NoteObject(obj, source);
																}
																obj.MobHealth = source.ReadInt64();
															}
														}
														else
														{
															if (obj == null)
															{
																obj = new global::Domain.LevelData();
																global::ProtoBuf.ProtoReader.NoteObject(obj, source);
															}
															obj.QuestExp = source.ReadInt64();
														}
													}
													else
													{
														if (obj == null)
														{
															obj = new global::Domain.LevelData();
															global::ProtoBuf.ProtoReader.NoteObject(obj, source);
														}
														// Field 10 is read as a 32-bit float rather than an
														// integer, so the writer must emit it as a single
														// for the value to round-trip.
														obj.QuestCount = source.ReadSingle();
													}
												}
												else
												{
													if (obj == null)
													{
														obj = new global::Domain.LevelData();
														global::ProtoBuf.ProtoReader.NoteObject(obj, source);
													}
													obj.MobExp = source.ReadInt64();
												}
											}
											else
											{
												if (obj == null)
												{
													obj = new global::Domain.LevelData();
													global::ProtoBuf.ProtoReader.NoteObject(obj, source);
												}
												obj.MobCount = source.ReadInt32();
											}
										}
										else
										{
											if (obj == null)
											{
												obj = new global::Domain.LevelData();
												global::ProtoBuf.ProtoReader.NoteObject(obj, source);
											}
											obj.CurrExp = source.ReadInt64();
										}
									}
									else
									{
										if (obj == null)
										{
											obj = new global::Domain.LevelData();
											global::ProtoBuf.ProtoReader.NoteObject(obj, source);
										}
										obj.TotalExp = source.ReadInt64();
									}
								}
								else
								{
									if (obj == null)
									{
										obj = new global::Domain.LevelData();
										global::ProtoBuf.ProtoReader.NoteObject(obj, source);
									}
									// Keeps a reference to the list already on obj so that new
									// elements are appended to it and the property setter is only
									// called when a list had to be created.
									System.Collections.Generic.IList<global::Domain.SpawnResult> rewardList = obj.RewardList;
									System.Collections.Generic.IList<global::Domain.SpawnResult> originalList = rewardList;
									if (rewardList == null)
									{
										rewardList = new System.Collections.Generic.List<global::Domain.SpawnResult>();
									}
									// Field 5 is a repeated sub-message; the loop reads one
									// SpawnResult per header and continues while the very next
									// header has the same field number. Example: three consecutive
									// field-5 entries are consumed in one pass, giving a list of
									// 3; if another field sits between them, the loop stops and a
									// later pass appends the rest to the same list.
									int num2 = source.FieldNumber;
									do
									{
										global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
										// Each element is read into a new object by the
										// SpawnResult overload, framed by the token so that
										// overload stops at the element's own end.
										global::Domain.SpawnResult item = ProtoModelClass.Read((global::Domain.SpawnResult)null, source);
										global::ProtoBuf.ProtoReader.EndSubItem(token, source);
										rewardList.Add(item);
									}
									while (source.TryReadFieldHeader(num2));
									// Assigns only when a new List was created because the
									// property was null; an existing list was already filled in
									// place.
									if (originalList != rewardList)
									{
										obj.RewardList = rewardList;
									}
								}
							}
							else
							{
								if (obj == null)
								{
									obj = new global::Domain.LevelData();
									global::ProtoBuf.ProtoReader.NoteObject(obj, source);
								}
								string string2 = source.ReadString();
								if (string2 != null)
								{
									obj.IconUrl = string2;
								}
							}
						}
						else
						{
							if (obj == null)
							{
								obj = new global::Domain.LevelData();
								global::ProtoBuf.ProtoReader.NoteObject(obj, source);
							}
							string string3 = source.ReadString();
							if (string3 != null)
							{
								obj.Description = string3;
							}
						}
					}
					else
					{
						if (obj == null)
						{
							obj = new global::Domain.LevelData();
							global::ProtoBuf.ProtoReader.NoteObject(obj, source);
						}
						string string4 = source.ReadString();
						if (string4 != null)
						{
							obj.Name = string4;
						}
					}
				}
				else
				{
					if (obj == null)
					{
						obj = new global::Domain.LevelData();
						global::ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					obj.Id = source.ReadInt32();
				}
			}
			// An empty message still yields a new, registered LevelData, so callers never get null
			// back.
			if (obj == null)
			{
				obj = new global::Domain.LevelData();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		/// <summary>
		/// Writes a LineSegment; a WallSegment is written as field 30584 carrying its own fields,
		/// followed by the four base coordinates, and any other subclass throws.
		/// </summary>
		private static void Write(global::Domain.LineSegment obj, global::ProtoBuf.ProtoWriter dest)
		{
			global::Domain.Rpg.WallSegment wallSegment = obj as global::Domain.Rpg.WallSegment;
			// WallSegment is the only subclass this writer accepts; a plain LineSegment passes,
			// while any other derived type reaches ThrowUnexpectedSubtype.
			if (!(obj is global::Domain.Rpg.WallSegment))
			{
				if (obj.GetType() != typeof(global::Domain.LineSegment))
				{
					global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.LineSegment), obj.GetType());
				}
			}
			else
			{
				// The subtype block is written before the base fields so that Read meets it first
				// and can create a WallSegment before the base coordinates are assigned.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(30584, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(null, dest);
				ProtoModelClass.Write(wallSegment, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
			// The four coordinates are always written as Fixed32 floats, zeros included, as fields
			// 1 SX, 2 SY, 3 EX, 4 EY.
			float sX = obj.SX;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteSingle(sX, dest);
			float sY = obj.SY;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteSingle(sY, dest);
			float eX = obj.EX;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteSingle(eX, dest);
			float eY = obj.EY;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteSingle(eY, dest);
		}

		/// <summary>
		/// Reads a LineSegment, returning a WallSegment instead when field 30584 appears; the
		/// returned reference can differ from the obj passed in.
		/// </summary>
		private static global::Domain.LineSegment Read(global::Domain.LineSegment obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (num != 2)
					{
						if (num != 3)
						{
							if (num != 4)
							{
								// Field 30584 carries the WallSegment part; any other unknown
								// number is skipped after making sure an instance exists.
								if (num != 30584)
								{
									if (obj == null)
									{
										obj = new global::Domain.LineSegment();
										global::ProtoBuf.ProtoReader.NoteObject(obj, source);
									}
									source.SkipField();
								}
								else
								{
									// If a base LineSegment already exists (base fields came
									// before the subtype field, or the caller passed one), a new
									// WallSegment is created and Merge carries the existing data
									// into it, so obj becomes the subtype without losing values.
									if (obj != null && !(obj is global::Domain.Rpg.WallSegment))
									{
										global::Domain.Rpg.WallSegment subtype = new global::Domain.Rpg.WallSegment();
										global::ProtoBuf.ProtoReader.NoteObject(subtype, source);
										obj = (global::Domain.LineSegment)global::ProtoBuf.ProtoReader.Merge(source, obj, subtype);
									}
									// When obj is still null this cast yields null and the
									// WallSegment overload creates the instance; because Write
									// puts field 30584 first, this is the usual path, after which
									// fields 1–4 are assigned on that WallSegment.
									global::Domain.Rpg.WallSegment wallSegment = (global::Domain.Rpg.WallSegment)obj;
									global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
									// obj now points to the WallSegment, so all later base-field
									// assignments land on the subtype instance.
									obj = ProtoModelClass.Read(wallSegment, source);
									global::ProtoBuf.ProtoReader.EndSubItem(token, source);
								}
							}
							else
							{
								if (obj == null)
								{
									obj = new global::Domain.LineSegment();
									global::ProtoBuf.ProtoReader.NoteObject(obj, source);
								}
								obj.EY = source.ReadSingle();
							}
						}
						else
						{
							if (obj == null)
							{
								obj = new global::Domain.LineSegment();
								global::ProtoBuf.ProtoReader.NoteObject(obj, source);
							}
							obj.EX = source.ReadSingle();
						}
					}
					else
					{
						if (obj == null)
						{
							obj = new global::Domain.LineSegment();
							global::ProtoBuf.ProtoReader.NoteObject(obj, source);
						}
						obj.SY = source.ReadSingle();
					}
				}
				else
				{
					if (obj == null)
					{
						obj = new global::Domain.LineSegment();
						global::ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					obj.SX = source.ReadSingle();
				}
			}
			// With no fields at all, a plain LineSegment is returned.
			if (obj == null)
			{
				obj = new global::Domain.LineSegment();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		/// <summary>
		/// Writes a Loc as two varint fields, 1 X and 2 Y, always, even when zero; a negative int32
		/// takes ten bytes in varint form.
		/// </summary>
		private static void Write(global::Domain.Loc obj, global::ProtoBuf.ProtoWriter dest)
		{
			// Only the exact Loc type may be written; any subclass throws.
			if (obj.GetType() != typeof(global::Domain.Loc))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Loc), obj.GetType());
			}
			int x = obj.X;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(x, dest);
			int y = obj.Y;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(y, dest);
		}

		/// <summary>
		/// Reads into an existing Loc only: this overload never constructs one, so the caller must
		/// pass a non-null obj.
		/// </summary>
		private static global::Domain.Loc Read(global::Domain.Loc obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (num != 2)
					{
						if (obj == null)
						{
							// With no instance to fill, the first field seen throws through
							// ThrowCannotCreateInstance.
							global::ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(global::Domain.Loc));
							obj = null;
						}
						source.SkipField();
					}
					else
					{
						if (obj == null)
						{
							global::ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(global::Domain.Loc));
							obj = null;
						}
						obj.Y = source.ReadInt32();
					}
				}
				else
				{
					if (obj == null)
					{
						global::ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(global::Domain.Loc));
						obj = null;
					}
					obj.X = source.ReadInt32();
				}
			}
			// Even an empty message throws here when obj is null, so a null obj is rejected
			// whether or not any fields arrive.
			if (obj == null)
			{
				global::ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(global::Domain.Loc));
				obj = null;
			}
			return obj;
		}

		/// <summary>
		/// LocalTrace has no serialized members: only the exact-type check runs, and the message
		/// body is empty.
		/// </summary>
		private static void Write(global::Domain.LocalTrace obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (obj.GetType() != typeof(global::Domain.LocalTrace))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.LocalTrace), obj.GetType());
			}
		}

		/// <summary>
		/// Every field is skipped, so the result is always a LocalTrace with default state, created
		/// when obj is null.
		/// </summary>
		private static global::Domain.LocalTrace Read(global::Domain.LocalTrace obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Domain.LocalTrace();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				source.SkipField();
			}
			if (obj == null)
			{
				obj = new global::Domain.LocalTrace();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		/// <summary>
		/// Writes four string fields, 1 GameCenterId, 2 UserId, 3 Name, 4 Data; a null string is
		/// omitted entirely, while an empty string is still written.
		/// </summary>
		private static void Write(global::Domain.MatchedPlayer obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (obj.GetType() != typeof(global::Domain.MatchedPlayer))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.MatchedPlayer), obj.GetType());
			}
			string gameCenterId = obj.GameCenterId;
			if (gameCenterId != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(gameCenterId, dest);
			}
			string userId = obj.UserId;
			if (userId != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(userId, dest);
			}
			string name = obj.Name;
			if (name != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(name, dest);
			}
			string data = obj.Data;
			if (data != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(data, dest);
			}
		}

		/// <summary>
		/// Reads the four MatchedPlayer strings by number; fields not present leave the matching
		/// properties untouched on a passed-in obj.
		/// </summary>
		private static global::Domain.MatchedPlayer Read(global::Domain.MatchedPlayer obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (num != 2)
					{
						if (num != 3)
						{
							if (num != 4)
							{
								if (obj == null)
								{
									obj = new global::Domain.MatchedPlayer();
									global::ProtoBuf.ProtoReader.NoteObject(obj, source);
								}
								source.SkipField();
							}
							else
							{
								if (obj == null)
								{
									obj = new global::Domain.MatchedPlayer();
									global::ProtoBuf.ProtoReader.NoteObject(obj, source);
								}
								string @string = source.ReadString();
								// Only a non-null string replaces Data; the same rule holds for
								// the other three string fields.
								if (@string != null)
								{
									obj.Data = @string;
								}
							}
						}
						else
						{
							if (obj == null)
							{
								obj = new global::Domain.MatchedPlayer();
								global::ProtoBuf.ProtoReader.NoteObject(obj, source);
							}
							string string2 = source.ReadString();
							if (string2 != null)
							{
								obj.Name = string2;
							}
						}
					}
					else
					{
						if (obj == null)
						{
							obj = new global::Domain.MatchedPlayer();
							global::ProtoBuf.ProtoReader.NoteObject(obj, source);
						}
						string string3 = source.ReadString();
						if (string3 != null)
						{
							obj.UserId = string3;
						}
					}
				}
				else
				{
					if (obj == null)
					{
						obj = new global::Domain.MatchedPlayer();
						global::ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					string string4 = source.ReadString();
					if (string4 != null)
					{
						obj.GameCenterId = string4;
					}
				}
			}
			if (obj == null)
			{
				obj = new global::Domain.MatchedPlayer();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		/// <summary>
		/// Writes a MatchmakingList as 1 Id (if non-null), 2 LastBackupTime, and one field-3
		/// sub-message per GameRequestPlayer in Data.
		/// </summary>
		private static void Write(global::Domain.MatchmakingList obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (obj.GetType() != typeof(global::Domain.MatchmakingList))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.MatchmakingList), obj.GetType());
			}
			string id = obj.Id;
			if (id != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(id, dest);
			}
			// The timestamp is always written, length-delimited, through BclHelpers, so Read must
			// decode it with BclHelpers.ReadDateTime.
			System.DateTime lastBackupTime = obj.LastBackupTime;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.BclHelpers.WriteDateTime(lastBackupTime, dest);
			// A null Data and an empty Data both produce no field-3 entries, so after a round trip
			// the reader cannot tell the two apart.
			System.Collections.Generic.IList<global::Domain.GameRequestPlayer> data = obj.Data;
			if (data != null)
			{
				using (System.Collections.Generic.IEnumerator<global::Domain.GameRequestPlayer> enumerator = data.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						global::Domain.GameRequestPlayer current = enumerator.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
						// Each element is framed by its own sub-item, and field 3 repeats once per
						// element in list order. Example: a list of 2 players writes two field-3
						// headers, each followed by that player's fields.
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, dest);
						ProtoModelClass.Write(current, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
			}
		}

		/// <summary>
		/// Reads a MatchmakingList; field 3 entries are appended to any existing Data list, and
		/// fields not present keep their values.
		/// </summary>
		private static global::Domain.MatchmakingList Read(global::Domain.MatchmakingList obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (num != 2)
					{
						if (num != 3)
						{
							if (obj == null)
							{
								obj = new global::Domain.MatchmakingList();
								global::ProtoBuf.ProtoReader.NoteObject(obj, source);
							}
							source.SkipField();
						}
						else
						{
							if (obj == null)
							{
								obj = new global::Domain.MatchmakingList();
								global::ProtoBuf.ProtoReader.NoteObject(obj, source);
							}
							// Same append pattern as RewardList in LevelData: the existing list is
							// filled in place, and a new List is created and assigned only when
							// the property was null.
							System.Collections.Generic.IList<global::Domain.GameRequestPlayer> data = obj.Data;
							System.Collections.Generic.IList<global::Domain.GameRequestPlayer> originalData = data;
							if (data == null)
							{
								data = new System.Collections.Generic.List<global::Domain.GameRequestPlayer>();
							}
							// Consecutive field-3 headers are taken in one pass via
							// TryReadFieldHeader; each GameRequestPlayer is read into a fresh
							// object inside its own sub-item.
							int num2 = source.FieldNumber;
							do
							{
								global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
								global::Domain.GameRequestPlayer item = ProtoModelClass.Read((global::Domain.GameRequestPlayer)null, source);
								global::ProtoBuf.ProtoReader.EndSubItem(token, source);
								data.Add(item);
							}
							while (source.TryReadFieldHeader(num2));
							if (originalData != data)
							{
								obj.Data = data;
							}
						}
					}
					else
					{
						if (obj == null)
						{
							obj = new global::Domain.MatchmakingList();
							global::ProtoBuf.ProtoReader.NoteObject(obj, source);
						}
						// Field 2 must hold the BclHelpers DateTime encoding that Write produces.
						obj.LastBackupTime = global::ProtoBuf.BclHelpers.ReadDateTime(source);
					}
				}
				else
				{
					if (obj == null)
					{
						obj = new global::Domain.MatchmakingList();
						global::ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					string string2 = source.ReadString();
					if (string2 != null)
					{
						// A null read result leaves Id unchanged.
						obj.Id = string2;
					}
				}
			}
			if (obj == null)
			{
				obj = new global::Domain.MatchmakingList();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		/// <summary>
		/// MathUtils has no serialized members; only the exact-type check runs and nothing is
		/// written.
		/// </summary>
		private static void Write(global::Domain.MathUtils obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (obj.GetType() != typeof(global::Domain.MathUtils))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.MathUtils), obj.GetType());
			}
		}

		/// <summary>
		/// Skips every field and returns a default MathUtils, created if obj is null.
		/// </summary>
		private static global::Domain.MathUtils Read(global::Domain.MathUtils obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Domain.MathUtils();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				source.SkipField();
			}
			if (obj == null)
			{
				obj = new global::Domain.MathUtils();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		/// <summary>
		/// Writes a MessageSeen as 1 MessageTypeId (varint), 2 DateSeen (BclHelpers DateTime), 3
		/// TimesSeen (varint); all three are always written.
		/// </summary>
		private static void Write(global::Domain.MessageSeen obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (obj.GetType() != typeof(global::Domain.MessageSeen))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.MessageSeen), obj.GetType());
			}
			int messageTypeId = obj.MessageTypeId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(messageTypeId, dest);
			System.DateTime dateSeen = obj.DateSeen;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.BclHelpers.WriteDateTime(dateSeen, dest);
			int timesSeen = obj.TimesSeen;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(timesSeen, dest);
		}

		/// <summary>
		/// Reads a MessageSeen by the same field numbers; unknown fields are skipped, and an empty
		/// message yields a default instance.
		/// </summary>
		private static global::Domain.MessageSeen Read(global::Domain.MessageSeen obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (num != 2)
					{
						if (num != 3)
						{
							if (obj == null)
							{
								obj = new global::Domain.MessageSeen();
								global::ProtoBuf.ProtoReader.NoteObject(obj, source);
							}
							source.SkipField();
						}
						else
						{
							if (obj == null)
							{
								obj = new global::Domain.MessageSeen();
								global::ProtoBuf.ProtoReader.NoteObject(obj, source);
							}
							obj.TimesSeen = source.ReadInt32();
						}
					}
					else
					{
						if (obj == null)
						{
							obj = new global::Domain.MessageSeen();
							global::ProtoBuf.ProtoReader.NoteObject(obj, source);
						}
						// Decodes the same BclHelpers DateTime encoding used by Write for field 2.
						obj.DateSeen = global::ProtoBuf.BclHelpers.ReadDateTime(source);
					}
				}
				else
				{
					if (obj == null)
					{
						obj = new global::Domain.MessageSeen();
						global::ProtoBuf.ProtoReader.NoteObject(obj, source);
					}
					obj.MessageTypeId = source.ReadInt32();
				}
			}
			if (obj == null)
			{
				obj = new global::Domain.MessageSeen();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		/// <summary>
		/// Writes a MessageType: the integer and boolean fields are always written, while string
		/// fields are omitted when null.
		/// </summary>
		private static void Write(global::Domain.MessageType obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (obj.GetType() != typeof(global::Domain.MessageType))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.MessageType), obj.GetType());
			}
			// Fields 1 Id and 4 MaxTimesShown are varint int32 values written even when zero.
			int id = obj.Id;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(id, dest);
			// Fields 2 and 3 are booleans written as varints, so false still costs a header and
			// one byte.
			bool postToSocialNetwork = obj.PostToSocialNetwork;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(postToSocialNetwork, dest);
			bool showToUser = obj.ShowToUser;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(showToUser, dest);
			int maxTimesShown = obj.MaxTimesShown;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(maxTimesShown, dest);
			// Fields 5 through 15 are strings: NameId, Name, Description, IconUrl, LinkUrl,
			// LinkCaption, SourceMovieUrl, ActionName, ActionLink, RefText, ArtUrl, each written
			// only when non-null.
			string nameId = obj.NameId;
			if (nameId != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(nameId, dest);
			}
			string name = obj.Name;
			if (name != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(name, dest);
			}
			string description = obj.Description;
			if (description != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(description, dest);
			}
			string iconUrl = obj.IconUrl;
			if (iconUrl != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(iconUrl, dest);
			}
			string linkUrl = obj.LinkUrl;
			if (linkUrl != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(linkUrl, dest);
			}
			string linkCaption = obj.LinkCaption;
			if (linkCaption != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(linkCaption, dest);
			}
			string sourceMovieUrl = obj.SourceMovieUrl;
			if (sourceMovieUrl != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(sourceMovieUrl, dest);
			}
			string actionName = obj.ActionName;
			if (actionName != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(actionName, dest);
			}
			string actionLink = obj.ActionLink;
			if (actionLink != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(actionLink, dest);
			}
			string refText = obj.RefText;
			if (refText != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(refText, dest);
			}
			string artUrl = obj.ArtUrl;
			if (artUrl != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(artUrl, dest);
			}
			// Version comes last as field 16, an always-written varint; a reader must use this
			// number, not 22 as in LevelData.
			int version = obj.Version;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(version, dest);
		}
	}
