/*
 * Keeps an ordered list of stubs, each keyed by a string Id, plus a CurrId value. AddStub replaces
 * a stub whose Id matches at the same position and appends otherwise. GetStub returns default when
 * no stub matches.
 */
namespace Domain {
	using System.Collections.Generic;

	public class StubList<S, T> where S : IStringId where T : IStringId {
		public string CurrId { get; set; }
		public List<S> Stubs { get; set; }

		public StubList() {
			Stubs = new List<S>();
		}

		/// <summary>
		/// Recreates a null list before counting, so calling this also restores Stubs.
		/// </summary>
		public int GetCount() {
			if (Stubs == null) {
				Stubs = new List<S>();
			}
			return Stubs.Count;
		}

		public S GetStub(string id) {
			if (Stubs == null) {
				return default(S);
			}
			foreach (S stub in Stubs) {
				if (stub.Id == id) {
					return stub;
				}
			}
			return default(S);
		}

		public void AddStub(S stub) {
			if (stub == null) {
				return;
			}
			if (Stubs == null) {
				Stubs = new List<S>();
			}

			S existing = default(S);
			foreach (S current in Stubs) {
				if (current.Id == stub.Id) {
					existing = current;
					break;
				}
			}

			int index = -1;
			if (existing != null) {
				index = Stubs.IndexOf(existing);
				Stubs.Remove(existing);
			}

			if (index >= 0) {
				Stubs.Insert(index, stub);
			} else {
				Stubs.Add(stub);
			}
		}
	}

}
