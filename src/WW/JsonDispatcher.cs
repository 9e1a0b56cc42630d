/*
 * Parses each received JSON text into a JsonReceiveData and routes it by its service name, of the
 * form "handler.method", to a public method on a handler object found by reflection. Two
 * dictionaries cache handler instances and MethodInfo lookups, so reflection runs once per class
 * and once per service. Replies bundled under otherResp are routed the same way after the main
 * reply. receiveNotify then gets only the main reply. Text that fails to parse is logged and
 * dropped, and expired replies are dropped before any routing.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using System.Reflection;

namespace WW
{
    public delegate void ReceiveNotify(JsonReceiveData data);
    /**
     *json通讯包处理类
     */
    public class JsonDispatcher : ICommandDispatcher
    {
        public event ReceiveNotify receiveNotify;
        Dictionary<string, object> objMaps = new Dictionary<string, object>();
        Dictionary<string, MethodInfo> methodMaps = new Dictionary<string, MethodInfo>();
       public void dispatch(string cmd)
       {
            JsonData jsondata = null;
            try
            {
                jsondata = JsonMapper.ToObject(cmd);
            }
            catch
            {
                Log.error("ConvertJsonError:" + cmd);
                return;
            }

			JsonReceiveData data = new JsonReceiveData(jsondata);
            // An expired reply reaches neither the handlers nor receiveNotify.
            if (data.IsExpire)
                return;
            handleJsonNet(data);

            var extrData = data.getExtraData();
            if (extrData != null)
            {
                int index = 0;
                foreach (var t in extrData)
                {
                    Log.warn("pingOtherData " + (index++) + " " + t);

                    this.handleJsonNet(t);
                }
            }
            if (receiveNotify != null)
            {
                receiveNotify(data);
            }
        }

        void handleJsonNet(JsonReceiveData netData)
        {            
            // Example: "fight.getFightInfo" splits into "fight" and "getFightInfo". Any other
            // number of parts, such as "a.b.c" or "fight.", is ignored.
            string[] split = UtilTools.splitStrs(netData.Service,'.',StringSplitOptions.RemoveEmptyEntries);
            if (split.Length == 2)
            {
                object objs = this.getObj(split[0], split[1]);
                MethodInfo methodInfo = objs == null ? null : this.getMethod(objs, netData.Service, split[1]);
                // A reply that no handler has a method for is left to the waiting callback.
                if (methodInfo != null)
                {
                    // The handler's bool result is not used.
                    bool isSuc = (bool)methodInfo.Invoke(objs, BindingFlags.Instance | BindingFlags.Public, null, new object[] { netData }, null);
                }
            }
        }

        /// <summary>
        /// Handler class suffixes in the order they are tried: the COC client's handlers are
        /// the *CommandHandlerCOC classes.
        /// </summary>
        public static string[] handlerSuffixes = { "", "COC" };

        /// <summary>
        /// Handler instances are cached per handler class, so each handler is created once and
        /// reused. The class is the first one, in WW or QUAVIRA and in handlerSuffixes order,
        /// that has the method.
        /// </summary>
        private object getObj(string name, string method)
        {
            // Only the first letter is uppercased, so "fight" looks for FightCommandHandler.
            char[] chs = name.ToCharArray();
            chs[0] = char.ToUpper(chs[0]);
            string serviceName = new string(chs);
            Type type = null;
            foreach (string suffix in handlerSuffixes)
            {
                foreach (string ns in new string[] { "WW.", "QUAVIRA." })
                {
                    // Type.GetType with no assembly name searches only the calling assembly and
                    // mscorlib.
                    Type t = Type.GetType(ns + serviceName + "CommandHandler" + suffix);
                    // The first match is kept. The trial order for "fight" is
                    // WW.FightCommandHandler, QUAVIRA.FightCommandHandler,
                    // WW.FightCommandHandlerCOC, then QUAVIRA.FightCommandHandlerCOC. Any method
                    // with this name qualifies here, whatever its parameters.
                    if (type == null && t != null && t.GetMethod(method) != null)
                    {
                        type = t;
                    }
                }
            }
            // The cache key is the class's full name, so services that resolve to the same class
            // share one instance.
            string key = type == null ? name : type.FullName;
            object obj = null;
            if (this.objMaps.ContainsKey(key))
            {
                obj = this.objMaps[key];
            }
            if (obj == null)
            {
                Log.warn("serviceName " + serviceName);
                // No handler class has the method: nothing is created or cached.
                obj = type == null ? null : Activator.CreateInstance(type);
                if (obj == null)
                {
                    Log.warn("类不存在 " + name);
                    return null;
                }
                this.objMaps.Add(key, obj);
            }
            return obj;
        }

        private MethodInfo getMethod(object obj, string key, string name)
        {
            MethodInfo methodInfo = null;
            // methodMaps is keyed by the full service text, so each service is looked up and
            // cached separately.
            if (this.methodMaps.ContainsKey(key))
            {
                methodInfo = this.methodMaps[key];
            }
            else if (methodInfo == null)
            {

                // Matches only a public method whose single parameter is JsonReceiveData. A miss
                // is cached as null, so later replies for that service return null without logging
                // again.
                methodInfo = obj.GetType().GetMethod(name,new Type[] { typeof(JsonReceiveData)});

                if (methodInfo == null)
                {
                    Log.error("方法不存在" + key);

                }
                this.methodMaps.Add(key, methodInfo);
            }
            else
            {
                this.methodMaps.Add(key, methodInfo);
            }
            return methodInfo;
        }


    }
}
