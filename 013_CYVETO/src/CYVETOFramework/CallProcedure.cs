using System;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Jednotne volani serverove metody (AvTrace.OnlyOneProxy): _Proxy trida preda typ Single tridy,
    /// nazev metody a argumenty; metoda se zavola na nove instanci Single tridy v tomto procesu.
    /// </summary>
    public static class CallProcedure
    {
        private static long counterInvokeCount = 0;
        private static long counterStreamBytes = 0;

        /// <summary>
        /// Pocet volani od startu aplikace.
        /// </summary>
        public static long CounterInvokeCount
        {
            get { return Interlocked.Read(ref counterInvokeCount); }
        }

        /// <summary>
        /// Pocet bajtu, ktere by volani prenesla mezi klientem a serverem (binarne serializovane argumenty
        /// a vysledky); pocita se, jen kdyz nekdo sleduje CounterChanged.
        /// </summary>
        public static long CounterStreamBytes
        {
            get { return Interlocked.Read(ref counterStreamBytes); }
        }

        /// <summary>
        /// Vyvola se po kazdem volani (zmena citacu).
        /// </summary>
        public static event EventHandler CounterChanged;

        public static object Invoke(Type singlType, string methodName, object[] args)
        {
            return Invoke(singlType, methodName, args, null);
        }

        /// <summary>
        /// Zavola metodu methodName Single tridy singlType; parameterTypes urci pretizeni, bez nich se
        /// hleda verejna metoda instance podle nazvu a poctu argumentu. Vyjimka metody se preda dal.
        /// </summary>
        public static object Invoke(Type singlType, string methodName, object[] args, Type[] parameterTypes)
        {
            if (singlType == null)
                throw new ArgumentNullException("singlType");
            args = args ?? new object[0];

            MethodInfo method = najdiMetodu(singlType, methodName, args, parameterTypes);
            object instance = method.IsStatic ? null : Activator.CreateInstance(singlType);

            Interlocked.Increment(ref counterInvokeCount);
            bool merit = CounterChanged != null;
            if (merit)
                Interlocked.Add(ref counterStreamBytes, velikost(args));
            try
            {
                object result = method.Invoke(instance, args);
                if (merit)
                    Interlocked.Add(ref counterStreamBytes, velikost(result));
                return result;
            }
            catch (TargetInvocationException ex)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException ?? ex).Throw();
                throw;
            }
            finally
            {
                EventHandler handler = CounterChanged;
                if (handler != null)
                    handler(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Volani z webove (WCF) sluzby: Single trida se hleda podle plneho nazvu v nactenych sestavach
        /// (program je jedna sestava), jinak v souboru assemblyFile v adresari aplikace.
        /// </summary>
        public static object InvokeWcf(string assemblyFile, string typeName, string methodName, params object[] args)
        {
            Type singlType = null;
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                singlType = assembly.GetType(typeName, false);
                if (singlType != null)
                    break;
            }
            if (singlType == null)
                singlType = Assembly.LoadFrom(Path.Combine(CYVETO.Sys.SharedFramework.GetAppPath(), assemblyFile)).GetType(typeName, true);
            return Invoke(singlType, methodName, args);
        }

        private static long velikost(object data)
        {
            if (data == null)
                return 0;
            try
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    new BinaryFormatter().Serialize(stream, data);
                    return stream.Length;
                }
            }
            catch (SerializationException)
            {
                // neserializovatelny objekt by se mezi klientem a serverem neprenesl
                return 0;
            }
        }

        private static MethodInfo najdiMetodu(Type singlType, string methodName, object[] args, Type[] parameterTypes)
        {
            const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
            if (parameterTypes != null)
            {
                MethodInfo exact = singlType.GetMethod(methodName, flags, null, parameterTypes, null);
                if (exact == null)
                    throw new MissingMethodException(singlType.FullName, methodName);
                return exact;
            }

            MethodInfo found = null;
            foreach (MethodInfo m in singlType.GetMethods(flags))
            {
                if (m.Name != methodName || m.GetParameters().Length != args.Length)
                    continue;
                if (!argumentySedi(m.GetParameters(), args))
                    continue;
                if (found != null)
                    throw new AmbiguousMatchException(singlType.FullName + "." + methodName);
                found = m;
            }
            if (found == null)
                throw new MissingMethodException(singlType.FullName, methodName);
            return found;
        }

        private static bool argumentySedi(ParameterInfo[] parameters, object[] args)
        {
            for (int i = 0; i < parameters.Length; i++)
            {
                Type t = parameters[i].ParameterType;
                if (t.IsByRef)
                    t = t.GetElementType();
                if (args[i] == null)
                {
                    if (t.IsValueType && Nullable.GetUnderlyingType(t) == null)
                        return false;
                }
                else if (!t.IsInstanceOfType(args[i]))
                    return false;
            }
            return true;
        }
    }
}
