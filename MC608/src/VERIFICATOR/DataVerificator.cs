/*
 * Collects calibration records: AddTaratura stamps each operator name with the current local time
 * and appends it to a private list, which nothing here reads back.
 */
using System;
using System.Collections.Generic;

namespace MC608.VERIFICATOR{
    public class DataVerificator
    {
        private string SerianNumber;
        private DateTime BuildData;

        public struct Tarature
        { 
            public DateTime Data;
            public string Operatore;
        }

        private List<Tarature> TaratureList = new List<Tarature>();

        // COSTRUTTORE
        public DataVerificator() 
        { 

        }

        public void AddTaratura(string operatore)
        {
            Tarature temp = new Tarature();
            temp.Operatore = operatore;
            // The time comes from the clock at the call, not from the caller.
            temp.Data= DateTime.Now;
            TaratureList.Add(temp);
        }
    }
}
