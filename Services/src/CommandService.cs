using System;
using System.Collections.Generic;
using Domain;
using System.Reflection;

namespace Services
{
    /// <summary>
    /// Keeps a static registry that maps command names to the object and method that handle them.
    /// Handlers are found by reflection over the instances the object factory knows about.
    /// </summary>
    public class CommandService : IService
    {
        /// <summary>
        /// SetupServerCommands serializes commands from the server into a registry of
        /// CommandInfo objects
        /// </summary>
        public void SetupServerCommands(IObjectFactory fact, bool overrides = false)
        {
            // Each registered type is resolved in a fixed order. The factory is tried first by the
            // type's own name, then by each interface name, then by each base class name. The
            // first instance found is used.
            if (fact == null) return;
            if (_commands == null) _commands = new Dictionary<string, CommandInfo>();
            IList<Type> types = fact.GetKeys();
            if (types == null) return;
            foreach (Type type in types)
            {
                Object obj = fact.GetInstanceByName(type.Name);
                if (obj == null)
                {
                    foreach (Type tt in type.GetInterfaces())
                    {
                        obj = fact.GetInstanceByName(tt.Name);
                        if (obj != null)
                        {
                            break;
                        }

                    }
                }
                if (obj == null)
                {                   
                    Type tType = type.BaseType;
                    while (tType != null && obj == null)
                    {
                        obj = fact.GetInstanceByName(tType.Name);
                        tType = tType.BaseType;
                    }
                }
                if (obj == null) { continue; }
                
                MethodInfo[] infos = obj.GetType().GetMethods();
                foreach (MethodInfo info in infos)
                {
                    if (!okMethodInfo(info, true))
                    {
                        continue;
                    }
                    // Only methods passing okMethodInfo get here, so the name ends in "Comm" and
                    // has at least five characters. For example, "OnErrorComm" registers as
                    // "OnError".
                    string commName = info.Name.Substring(0, info.Name.Length - 4);
                    addCommandToObject(obj, commName, info.Name, fact);
                }
            }
        }

        const string OnErrorCommandName = "OnError";
        string[] paramNames = new string[] { "GameState", "Command" };

        /// <summary>
        /// InvokeCommand(GameState gs, Command comm)
        /// 
        /// This is the method that actually invokes a server command based on what's in the
        /// command registry
        /// </summary>
        public Result InvokeCommand(GameState gs, Command comm)
        {

            // Every failure falls through to a "BadCommand" result named after the command. These
            // results have Ok left at its default and carry the reason in Data.
            string failStr = null;
            if (gs == null) failStr = "No game state";
            else if (comm == null) failStr = "No command";
            else if (String.IsNullOrEmpty(comm.Name)) failStr = "No command name";
            else if (_commands == null) failStr = "No command list";
            else if (!_commands.ContainsKey(comm.Name)) failStr = "Command not listed";
            else
            {
                CommandInfo serverCommand = _commands[comm.Name];
                if (serverCommand == null) failStr = "Null command info";
                else if (serverCommand.CallingObj == null) failStr = "No calling object";
                else if (String.IsNullOrEmpty(serverCommand.MethodName)) failStr = "Empty method name";
                else
                {
                    Type cType = serverCommand.CallingObj.GetType();
                    // The method is looked up by name again at call time, and its signature is
                    // re-checked before invoking.
                    MethodInfo info = cType.GetMethod(serverCommand.MethodName);
                    if (info == null) failStr = "No method with that name";
                    else if (!okMethodInfo(info, false)) failStr = "Method is not of the proper type";
                    else
                    {
                        object result = null;
                        try
                        {
                            result = info.Invoke(serverCommand.CallingObj, new object[] { gs, comm });
                        }
                        catch (Exception ex)
                        {
                            // Reflection wraps a handler's exception, so the inner exceptions (two
                            // levels deep) hold the real cause.
                            string msg = comm.Name + " - " + serverCommand.CallingObj + " * " + info.Name + " -- " + ex.StackTrace;
                            if (ex.InnerException != null)
                            {
                                msg += "\nINNER EXCEPTION: " + ex.InnerException.Message + " " + ex.InnerException.StackTrace;
                                if (ex.InnerException.InnerException != null)
                                {
                                    msg += "\nINNERINNER EXCEPTION: " + ex.InnerException.InnerException.Message + " " + ex.InnerException.InnerException.StackTrace;
                                }
                            }
                            // The failure becomes a non-Ok "OnError" result, which makes
                            // ProcessCommands stop after it.
                            result = new Result(msg, false) { Name = OnErrorCommandName, Ok = false };
                        }
                        if (result == null) return null;
                        var r = GetTypedResult(result as Result);
                        if (r == null) return null;

                        if (comm != null)
                        {
                            // A result with no name takes the command's name, so the client can
                            // route it.
                            if (String.IsNullOrEmpty(r.Name)) r.Name = comm.Name;
                        }

                        return r;

                    }
                }
            }
            Result rr = new Result() { Name = "BadCommand" };
            if (comm != null)
            {
                rr.Name = comm.Name;
            }
            rr.Data = failStr;
            return rr;
        }

