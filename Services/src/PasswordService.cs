/*
 * Hashes a salt-prefixed password with SHA-256 and makes random salts, both as Base64 text.
 */
namespace Services
{
    public partial class PasswordService : Domain.IPasswordService, Domain.IService
    {
        public string GetPasswordHash(Domain.GameState gs, string userSalt, string password)
        {
            // A null salt or password counts as empty, and the salt goes before the password.
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes((userSalt ?? "") + (password ?? ""));
            return System.Convert.ToBase64String(System.Security.Cryptography.SHA256.HashData(bytes));
        }

        public string GeneratePasswordSalt()
        {
            // 16 random bytes encode to a 24-character Base64 string.
            return System.Convert.ToBase64String(System.Security.Cryptography.RandomNumberGenerator.GetBytes(16));
        }
    }
}
