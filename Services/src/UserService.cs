/*
 * Specializes the base user service for the User type, adding nothing.
 */
using Domain;
using Common;

namespace Services
{
	public class UserService : BaseUserService<User>
	{
	}
}
