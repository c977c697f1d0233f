/*
 * Declares loading and saving a DataUser by numeric database id, and loading a DataUserFull.
 */
using System;
using Domain.Pelnevik;

namespace Domain
{
	public interface IUserDataService : IService
	{
		DataUser LoadDatabaseUser(GameState gs, long dbId);
		Boolean SaveDatabaseUser(GameState gs, DataUser user);

		DataUserFull LoadFullUser(GameState gs, long dbid);

	}
}
