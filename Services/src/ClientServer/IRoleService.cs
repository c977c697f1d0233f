/*
 * Declares a service that reports the current role's name, index and endpoints, finds other roles'
 * endpoints by index, and reads settings.
 */
using System;
using System.Net;
using Domain;

namespace Services.ClientServer
{
    public interface IRoleService : IService
    {
        IPEndPoint GetCurrentEndpoint(String name);
        IPEndPoint GetEndpoint(int index, String name);
        int GetNumRoles();
        int GetCurrentRoleIndex();
        String GetCurrentRoleName();
        String GetSetting(String key);
        ServerTypes ServerType { get; set; }
    }
}
