namespace Services
{
    public partial class PasswordService : Domain.IPasswordService, Domain.IService
    {
    }
}
