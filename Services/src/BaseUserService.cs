/*
 * Runs user accounts for a game server. It reads login, sign-up, Facebook-login and
 * forgot-password commands, checks their variables, and keeps three records in step: an Account
 * held by AccountService, a user of type U in its repository, and an IUserStub index record in a
 * NoSQL repository. GetOrCreateUser is the entry point. The first auth command it recognizes picks
 * LoginUser, SignUpUser, LoginFacebookUser or ForgotPasswordUser; without one, a saved user is
 * loaded and its session id must match. Failures are not thrown: they are queued as named results
 * on gs.rs and the method returns null. Later commands work on gs.user: daily bonuses, redeem
 * codes and device tokens, plus queued notifications and currency for other users.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Domain;
using Common;

namespace Services {
    /// <summary>
    /// U is the concrete user type. The new() constraint lets CreateNewUser build one, and Load,
    /// Save and Delete look up the repository registered for U, so users of any other User subclass
    /// are ignored there.
    /// </summary>
    public class BaseUserService<U> : Domain.IUserService where U : User, new() {
        /// <summary>
        /// Network name used when a command gives none. Only accounts on this network have their
        /// password hash enforced at login and their email and name checked for uniqueness at
        /// sign-up.
        /// </summary>
        public const string DefaultNetworkName = "Username";

        public BaseUserService() { }

        /// <summary>
        /// Always answers Ok without reading state, so it can be used to check that commands reach
        /// the service.
        /// </summary>
        public Result PingComm(GameState gs, Command comm) {
            return new Result() { Ok = true };
        }

        public Result LoginComm(GameState gs, Command comm) {
            // With no loaded user the result is a default Result, and the Ok flag is never set
            // here; otherwise the user is returned as the login data.
            if (gs == null || gs.user == null) return new Result();
            return new Result() { Ok = true, Name = "Login", Data = gs.user };
        }

        public Result SignUpComm(GameState gs, Command comm) {
            if (gs == null || gs.user == null) return new Result();
            return new Result() { Ok = true, Name = "SignUp", Data = gs.user };
        }

        public Result LoginFacebookComm(GameState gs, Command comm) {
            if (gs == null || gs.user == null) return new Result();
            // Answers under the name "SignUp", like SignUpComm, not under a Facebook-specific
            // name.
            return new Result() { Ok = true, Name = "SignUp", Data = gs.user };
        }

        protected void AddLoginFailure(GameState gs, string reason) {
            // Nothing is queued when there is no result list or the reason is blank, so callers
            // can pass the reason unchecked.
            if (gs == null || gs.rs == null || String.IsNullOrEmpty(reason)) return;
            gs.rs.AddResult(new Result(reason, false) { Ok = true, Name = "Login" });
        }

        protected void AddSignUpFailure(GameState gs, string reason) {
            if (gs == null || gs.rs == null || String.IsNullOrEmpty(reason)) return;
            gs.rs.AddResult(new Result(reason, false) { Ok = true, Name = "SignUp" });
        }

        /// <summary>
        /// Serves only commands that need no user, and only when userId is empty or the literal
        /// "LocalUserId". The first no-user command in the list decides the answer: LoadGameData
        /// returns the game data, LoadWorldAndZone is passed to the world service, and any other
        /// no-user command gives null. Commands that do need a user are skipped.
        /// </summary>
        virtual public IList<Result> HandleNonUserLogin(GameState gs, IList<Command> commands, string userId) {
            if (gs == null || gs.data == null || gs.fact == null || commands == null ||
                commands.Count < 1 ||
                (!String.IsNullOrEmpty(userId) && userId != "LocalUserId")) return null;

            foreach (Command comm in commands) {
                if (CommandList.IsNoUserCommand(comm.Name)) {
                    if (comm.Name == "LoadGameData") {
                        Result r = new Result() { Name = "LoadGameData", Ok = true, Data = gs.data };
                        List<Result> rs = new List<Result>();
                        rs.Add(r);
                        return rs;
                    }
                    else if (comm.Name == "LoadWorldAndZone") {
                        Domain.Rpg.IWorldService worldService = gs.fact.GetInstance<Domain.Rpg.IWorldService>();
                        // A null from the world service turns into a null list rather than an
                        // empty one, so callers see it the same way as an unhandled command.
                        Result r = worldService.LoadWorldAndZoneComm(gs, comm);
                        if (r != null) {
                            List<Result> rs = new List<Result>();
                            rs.Add(r);
                            return rs;
                        }
                        else return null;
                    }
                    else return null;
                }
            }

            return null;
        }

        /// <summary>
        /// Requires gs.rs as well as the repositories, because every failure path writes its reason
        /// to gs.rs.
        /// </summary>
        virtual public User GetOrCreateUser(GameState gs, string sessionId, string userId, IList<Command> commands) {
            if (gs == null || gs.rs == null || gs.settings == null || gs.repoFact == null || gs.fact == null) {
                AddLoginFailure(gs, "Internal login failure");
                return null;
            }
            // The first Login, SignUp, LoginFacebook or ForgotPassword command found wins, and any
            // later ones are ignored. Only when none is present is the user resumed from userId
            // and sessionId.
            foreach (Command comm in commands) {
                if (comm.Name == "Login") return LoginUser(gs, comm);
                if (comm.Name == "SignUp") return SignUpUser(gs, comm);
                if (comm.Name == "LoginFacebook") return LoginFacebookUser(gs, comm);
                if (comm.Name == "ForgotPassword") return ForgotPasswordUser(gs, comm);
            }
            User u = Load(userId, gs.repoFact);
            if (u == null) {
                AddLoginFailure(gs, "Couldn't find user");
                return null;
            }
            // LoginUser and SetupUserFromAccount give a new SessionId on each login, so a session
            // id held from before the latest login no longer matches and is rejected here.
            if (sessionId != u.SessionId) {
                AddLoginFailure(gs, "Expired session");
                return null;
            }
            UpdateUserVersion(gs, u);
            return u;
        }

        /// <summary>
        /// Always returns null, so the surrounding login fails even after the reset email was sent.
        /// The reset outcome reaches the client only as the "ForgotPassword" result added to gs.rs.
        /// </summary>
        virtual public User ForgotPasswordUser(GameState gs, Command comm) {
            Result r = ForgotPasswordComm(gs, comm);
            if (r != null) {
                r.Name = "ForgotPassword";
                gs.rs.AddResult(r);
            }
            return null;
        }

        /// <summary>
        /// Authenticates against the Account first, copies the command's profile fields onto it,
        /// then loads the user or builds one from the account. It then updates login counters,
        /// issues a new session id and rewrites the stub indexes. The order matters: the account is
        /// saved before the user is loaded, so SetupUserFromAccount sees the updated values.
        /// </summary>
        virtual public User LoginUser(GameState gs, Command comm) {
            if (gs == null || gs.settings == null || gs.repoFact == null || gs.fact == null || comm == null) {
                AddLoginFailure(gs, "Internal login failure");
                return null;
            }
            string email = comm.GetVar("email");
            string NetworkId = comm.GetVar("networkid");
            string pass = comm.GetVar("password");
            string NetworkName = comm.GetVar("networkname");
            string name = comm.GetVar("name");
            string sex = comm.GetVar("sex");
            string fullname = comm.GetVar("fullname");
            string secondname = comm.GetVar("secondname");

            // Sign-up applies the same default, so a user who signed up without a network name
            // gets the same Id here.
            if (String.IsNullOrEmpty(NetworkName)) NetworkName = DefaultNetworkName;

            if (String.IsNullOrEmpty(pass)) {
                AddLoginFailure(gs, "Password is blank");
                return null;
            }
            if (String.IsNullOrEmpty(NetworkId)) {
                AddLoginFailure(gs, "Network User Id is blank");
                return null;
            }

            // The lookup Id comes from the network name plus the network user id; the email is not
            // used to find the account.
            string Id = HashUtils.GenUserId(NetworkName, NetworkId);

            AccountService accService = gs.fact.GetInstance<AccountService>();
            Account account = accService.LoadById(gs, Id);
            if (account == null) {
                AddLoginFailure(gs, "You need to sign up first!");
                return null;
            }
            if (account.Banned) {
                AddLoginFailure(gs, "You have been banned.");
                return null;
            }

            IPasswordService pwdService = gs.fact.GetInstance<IPasswordService>();
            // An account without a salt gets one before hashing, so GetPasswordHash always
            // receives a non-empty salt.
            if (String.IsNullOrEmpty(account.PasswordSalt)) {
                account.PasswordSalt = pwdService.GeneratePasswordSalt();
            }
            string checkHash = pwdService.GetPasswordHash(gs, account.PasswordSalt, pass);

            // Only the default network rejects a hash mismatch. For any other network name the
            // login goes on, and the account and user are updated from the command.
            if (checkHash != account.Password && NetworkName == DefaultNetworkName) {
                AddLoginFailure(gs, "Incorrect password");
                return null;
            }
            // Blank command fields leave the stored values unchanged, so a login that sends only
            // id and password keeps the existing profile.
            if (!String.IsNullOrEmpty(name)) account.Name = name;
            if (!String.IsNullOrEmpty(email)) account.Email = email;
            if (checkHash == account.Password) {
                account.Password = checkHash;
            }
            if (!String.IsNullOrEmpty(sex)) account.Sex = sex;
            if (!String.IsNullOrEmpty(fullname)) account.FullName = fullname;
            if (!String.IsNullOrEmpty(secondname)) account.SecondName = secondname;
            accService.SaveAccount(gs, account);

            User u = Load(Id, gs.repoFact);
            // A missing user record is rebuilt from the account when AllowUserCreationFromAccount
            // permits it. A subclass that returns false makes a login with no user record fail at
            // the null check below.
            if (u == null && AllowUserCreationFromAccount()) {
                u = SetupUserFromAccount(gs, account, comm);
            }
            else if (u != null) {
                // An existing user takes its profile fields from the account just saved, but Sex
                // is taken from the command, so it becomes null or empty when the command omits
                // it.
                u.Name = account.Name;
                u.FullName = account.FullName;
                u.Email = account.Email;
                if (pass == account.Password) {
                    u.Password = pass;
                }
                if (checkHash == account.Password) {
                    u.Password = checkHash;
                }
                u.SecondName = account.SecondName;
                u.Sex = sex;
            }

            if (u == null) {
                AddLoginFailure(gs, "Failed to load user");
                return null;
            }

            // Despite its name, today holds the date of the previous login. Example: last login on
            // the 3rd and a call on the 4th UTC give different strings, so LoginDays goes up once
            // and LastLoginTime moves. A second call later on the 4th only raises LoginTimes.
            string today = DateUtils.GetYMD(u.LastLoginTime);
            string todayUtc = DateUtils.GetYMD(DateTime.UtcNow);

            ILogService logService = gs.fact.GetInstance<ILogService>();
            u.LoginTimes++;
            logService.AddPlayerActionLog(gs, "LoginTimes", u.LoginTimes.ToString());
            if (today != todayUtc) {
                u.LastLoginTime = DateTime.UtcNow;
                u.LoginDays++;
                logService.AddPlayerActionLog(gs, "LoginDays", u.LoginDays.ToString());
            }

            // An existing stub is loaded so that SaveAllIndexes keeps its stored fields; a new one
            // is created only for users who have no index record yet.
            INoSQLRepository<IUserStub> repo = gs.repoFact.Find<IUserStub>() as INoSQLRepository<IUserStub>;
            IUserStub stub = repo.Load(u.Id);
            if (stub == null) {
                stub = repo.Create();
            }
            // The session id is set before the stub is filled, because SetupStubFromUser copies it
            // into the index as well.
            u.SessionId = HashUtils.NewGuid();
            SetupIndexesFromUser(gs, stub, u);
            Save(u, gs.repoFact);
            // Need this to keep any other indexes we have saved
            repo.SaveAllIndexes(stub);
            return u;
        }

        /// <summary>
        /// Hook for subclasses; LoginUser is the only caller and reads false as "do not rebuild a
        /// missing user from its account".
        /// </summary>
        virtual public bool AllowUserCreationFromAccount() {
            return true;
        }
        /// <summary>
        /// Empty hook that SetupIndexesFromUser calls before the stub is filled, so a subclass can
        /// set fields such as DatabaseId that the stub then copies.
        /// </summary>
        virtual protected void SetupDatabaseUser(GameState gs, User user) {
        }

        /// <summary>
        /// Has no effect unless the state, repository factory, stub and user are all present; the
        /// stub is filled but not saved here, which is left to the caller.
        /// </summary>
        virtual public void SetupIndexesFromUser(GameState gs, IUserStub stub, User user) {
            if (gs == null || gs.repoFact == null || stub == null || user == null) return;

            SetupDatabaseUser(gs, user);
            SetupStubFromUser(stub, user);
        }

        /// <summary>
        /// CreatedUser is reset to false on every call; SetupUserFromAccount sets it back to true
        /// after it has confirmed the new user saved. LastLogin and LastNotification are stamped
        /// with the current UTC time, not copied from the user.
        /// </summary>
        virtual protected void SetupStubFromUser(IUserStub stub, User user) {
            stub.CreatedOn = user.CreatedOn;
            stub.CreatedUser = false;
            stub.Email = user.Email;
            stub.Id = user.Id;
            stub.Landing = user.Landing;
            stub.LastLogin = DateTime.UtcNow;
            stub.LastNotification = DateTime.UtcNow;
            stub.Name = user.Name;
            stub.FullName = user.FullName;
            stub.NetworkId = user.NetworkId;
            stub.NetworkName = user.NetworkName;
            stub.Password = user.Password;
            stub.SessionId = user.SessionId;
            stub.Sex = user.Sex;
            stub.DatabaseId = user.DatabaseId;
        }

        /// <summary>
        /// Checks the command, creates a new salted Account, adds the game from the "GamePrefix"
        /// setting, and then either builds a user from the account or updates a user record that
        /// already exists under the same Id. Only the first branch places the user in gs.user.
        /// </summary>
        virtual public User SignUpUser(GameState gs, Command comm) {
            if (gs == null || gs.settings == null || gs.repoFact == null || gs.fact == null || comm == null) {
                AddSignUpFailure(gs, "Internal login failure");
                return null;
            }
            string email = comm.GetVar("email");
            string NetworkId = comm.GetVar("networkid");
            string NetworkName = comm.GetVar("networkname");
            string pass = comm.GetVar("password");
            string name = comm.GetVar("name");
            string sex = comm.GetVar("sex");
            string fullname = comm.GetVar("fullname");
            string secondname = comm.GetVar("secondname");

            if (String.IsNullOrEmpty(pass)) {
                AddSignUpFailure(gs, "Password was blank");
                return null;
            }
            // A missing full name falls back to the screen name before validation, so the account
            // always gets a full name when a name is given.
            if (String.IsNullOrEmpty(fullname)) fullname = name;
            if (String.IsNullOrEmpty(NetworkName)) NetworkName = DefaultNetworkName;

            string errorStr = "";

            // The checks run in a fixed order: email, then password, then screen name. Only the
            // first error is reported, so a command with a bad email and a short password returns
            // only the email error.
            errorStr = EmailError(gs, email, NetworkName);
            if (!String.IsNullOrEmpty(errorStr)) {
                AddSignUpFailure(gs, errorStr);
                return null;
            }
            errorStr = PasswordError(gs, pass);
            if (!String.IsNullOrEmpty(errorStr)) {
                AddSignUpFailure(gs, errorStr);
                return null;
            }
            errorStr = ScreenNameError(gs, name, NetworkName);
            if (!String.IsNullOrEmpty(errorStr)) {
                AddSignUpFailure(gs, errorStr);
                return null;
            }

            string Id = HashUtils.GenUserId(NetworkName, NetworkId);

            AccountService service = gs.fact.GetInstance<AccountService>();
            Account account = service.LoadById(gs, Id);
            // Duplicates are detected by the derived Id, so the same network id on the same
            // network cannot sign up twice even with a different email.
            if (account != null) {
                AddSignUpFailure(gs, "Account exists, just log in.");
                return null;
            }
            account = new Account();
            account.Id = Id;
            if (!String.IsNullOrEmpty(name)) account.Name = name;
            if (!String.IsNullOrEmpty(fullname)) account.FullName = fullname;
            if (!String.IsNullOrEmpty(secondname)) account.SecondName = secondname;
            account.NetworkId = NetworkId;
            account.NetworkName = NetworkName;
            account.Email = email;
            account.Sex = sex;
            IPasswordService pwdService = gs.fact.GetInstance<IPasswordService>();
            // Each new account gets a fresh salt, and only the salted hash is stored on the
            // account and later on the user.
            account.PasswordSalt = pwdService.GeneratePasswordSalt();
            string hash = pwdService.GetPasswordHash(gs, account.PasswordSalt, pass);
            account.Password = hash;
            service.AddGame(gs, account, gs.settings.Find("GamePrefix"));
            service.SaveAccount(gs, account);

            User u = Load(Id, gs.repoFact);
            if (u == null) {
                u = SetupUserFromAccount(gs, account, comm);
                gs.user = u;
            }
            else {
                // A user record can outlive its account. Here it is updated in place from the
                // command and saved, keeping its other data such as tokens.
                u.Id = Id;
                u.NetworkId = NetworkId;
                u.NetworkName = NetworkName;
                u.Email = email;
                u.Password = hash;
                if (!String.IsNullOrEmpty(name)) u.Name = name;
                Save(u, gs.repoFact);
            }

            // The failure is queued, but the null is still returned, so callers must check the
            // result themselves.
            if (u == null) {
                AddSignUpFailure(gs, "Failed to create new user");
            }

            return u;
        }

        /// <summary>
        /// Builds a new U from the account, places it in gs.user so that SetupNewUser can give the
        /// starting tokens, and writes a new stub. The user is saved and then loaded again. The
        /// reloaded instance is what comes back, so a failed save yields null and the stub keeps
        /// CreatedUser false.
        /// </summary>
        public User SetupUserFromAccount(GameState gs, Account acct, Command comm) {
            if (gs == null || gs.fact == null || acct == null) {
                return null;
            }

            User user = CreateNewUser(gs);
            user.Id = acct.Id;
            user.Name = acct.Name;
            user.FullName = acct.FullName;
            user.SecondName = acct.SecondName;
            user.Email = acct.Email;
            user.NetworkId = acct.NetworkId;
            user.NetworkName = acct.NetworkName;
            user.Password = acct.Password;
            user.Sex = acct.Sex;
            // A new session id is issued here too, so a user built during LoginUser gets one
            // before LoginUser replaces it with its own.
            user.SessionId = HashUtils.NewGuid();

            gs.user = user;

            SetupNewUser(gs, comm);

            INoSQLRepository<IUserStub> repo = gs.repoFact.Find<IUserStub>() as INoSQLRepository<IUserStub>;
            // A new stub is always created here, even if one already exists under this Id, and
            // SaveAllIndexes below writes it.
            IUserStub stub = repo.Create();
            SetupIndexesFromUser(gs, stub, user);

            Save(user, gs.repoFact);
            User u = Load(user.Id, gs.repoFact);
            if (u != null) {
                stub.CreatedUser = true;
            }
            repo.SaveAllIndexes(stub);
            return u;
        }

        /// <summary>
        /// Returns an empty string when the email is acceptable, otherwise a message. Callers test
        /// with IsNullOrEmpty, so any non-empty return blocks sign-up.
        /// </summary>
        virtual public string EmailError(GameState gs, string email, string networkName) {
            if (gs == null || gs.fact == null || gs.repoFact == null) return "Bad internal game state";

            if (String.IsNullOrEmpty(email)) return "Email cannot be blank";
            int amp = email.IndexOf("@");
            int dot = email.LastIndexOf(".");
            if (amp < 1 || dot < 2 || amp >= dot || dot < amp + 2 || dot >= email.Length - 2) return "This doesn't look like a valid email.";

            // Uniqueness is checked only on the server and only for the default network, so emails
            // from other networks may repeat.
            if (gs.IsServer && networkName == DefaultNetworkName) {
                AccountService service = gs.fact.GetInstance<AccountService>();
                Account account = service.LoadByEmail(gs, email);
                if (account != null) return "This email is already in use.";
            }

            return "";
        }

        virtual public string ScreenNameError(GameState gs, string screenname, string networkName) {
            if (gs == null || gs.fact == null || gs.repoFact == null) return "Bad internal game state";

            if (String.IsNullOrEmpty(screenname)) return "Nickname cannot be blank";
            // Length bounds are 3 to 16 characters inclusive, counted before lowercasing.
            if (screenname.Length < 3) return "Nickname must be at least 3 letters";
            if (screenname.Length > 16) return "Nickname must be no more than 16 letters";

            // The name is lowercased only for the uniqueness lookup below; SignUpUser stores the
            // name as the user typed it.
            screenname = screenname.ToLower();

            if (gs.IsServer && networkName == DefaultNetworkName) {
                AccountService service = gs.fact.GetInstance<AccountService>();
                Account account = service.LoadByName(gs, screenname);
                if (account != null) return "This name is already in use.";
            }
            return "";
        }

        virtual public string PasswordError(GameState gs, string password) {
            if (gs == null || gs.fact == null || gs.repoFact == null) return "Bad internal game state";

            if (String.IsNullOrEmpty(password)) return "Password cannot be blank";
            // Minimum length is seven characters; blank was rejected just above, and there is no
            // upper limit or character-class rule.
            int passLength = 7;
            if (password.Length < passLength) return "Password must be at least " + passLength + " characters long";
            return "";
        }

        /// <summary>
        /// IUserService
        /// </summary>
        virtual public Domain.User CreateNewUser(GameState gs) {
            // SpecialId is prefixed "Local" plus a new GUID, so every created user has a distinct
            // value before any Id is assigned.
            U user = new U();
            user.SpecialId = "Local" + HashUtils.NewGuid();
            return user;
        }

        /// <summary>
        /// Finds the first stub whose index key equals val. The key "Any" tries each
        /// space-separated key named by GetQueryKeys on a fresh stub, in that order, and stops at
        /// the first key with a match. Any other key is queried directly, and several matches still
        /// return only the first.
        /// </summary>
        virtual public IUserStub LoadStubBy(GameState gs, string key, string val) {
            if (gs == null || gs.fact == null || String.IsNullOrEmpty(key)) return null;
            IList<IUserStub> stubs = null;
            INoSQLRepository<IUserStub> repo = gs.repoFact.Find<IUserStub>() as INoSQLRepository<IUserStub>;
            if (key == "Any") {
                IUserStub tmp = repo.Create() as IUserStub;
                string keyStr = tmp.GetQueryKeys();
                if (keyStr != null) {
                    string[] keys = keyStr.Split(' ');
                    foreach (string k in keys) {
                        stubs = repo.KeyQuery(k, val, "");
                        if (stubs != null && stubs.Count > 0) return stubs[0];
                    }
                }
                return null;
            }

            stubs = repo.KeyQuery(key, val, "");
            if (stubs != null && stubs.Count > 0) return stubs[0];
            return null;
        }

        /// <summary>
        /// Resolves the stub first and then loads the full user by the stub's Id, so a user with no
        /// stub cannot be found this way.
        /// </summary>
        public User LoadUserBy(GameState gs, string key, string val) {
            IUserStub stub = LoadStubBy(gs, key, val);
            if (stub == null) return null;
            return Load(stub.Id, gs.repoFact);
        }

        /// <summary>
        /// The id variable may hold any value accepted by the "Any" lookup. A new reset GUID is
        /// saved on the stub before the user is loaded, so the token is stored even when that load
        /// then fails. The email links the "PasswordPage" setting with that GUID as resetid.
        /// </summary>
        public Result ForgotPasswordComm(GameState gs, Command comm) {
            if (gs == null || gs.fact == null || gs.repoFact == null || comm == null) return new Result("Error on recover password", false);
            string id = comm.GetVar("id");

            IUserStub stub = LoadStubBy(gs, "Any", id);
            if (stub == null) return new Result("No user was found with this information", false);

            if (String.IsNullOrEmpty(stub.Email)) {
                return new Result("No email exists for this user.", false);
            }

            stub.PasswordReset = HashUtils.NewGuid();
            INoSQLRepository<IUserStub> iuserRepo = gs.repoFact.Find<IUserStub>() as INoSQLRepository<IUserStub>;
            ((IRepository<IUserStub>)iuserRepo).Save(stub);

            Domain.User user = LoadUserBy(gs, "Id", stub.Id);
            if (user == null) {
                return new Result("User was not found for password reset", false);
            }

            string emailMsg = gs.data.GetSetting("PasswordPage") + "?resetid=" + stub.PasswordReset;
            IMailService mailService = gs.fact.GetInstance<IMailService>();
            mailService.SendEmail(gs, stub.Email, "Password Reset from " + gs.settings.Find("GameName"), "Click <a href='" + emailMsg + "'>" + emailMsg + "</a>");

            return new Result() { Ok = true, Msg = "Email sent" };
        }

        /// <summary>
        /// Returns null when no factory is given; otherwise whatever the repository for U gives
        /// back for the Id.
        /// </summary>
        public User Load(string Id, IRepositoryFactory repoFact) {
            if (repoFact == null) return null;
            IRepository<U> repo = repoFact.Find<U>() as IRepository<U>;
            U user = repo.Load(Id);
            return user as User;
        }

        /// <summary>
        /// Runs after gs.user holds the new user, and overwrites its token count with the game
        /// data's StartTokens.
        /// </summary>
        virtual public void SetupNewUser(GameState gs, Command comm) {
            if (gs == null || gs.user == null || gs.data == null) return;
            gs.user.Tokens = gs.data.StartTokens;
        }

        /// <summary>
        /// The optional Id goes to the repository's Save unchanged; users that are not of type U
        /// return without saving.
        /// </summary>
        public void Save(User u, IRepositoryFactory repoFact, string Id = "") {
            if (u == null || repoFact == null) return;
            U user = u as U;
            if (user == null) return;
            IRepository<U> repo = repoFact.Find<U>() as IRepository<U>;
            repo.Save(user, Id);
        }

        public void Delete(User u, IRepositoryFactory repoFact) {
            if (u == null || repoFact == null) return;
            U user = u as U;
            if (user == null) return;
            IRepository<U> repo = repoFact.Find<U>() as IRepository<U>;
            repo.Delete(user);
        }

        /// <summary>
        /// Answers Ok even when no bonus was given, because every skip inside CheckDailyBonus
        /// returns quietly.
        /// </summary>
        virtual public Result CheckDailyBonusComm(GameState gs, Domain.Command comm) {
            if (Params.Bad(gs, comm)) return Params.Failure(gs, comm);

            CheckDailyBonus(gs);

            return new Result() { Ok = true };
        }

        /// <summary>
        /// Gives premium currency scaled by the login streak. The streak days and time are updated
        /// before the configuration check, so they are recorded even when the bonus is switched
        /// off.
        /// </summary>
        virtual public void CheckDailyBonus(GameState gs) {
            if (gs == null || gs.user == null) return;
            // No more than once per day!
            if (gs.user.DailyBonusLoginTime > DateTime.UtcNow.AddHours(-16)) return;
            // No bonus within the first fifteen minutes after the user was created.
            if (gs.user.CreatedOn > DateTime.UtcNow.AddMinutes(-15)) return;
            if (Params.GSBad(gs)) return;

            // More than 48 hours since the last bonus breaks the streak. The count is cleared here
            // and becomes 1 just below, so calls between 16 and 48 hours apart keep the streak
            // going.
            if (gs.user.DailyBonusLoginTime < DateTime.UtcNow.AddHours(-48)) {
                gs.user.DailyBonusDays = 0;
            }
            gs.user.DailyBonusLoginTime = DateTime.UtcNow;
            gs.user.DailyBonusDays++;

            int maxDays = gs.data.DailyLoginMaxDays;
            int maxMoney = gs.data.DailyLoginMaxMoney;
            if (maxDays < 1 || maxMoney < 1) return;

            int days = Math.Min(gs.user.DailyBonusDays, maxDays);
            // The payout grows linearly up to maxMoney and stays there. Example: maxDays 7,
            // maxMoney 100 and a 3-day streak give 3*100/7 = 42 after integer division, while day
            // 7 and beyond give 100.
            int amount = ((int)days) * maxMoney / maxDays;
            if (amount < 1) return;

            CurrencyService currService = gs.fact.GetInstance<CurrencyService>();
            currService.AddCurrency(gs,
                                    (int)CurrencyEnum.Premium, amount, 0, 0, 0, 0,
                                    "DailyBonus" + (gs.user.DailyBonusDays).ToString(),
                                    false, false, true);
            // The same text is queued as an overlay result and passed to gs.Message, so it reaches
            // the client in both ways.
            string msg = "You received " + amount + " " +
                            currService.GetCurrencyName(gs, (int)CurrencyEnum.Premium) +
                            " for logging in " + (gs.user.DailyBonusDays) + " day" + (gs.user.DailyBonusDays == 1 ? "" : "s") + " in a row!";
            gs.rs.AddResult(new Result(msg) { Ok = true, Name = "ShowOverlayMessage" });
            gs.Message(msg);
        }

        public Result SetDeviceTokenComm(GameState gs, Command comm) {
            if (Params.Bad(gs, comm)) return Params.Failure(gs, comm);

            string token = comm.GetVar("devicetoken");
            // Platform is compared in lower case. A platform other than ios or android stores
            // nothing, yet the call still returns Ok with the token.
            string platform = comm.GetVar("platform").ToLower();
            if (String.IsNullOrEmpty(token)) {
                return new Result("Device token was blank");
            }

            if (platform == "ios") gs.user.iOSDeviceToken = token;
            else if (platform == "android") gs.user.AndroidDeviceToken = token;

            return new Result() { Ok = true, Msg = token };
        }

        public Result RedeemCodeError(GameState gs, string msg) {
            if (String.IsNullOrEmpty(msg)) msg = "Redeem code error";
            // Redeem errors come back with Ok true under "ShowOverlayMessage", so the client shows
            // them as messages and not as command failures.
            return new Result(msg) { Ok = true, Name = "ShowOverlayMessage" };
        }

        public Result RedeemCodeComm(GameState gs, Command comm) {
            if (Params.Bad(gs, comm)) return Params.Failure(gs, comm);

            string code = comm.GetVar("code");
            if (String.IsNullOrEmpty(code)) return RedeemCodeError(gs, "This code is blank!");

            RedeemCode redeemCode = null;

            // Codes match without regard to case, because both sides are lowercased; the first
            // matching entry in the game data wins, and entries with a blank code are skipped.
            code = code.ToLower();
            if (gs.data.RedeemCodes != null) {
                for (int i = 0; i < gs.data.RedeemCodes.Count; i++) {
                    string c = gs.data.RedeemCodes[i].Code;
                    if (String.IsNullOrEmpty(c)) {
                        continue;
                    }
                    if (c.ToLower() == code) {
                        redeemCode = gs.data.RedeemCodes[i];
                        break;
                    }
                }
            }
            if (redeemCode == null) {
                return RedeemCodeError(gs, "This is not a valid redeem code.");
            }
            // The date window is checked only when at least one of its bounds is set past
            // DateTime.MinValue; once one is set, both bounds are tested.
            if (redeemCode.StartDate > DateTime.MinValue || redeemCode.EndDate > DateTime.MinValue) {
                if (redeemCode.StartDate > DateTime.UtcNow) {
                    return RedeemCodeError(gs, "This redeem code isn't valid yet.");
                }
                if (redeemCode.EndDate < DateTime.UtcNow) {
                    return RedeemCodeError(gs, "This redeem code has expired.");
                }
            }

            if (gs.user.RedeemCodes == null) gs.user.RedeemCodes = new List<UserRedeemCode>();
            UserRedeemCode usercode = null;
            // Each redeem code can be used once per user; earlier use is found by the code's Id,
            // not by the text typed.
            foreach (UserRedeemCode c in gs.user.RedeemCodes) {
                if (c.RedeemCodeId == redeemCode.Id) {
                    usercode = c;
                    break;
                }
            }
            if (usercode != null) return RedeemCodeError(gs, "You have already redeemed code " + code + "!");

            // The use is recorded on the user before the reward is given, and both the user and
            // the current character are saved afterwards, since the reward may change either.
            usercode = new UserRedeemCode();
            usercode.RedeemCodeId = redeemCode.Id;
            usercode.Date = DateTime.UtcNow;
            gs.user.RedeemCodes.Add(usercode);

            EntityService eService = gs.fact.GetInstance<EntityService>();
            eService.GiveReward(gs, redeemCode.EntityTypeId, redeemCode.EntityKey, redeemCode.Quantity);

            ILogService log = gs.fact.GetInstance<ILogService>();
            log.AddPlayerActionLog(gs, "RedeemCode", code);

            Save(gs.user, gs.repoFact);
            ICharacterService cService = gs.fact.GetInstance<ICharacterService>();
            cService.Save(gs.ch, gs.repoFact);

            return new Result() { Ok = true, Data = usercode, Msg = code };
        }

        /// <summary>
        /// Turns the Facebook fields into a Login command and, if the login fails, reruns the same
        /// command as SignUp. The secondname field is not copied, so it is never applied on this
        /// path.
        /// </summary>
        public User LoginFacebookUser(GameState gs, Command comm) {
            string id = comm.GetVar("id");
            string NetworkId = comm.GetVar("networkid");
            string NetworkName = comm.GetVar("networkname");
            string name = comm.GetVar("name");
            string email = comm.GetVar("email");
            string pass = comm.GetVar("password");
            string sex = comm.GetVar("sex");
            string fullname = comm.GetVar("fullname");

            string passCopy = pass;

            Command loginComm = new Command();
            loginComm.Name = "Login";
            loginComm.SetVar("networkid", NetworkId);
            loginComm.SetVar("networkname", NetworkName);
            loginComm.SetVar("name", name);
            loginComm.SetVar("email", email);
            loginComm.SetVar("fullname", fullname);
            loginComm.SetVar("sex", sex);
            loginComm.SetVar("password", passCopy);

            IList<Result> results = new List<Result>();
            // The result list is copied before the login attempt, so that a failed login's
            // messages can be thrown away.
            if (gs.rs.Results != null) results = new List<Result>(gs.rs.Results);

            User u = LoginUser(gs, loginComm);
            if (u == null) {
                // User is not signed up, so sign them up
                gs.rs.Results = results;

                loginComm.Name = "SignUp";
                loginComm.SetVar("password", passCopy);
                // SignUpUser still checks email, password and screen name, so a Facebook user
                // whose name or email fails those checks ends up with the combined failure
                // message.
                u = SignUpUser(gs, loginComm);
                if (u == null) {
                    AddLoginFailure(gs, "Could not find or sign up Facebook User");
                }
            }
            return u;
        }

        virtual public void UpdateUserVersion(GameState gs, User u) {
            if (gs == null || gs.data == null || u == null || gs.data.UserVersion <= u.Version) return;
        }

        /// <summary>
        /// The notification type must exist in the game data. The command is marked async and
        /// placed on the queue under toCharId, and true only means it was queued.
        /// </summary>
        virtual public bool SendNotificationToUser(GameState gs, int NotificationTypeId, long ActionId1, long ActionId2, string toCharId, string amount) {
            if (String.IsNullOrEmpty(toCharId) || gs == null || gs.fact == null || gs.data == null || gs.repoFact == null) {
                return false;
            }

            NotificationType type = gs.data.Get<NotificationType>(NotificationTypeId);
            if (type == null) return false;

            Command comm = new Command();
            comm.Name = "AddNotification";
            string msg = "";
            comm.SetVar("userid", toCharId);
            comm.SetVar("actionid1", ActionId1.ToString());
            comm.SetVar("actionid2", ActionId2.ToString());
            comm.SetVar("amount", amount);
            comm.SetVar("notificationtypeid", NotificationTypeId.ToString());
            comm.SetVar("async", "true");
            comm.SetVar("message", msg);


            IQueueService queueService = gs.fact.GetInstance<IQueueService>();
            queueService.AddMessage(comm, toCharId);
            return true;
        }

        virtual public bool SendCurrencyToUser(GameState gs, string userId, int currencyTypeId, long amount, string message = "") {
            // Non-positive amounts and unknown currency types are rejected before anything is
            // queued.
            if (String.IsNullOrEmpty(userId) || gs == null || gs.fact == null || gs.data == null || gs.repoFact == null || amount < 1) {
                return false;
            }

            CurrencyType type = gs.data.Get<CurrencyType>(currencyTypeId);
            if (type == null) {
                return false;
            }

            Command comm = new Command();
            comm.Name = "AddCurrency";
            comm.SetVar("userid", userId);
            comm.SetVar("currencytypeid", currencyTypeId.ToString());
            comm.SetVar("quantity", amount.ToString());
            comm.SetVar("async", "true");
            // The message variable is set only when one is given, so the receiving command sees no
            // message at all rather than an empty one.
            if (!String.IsNullOrEmpty(message)) {
                comm.SetVar("message", message);
            }

            IQueueService queueService = gs.fact.GetInstance<IQueueService>();
            // This path uses InstantAddMessage with the game state, while SendNotificationToUser
            // uses AddMessage without it.
            queueService.InstantAddMessage(gs, comm, userId);
            return true;
        }

        virtual public void SetupNewStuff(GameState gs) {
            if (gs == null || gs.user == null || gs.data == null) return;
        }
    }
}
