using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace MC608.Tests
{
    /// <summary>
    /// Finestre e controlli di prova su un thread STA loro: WinForms vi installa il proprio
    /// SynchronizationContext, che sul thread di xunit bloccherebbe la fine del test.
    /// </summary>
    public static class ThreadUI
    {
        /// <summary>
        /// Esegue la prova; i messaggi (MessageBox) che si aprono intanto si leggono e si chiudono da qui
        /// </summary>
        public static List<string> Esegui(Action prova)
        {
            Exception errore = null;
            Thread t = new Thread(() => { try { prova(); } catch (Exception e) { errore = e; } });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            List<string> messaggi = new List<string>();
            while (!t.Join(200))
                foreach (Form m in new ArrayList(Application.OpenForms))   // copia: il thread della prova la cambia
                {
                    FieldInfo testo = m.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (testo == null) continue;
                    if (!messaggi.Contains((string)testo.GetValue(m))) messaggi.Add((string)testo.GetValue(m));
                    m.BeginInvoke(new Action(m.Close));
                }
            if (errore != null) throw new Exception(errore.ToString());
            return messaggi;
        }
    }
}
