/*
 * Binds the generic user data service to the base DataUser and DataUserFull types, adding nothing.
 */
using Common;
using Domain;
using Services;

namespace Services
{
    public class StubUserDataService : UserDataService<DataUser, DataUserFull>
    {
    }
}