        /// <summary>
        /// ProcessCommands(GameState gs, IList<Command> commands)
        /// 
        /// This iterates over each command and calls InvokeCommand
        /// 
        /// If an invokation returns !Ok, we exit without processing more commands
        /// 
        /// </summary>
        public void ProcessCommands(GameState gs, IList<Command> commands)
        {
            // Results go into gs.rs in command order. A null result is skipped without stopping
            // the loop.
            if (gs == null || gs.fact == null || gs.rs == null || commands == null) return;
            
            if (gs.rs.Results == null) gs.rs.Results = new List<Result>();

            for (int i = 0; i < commands.Count; i++)
            {
                Command comm = commands[i];
                Result result = InvokeCommand(gs, comm);
                if (result == null) continue;
                
                gs.rs.AddResult(result);
                
                // Stops at the first non-Ok result. The failing result is already added, and the
                // remaining commands are never invoked.
                if (!result.Ok)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// OnErrorComm(GameState gs, Command comm)
        /// 
        /// This is an error handler for the server commands
        /// 
        /// </summary>
        public Result OnErrorComm(GameState gs, Command comm)
        {
            if (comm == null || comm.Data == null) return new Result("OnErrorComm passed no Comm", false);
            return new Result(comm.Data.ToString(), false) { Name = OnErrorCommandName };
        }

        /// <summary>
        /// SetupResultTypes
        /// 
        /// This one is a weird helper method.  It's in the CommandService
        /// since that service very often actually returns the results!
        /// 
        /// SO when the results return they might be weird types.  Thus what we do is
        /// keep a look up table of dictionary type names to Types, with that type
        /// being a TypedResult.
        /// 
        /// So when a response gives use a particular extra data type we find the
        /// proper type of typed result.
        /// 
        /// Once we know the type of dictionary, we create an instance of that type
        /// to make the copy of the dictionary that we set the result extra data onto
        /// and then return that to the caller.
        /// 
        /// We do this trick since so many results come back as dictionaries of some type.
        /// 
        /// This lets us stay strongly typed in receiving methods (ala id, value, complete)
        /// 
        /// 
        /// </summary>
        Dictionary<string, Type> _typedResults = null;
        /// <summary>
        /// Double-checked lock so the table is built only once. Until SetupResultTypes runs,
        /// GetTypedResult returns results unchanged.
        /// </summary>
        object _typedResultsLock = new object();
        public void SetupResultTypes()
        {

            if (_typedResults == null)
            {
                lock (_typedResultsLock)
                {
                    if (_typedResults == null)
                    {
                        Dictionary<string, Type> theTypes = new Dictionary<string, Type>();
                        Assembly a = Assembly.GetAssembly(typeof(User));
                        if (a == null)
                        {
                            return;
                        }
                        foreach (Type t in a.GetTypes())
                        {

                            // Matches classes whose direct base type name contains "TypedResult".
                            // Deeper descendants are not matched.
                            if (!t.IsClass || t.BaseType.Name.IndexOf("TypedResult") < 0)
                            {
                                continue;
                            }

                            PropertyInfo pi = t.GetProperty("ExtraData");
                            if (pi == null)
                            {
                                continue;
                            }

                            // Keyed by the short type name of ExtraData. If two typed results
                            // share one ExtraData type, the last one scanned wins.
                            theTypes[pi.PropertyType.Name] = t;
                        }
                        _typedResults = theTypes;
                    }
                }
            }
        }

        /// <summary>
        /// Private helper method to construct a typed result based on the Extradata
        /// and the typed result maps already constructed
        /// </summary>
        private Result GetTypedResult(Result res)
        {

            if (_typedResults == null || res == null || res.Data == null)
            {
                return res;
            }
            // Matching uses the short runtime type name of Data, not its full name.
            Type t = res.Data.GetType();
            if (!_typedResults.ContainsKey(t.Name))
            {
                return res;
            }
            Type match = _typedResults[t.Name];
            Result actualRes = DomainUtils.DefaultConstructor(match) as Result;
            if (actualRes == null)
            {
                return res;
            }

            actualRes.Id = res.Id;
            // Data is cleared and passed to SetExtraData instead, so the typed result holds the
            // value in its strongly typed form.
            actualRes.Data = null;
            actualRes.Msg = res.Msg;
            actualRes.Ok = res.Ok;
            actualRes.Name = res.Name;
            actualRes.SetExtraData(res.Data);

            return actualRes;
        }

        /// <summary>
        /// HELPER METHODS
        /// </summary>

        public bool okMethodInfo(MethodInfo info, bool checkName)
        {
            if (info == null) return false;

            if (checkName)
            {
                // A name must have at least five characters so that something is left after
                // removing "Comm".
                if (info.Name.Length < 5) return false;

                if (info.Name.Substring(info.Name.Length - 4) != "Comm") return false;
            }

            // Types are compared by short name only, so any type named "Result", "GameState" or
            // "Command" is accepted.
            if (info.ReturnType.Name != "Result") return false;

            ParameterInfo[] paramInfos = info.GetParameters();

            bool paramsOk = true;
            if (paramInfos.Length != paramNames.Length)
            {
                paramsOk = false;
            }
            else
            {
                for (int i = 0; i < paramInfos.Length; i++)
                {
                    if (paramInfos[i].ParameterType.Name != paramNames[i])
                    {
                        paramsOk = false; break;
                    }
                }
            }

            if (!paramsOk) return false;

            return true;
        }

        private bool addCommandToObject(object obj, string commandName, string methodName, IObjectFactory fact)
        {

            // Setup runs only if the registry was never created. The registry is static, so it is
            // shared by every CommandService.
            if (_commands == null) SetupServerCommands(fact);

            if (obj == null) return false;

            if (String.IsNullOrEmpty(commandName) || String.IsNullOrEmpty(methodName)) return false;

            Type t = obj.GetType();
            MethodInfo info = t.GetMethod(methodName);
            if (info == null) return false;

            if (!okMethodInfo(info, false)) return false;

            // A later registration under the same name replaces the earlier handler.
            if (_commands.ContainsKey(commandName)) _commands.Remove(commandName);

            CommandInfo cinfo = new CommandInfo();
            cinfo.CallingObj = obj;
            cinfo.CommandName = commandName;
            cinfo.MethodName = methodName;

            _commands[commandName] = cinfo;

            return true;
        }

        public static Dictionary<string, CommandInfo> _commands = null;
    }
}
