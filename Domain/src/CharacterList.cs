/*
 * Binds StubList to CharacterStub stubs and Character items, adding nothing else.
 */
namespace Domain {

	public class CharacterList : StubList<CharacterStub, Character> {
	}

}
