using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;

namespace App.Dynamic
{
    internal sealed class InvokerCache : IDisposable
    {
        public static volatile InvokerCache instance;
        private static readonly object creationLock;
        private ReaderWriterLock syncLock;
        private Dictionary<int, Invoker> invokers;
        private ResourceCache entries;
        private ModuleContext context;

        public static InvokerCache Instance
        {
            get
            {
                if (instance == null)
                {
                    try
                    {
                        Monitor.Enter(creationLock);
                        if (instance == null)
                        {
                            instance = new InvokerCache();
                            GC.SuppressFinalize(instance);
                        }
                    }
                    finally
                    {
                        Monitor.Exit(creationLock);
                    }
                }
                return instance;
            }
        }

        static InvokerCache()
        {
            instance = null;
            creationLock = new object();
        }

        private InvokerCache()
        {
            syncLock = new ReaderWriterLock();
            invokers = new Dictionary<int, Invoker>();
            entries = new ResourceCache();
            context = new ModuleContext();
            GC.SuppressFinalize(entries);
        }

        ~InvokerCache() => Dispose(false);

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (disposing)
                invokers.Clear();
        }

        public static object Invoke(int id, object instance, params object[] args)
        {
            Invoker invoker = null;
            try
            {
                invoker = Instance.GetInvoker(id);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(string.Format(StringResources.GetString("", 63014), id, ex.Message), ex);
            }
            try
            {
                return invoker.Invoke(instance, args);
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException != null)
                    throw ex.InnerException;
                throw;
            }
        }

        public static Stream OpenStream(string name) => OpenStreamCore(name);

        private static Stream OpenStreamCore(string name) => typeof(InvokerCache).Assembly.GetManifestResourceStream(name);

        private Invoker GetInvoker(int id)
        {
            syncLock.AcquireReaderLock(-1);
            try
            {
                Invoker invoker;
                if (invokers.TryGetValue(id, out invoker))
                    return invoker;
                var cookie = syncLock.UpgradeToWriterLock(-1);
                try
                {
                    if (invokers.TryGetValue(id, out invoker))
                        return invoker;
                    return CreateInvoker(id);
                }
                finally
                {
                    syncLock.DowngradeFromWriterLock(ref cookie);
                }
            }
            finally
            {
                syncLock.ReleaseReaderLock();
            }
        }

        private Invoker CreateInvoker(int id)
        {
            ExtendedMember member = entries.GetEntry(id);
            try
            {
                Invoker invoker = InvokerFactory.CreateInvoker(context, member);
                if (member.IsCacheable)
                    invokers[id] = invoker;
                return invoker;
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(string.Format(StringResources.GetString("", 59657), id, ex.ToString()), ex);
            }
        }
    }
}
