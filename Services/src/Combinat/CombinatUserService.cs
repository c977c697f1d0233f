/*
 * Combinat's user service: BaseUserService over User, adding no behaviour.
 */
using Domain;
using Domain.Combinat;

namespace Services.Combinat
{
    public class CombinatUserService : BaseUserService<User>
    {
        public CombinatUserService() 
        : base() {}
    }
}
