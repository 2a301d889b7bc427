using System;
using System.Collections.ObjectModel;
using System.Threading;

namespace LorneLor.Classes.Thread
{
    /// <summary>
    /// Arka planda çalışan, izlenen ve durdurulabilen iş. Çalıştığı sürece RunningThreads
    /// listesindedir; bitince ya da iptal edilince listeden çıkar.
    /// </summary>
    public class ManageableThread
    {
        internal delegate void ThreadFunction(ManageableThreadContext Context);

        /// <summary>
        /// İzleyicinin (Tracer) gösterdiği, çalışan işler
        /// </summary>
        public static ObservableCollection<ManageableThread> RunningThreads = new ObservableCollection<ManageableThread>();

        /// <summary>
        /// İşlerin bildirdikleri ve hataları; izleyicinin konsolunda gösterilir
        /// </summary>
        public static ObservableCollection<string> Konsol = new ObservableCollection<string>();

        private readonly ThreadFunction function;
        private System.Threading.Thread thread;
        private SynchronizationContext baslatan;

        internal ManageableThread(ThreadFunction Function, string Name, string Description)
        {
            function = Function;
            this.Name = Name;
            this.Description = Description;
            Context = new ManageableThreadContext();
            Context.onFeedback += (s, e) => KonsolaYaz(Name + ": " + Context.FeedBack);
            Context.onError += (s, e) => { if (Context.HasError) KonsolaYaz(Name + ": Hata: " + Context.FeedBack); };
        }

        public string Name { get; private set; }
        public string Description { get; private set; }
        internal ManageableThreadContext Context { get; private set; }

        public string FeedBack
        {
            get { return Context.FeedBack; }
        }

        public ThreadState State
        {
            get { return thread == null ? ThreadState.Unstarted : thread.ThreadState; }
        }

        /// <summary>
        /// İşi verilen parametrelerle başlatır. Listeye başlatan iş parçacığında eklenir; iş
        /// bitince o iş parçacığına (varsa) geri dönülerek çıkarılır.
        /// </summary>
        internal void Start(object[] parameters)
        {
            Context.Parameters = parameters;
            baslatan = SynchronizationContext.Current;
            thread = new System.Threading.Thread(Calistir);
            thread.IsBackground = true;
            thread.Name = Name;
            RunningThreads.Add(this);
            thread.Start();
        }

        private void Calistir()
        {
            try
            {
                function(Context);
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                Context.FeedBack = ex.Message;
                Context.HasError = true;
            }
            finally
            {
                Context.Finish();
                if (baslatan != null)
                    baslatan.Post(s => ListedenCikar(), null);
                else
                    ListedenCikar();
            }
        }

        private void KonsolaYaz(string Metin)
        {
            SendOrPostCallback ekle = s => { lock (Konsol) Konsol.Add(Metin); };
            if (baslatan != null)
                baslatan.Post(ekle, null);
            else
                ekle(null);
        }

        private void ListedenCikar()
        {
            lock (RunningThreads)
                RunningThreads.Remove(this);
        }

        /// <summary>
        /// İşten durmasını ister ve en çok ms milisaniye bekler.
        /// </summary>
        internal void TryStop(int ms)
        {
            Context.Stop = true;
            if (thread != null)
                thread.Join(ms);
        }

        /// <summary>
        /// İşi keser; iş listeden hemen çıkar.
        /// </summary>
        internal void Abort()
        {
            ListedenCikar();
            if (thread != null)
                thread.Abort();
        }

        public override string ToString()
        {
            return Name + ": " + Context.FeedBack;
        }
    }
}
